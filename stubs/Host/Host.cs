// Stand-in for the desktop client that loads this library, a shell with an embedded Gecko
// browser: only the host types that SystemParamUtil uses. The real host is not rebuilt.
using System.Windows.Forms;
using Gecko.webform.moduleDialog;
using UniDeskPC.JsonConver;

namespace UniDeskPC.JsonConver
{
    /// <summary>
    /// The dialog's parameter node; nothing here reads it.
    /// </summary>
    public class JsonNode
    {
    }
}

namespace UniDeskPC.form.moduleDialog
{
    /// <summary>
    /// The host's modal dialog; the page inside it ends it through saveReturnValue.
    /// </summary>
    public class ShowModalDialog : Form
    {
        public string showMe(JsonNode paramNode)
        {
            ShowDialog();
            return GlobalResult.returnValue;
        }
    }
}

namespace Gecko.webform.moduleDialog
{
    /// <summary>
    /// The dialog shown now and the value its page saved.
    /// </summary>
    public static class GlobalResult
    {
        public static UniDeskPC.form.moduleDialog.ShowModalDialog cruModalDialog;
        public static string returnValue;
    }
}
