using System;
using System.Windows.Forms;
using ClientSystemParam;
using UniDeskPC.JsonConver;

namespace Example
{
    /// <summary>
    /// Does the host's part: calls a public static method of SystemParamUtil by name and prints
    /// what it returns. Arguments: the method name and an optional string.
    /// </summary>
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string text = args.Length > 1 ? args[1] : null;
            var method = typeof(SystemParamUtil).GetMethod(args[0]);
            object[] parameters = method.GetParameters().Length == 0 ? new object[0] : new object[] { text };
            if (args[0] == "showModalDialog")
            {
                parameters[0] = new JsonNode();
                // The page's part: once the dialog is open, save the value, which closes it.
                var timer = new Timer { Interval = 500 };
                timer.Tick += (sender, e) => { timer.Stop(); SystemParamUtil.saveReturnValue(text); };
                timer.Start();
            }
            Console.WriteLine(method.Invoke(null, parameters));
        }
    }
}
