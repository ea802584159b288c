// Stand-in for the maker's shared library Core.BaseForm: the base page, with nothing added to System.Web.UI.Page.
namespace Core.BaseForm
{
    public class basePage : System.Web.UI.Page
    {
    }
}
