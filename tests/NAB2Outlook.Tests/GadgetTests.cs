/*
 * Drives the Help menu of FrmMain while other threads, started through Ui.Answer, answer each
 * dialog as it appears. The tests then check the files that the browser and feedback stubs write,
 * and the recorded licence state. xUnit shares one MakerServer fixture among the tests of this
 * class.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PrinoVex.Gadgets;
using Xunit;

namespace NAB2Outlook.Tests
{
    public class GadgetTests : IClassFixture<MakerServer>
    {
        [Fact]
        public void FeedbackFromTheAboutBoxReachesTheWebsiteAndTheFeedbackService()
        {
            string browserLog = Path.Combine(Ui.RepoRoot, "stubs", "xdg-open.log");
            string feedbackLog = Path.Combine(Ui.RepoRoot, "stubs", "feedback.log");
            File.Delete(browserLog);
            File.Delete(feedbackLog);
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                // Both answering threads are started before the click that opens the first dialog,
                // and are joined only after that click returns.
                Thread feedbackUser = Ui.Answer(form => form is FrmFeedback, feedback =>
                {
                    Ui.Get<RadioButton>(feedback, "rbOption2").PerformClick();
                    Ui.Get<Button>(feedback, "btnSubmit").PerformClick();
                });
                Thread aboutUser = Ui.Answer(form => form is FrmAbout, about =>
                {
                    Ui.Get<Button>(about, "btnFeedback").PerformClick();
                    about.Close();
                });
                Ui.Get<ToolStripMenuItem>(main, "ctlMenuItem_helpAbout").PerformClick();
                aboutUser.Join();
                feedbackUser.Join();
            }
            // The browser log must hold exactly the maker's address, apart from surrounding
            // whitespace.
            Assert.Equal("http://127.0.0.1:8765/", File.ReadAllText(browserLog).Trim());
            string feedbackText = File.ReadAllText(feedbackLog);
            Assert.Contains("QUARENOR NAB Converter", feedbackText);
            Assert.Contains("29246", feedbackText);
            // The submitted feedback is expected to include the operating system version string.
            Assert.Contains(System.Environment.OSVersion.ToString(), feedbackText);
        }

        [Fact]
        public void RefusedActivationTellsTheUserAndLeavesTheTrial()
        {
            Form told = null;
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                Thread user = Ui.Answer(Ui.IsMessageBox, message =>
                {
                    told = message;
                    message.Close();
                });
                Ui.Get<ToolStripMenuItem>(main, "ctlMenuItem_helpActivate").PerformClick();
                user.Join();
            }
            Assert.NotNull(told);
            // Util.ActivateProduct records a grant only on success, so after a refusal
            // IsFullVersion still finds no value for this installation.
            Assert.False(Util.IsFullVersion());
        }
    }
}
