/*
 * Checks that a new FrmMain carries the trial suffix in its title and has the toolbar Convert
 * button enabled.
 */
using System.Windows.Forms;
using Xunit;

namespace NAB2Outlook.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartsInTheTrialWithTheActivationButtonEnabled()
        {
            using (FrmMain main = new FrmMain())
            {
                Assert.EndsWith(" - Trial Version", main.Text);
                Assert.True(Ui.Get<ToolStripButton>(main, "ctlToolBar_btnConvert").Enabled);
            }
        }
    }
}
