// Stand-in for the maker's shared library MyLibrary: collects the text boxes' values under a control.
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MyLibrary
{
    public static class WebControlExt
    {
        public static void GetControlsValue(Control parent, Dictionary<string, string> values)
        {
            foreach (Control control in parent.Controls)
            {
                TextBox textBox = control as TextBox;

                if (textBox != null)
                    values[textBox.ID.Substring(3)] = textBox.Text;

                GetControlsValue(control, values);
            }
        }
    }
}
