/*
 * Drives showModalDialog on real forms while a timer acts as the page inside the dialog, and reads
 * the results through the shared GlobalResult statics.
 */
using System.Windows.Forms;
using ClientSystemParam;
using Gecko.webform.moduleDialog;
using UniDeskPC.JsonConver;
using Xunit;

namespace ClientSystemParam.Tests
{
    /// <summary>
    /// Opens real forms: run under a display (xvfb-run).
    /// </summary>
    public class ModalDialogTests
    {
        private static string ShowWhileThePage(System.Action pageAction)
        {
            // This WinForms timer ticks on the message loop that ShowDialog runs, so pageAction
            // fires once the dialog is open; stopping the timer first keeps it to one tick.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) => { timer.Stop(); pageAction(); };
            timer.Start();
            return SystemParamUtil.showModalDialog(new JsonNode());
        }

        [Fact]
        public void ShowModalDialogReturnsTheValueSavedInsideIt()
        {
            Assert.Equal("picked", ShowWhileThePage(() => Assert.Equal("OK", SystemParamUtil.saveReturnValue("picked"))));
        }

        [Fact]
        public void DialogClosedWithoutAValueGivesNullNotAStaleOne()
        {
            // This test can pass only if showModalDialog clears this leftover value before it
            // shows the dialog.
            GlobalResult.returnValue = "stale";

            Assert.Null(ShowWhileThePage(() => GlobalResult.cruModalDialog.Close()));
        }

        [Fact]
        public void SaveReturnValueWithNoDialogStillReturnsOK()
        {
            GlobalResult.cruModalDialog = null;

            Assert.Equal("OK", SystemParamUtil.saveReturnValue("x"));
            Assert.Equal("x", GlobalResult.returnValue);
        }
    }
}
