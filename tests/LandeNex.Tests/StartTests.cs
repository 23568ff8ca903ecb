/*
 * Runs the real message loop once to check how the tray icon and the window hand over to each
 * other. A single timer tick does every step inside Application.Run and records the outcomes in
 * flags. The asserts come after the loop returns.
 */
using System.Windows.Forms;
using Xunit;

namespace LandeNex.Tests
{
    public class StartTests : FormTest
    {
        [Fact]
        public void StartsInTheTrayOpensFromItHidesOnCloseAndExits()
        {
            var form = new formLandeNex();
            // Taken before Run so its state can still be read after the form is disposed.
            var icon = Get<NotifyIcon>(form, "notifyIcon");
            bool startHidden = false, configureShown = false, closeHidden = false;
            var steps = new Timer { Interval = 300 };
            steps.Tick += (s, e) =>
            {
                // Stopped at once so the steps run only one time.
                steps.Stop();
                try
                {
                    startHidden = form.WindowState == FormWindowState.Minimized && !form.Visible && icon.Visible;
                    Get<ToolStripMenuItem>(form, "tsmiConfigure").PerformClick();
                    configureShown = form.WindowState == FormWindowState.Normal && form.Visible && !icon.Visible;
                    form.Close();
                    closeHidden = !form.IsDisposed && !form.Visible && icon.Visible;
                    Get<ToolStripMenuItem>(form, "tsmiExit").PerformClick();
                }
                finally
                {
                    // If a step throws, or Exit leaves the form open, this ends the loop so Run
                    // returns and the test cannot hang.
                    if (!form.IsDisposed) Application.ExitThread();
                }
            };
            steps.Start();
            try
            {
                Application.Run(form);
                Assert.True(startHidden, "a new form is minimized and hidden, with its tray icon shown");
                Assert.True(configureShown, "Configure shows the window and hides the icon");
                Assert.True(closeHidden, "closing the window hides it to the tray");
                Assert.True(form.IsDisposed, "Exit closes the form");
                // The icon was checked hidden, so its tray entry does not outlive the form.
                Assert.False(icon.Visible, "Exit leaves the icon hidden");
            }
            finally
            {
                steps.Dispose();
                form.Dispose();
            }
        }
    }
}
