// Stand-in for the maker's shared library MyLibrary: startup scripts and alerts on the page being served.
using System.Web;
using System.Web.UI;

namespace MyLibrary
{
    public static class JavaScriptExt
    {
        public static void RegisterStartupJS(string key, string script)
        {
            Page page = (Page)HttpContext.Current.Handler;
            page.ClientScript.RegisterStartupScript(page.GetType(), key, script, true);
        }

        public static void Alert(string message)
        {
            RegisterStartupJS("alert", "alert(" + HttpUtility.JavaScriptStringEncode(message, true) + ");");
        }
    }
}
