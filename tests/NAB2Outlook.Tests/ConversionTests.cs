/*
 * Runs FrmMain conversions end to end on a small address book, with each test in its own temporary
 * folder. The book is written as book.nab. Destination radio buttons are clicked in the order
 * given, the input file and output folder are set on the form, and the conversion is run. Results
 * are read back from the status bar count, the final message, the progress bar, the XML store
 * written by the Redemption stub, or the vCard files.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace NAB2Outlook.Tests
{
    public class ConversionTests : IDisposable
    {
        // Three contacts, the first with a quoted comma, and a list whose first member is the
        // first contact again; the last record is a contact.
        private const string Book =
            "Type,1_FIRST NAME,2_LAST NAME,TARGET FULL NAME,INTERNET,1_FULL NAME,COMMENTS\r\n" +
            "{Addresses[080]}]:[89],Ann,Lee,\"Lee, Ann\",ann@example.com,,\r\n" +
            "{Addresses[080]}]:[89],Bob,Roe,Bob Roe,bob@example.com,,\r\n" +
            "{Addresses[080]}]:[80],,,,,Team,\r\n" +
            "{Addresses[080]}]:[85],Ann,Lee,,ann@example.com,,\r\n" +
            "{Addresses[080]}]:[86],Cy,Poe,Cy Poe,cy@example.com,,\r\n" +
            "{Addresses[080]}]:[92],,,,,,\r\n" +
            "{Addresses[080]}]:[89],Ann,Lee,Ann Lee,ann.lee@example.com,,";

        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own random folder,
        /// and Dispose removes it with all its files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Starts as Book. A test may replace it before calling Convert, which writes whatever it
        /// holds to book.nab.
        /// </summary>
        private string addresses = Book;
        private string message;
        private int bar;

        public ConversionTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Chooses the options in turn, then sets what the file and folder dialogs would, and
        /// converts. Returns the count that the status bar shows, and keeps the message and the bar.
        /// </summary>
        private string Convert(params string[] options)
        {
            // The book file is rewritten on every call, so a changed addresses value takes effect.
            string book = Path.Combine(folder, "book.nab");
            File.WriteAllText(book, addresses);
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                foreach (string option in options)
                {
                    Ui.Get<RadioButton>(main, option).PerformClick();
                }
                Ui.Set(main, "_NABfile", book);
                Ui.Set(main, "OutputFolder", folder);
                Ui.Get<Button>(main, "ctlBtnConvert").Enabled = true;
                message = Ui.Convert(main);
                bar = Ui.Get<ToolStripProgressBar>(main, "toolStripProgressBar1").Value;
                return Ui.Get<ToolStripStatusLabel>(main, "tspLblCount").Text;
            }
        }

        private static void AssertContactsAndList(string store)
        {
            XElement contacts = XDocument.Load(store).Root.Element("Folder");
            Assert.Equal(new[] { "ann.lee@example.com", "ann@example.com", "bob@example.com", "cy@example.com" },
                contacts.Elements("Contact").Select(c => (string)c.Attribute("Email1Address")).OrderBy(e => e));
            // The first record's quoted "Lee, Ann" is expected back as "Lee Ann", without its
            // comma.
            Assert.Equal("Lee Ann", (string)contacts.Elements("Contact").First().Attribute("FullName"));
            XElement list = contacts.Element("DistList");
            Assert.Equal("Team", (string)list.Attribute("DLName"));
            Assert.Equal(new[] { "Lee Ann", "Cy Poe" }, list.Elements("Member").Select(m => (string)m.Attribute("Name")));
        }

        [Fact]
        public void OutlookProfileGetsEveryContactAndTheListWithItsMembers()
        {
            // Deleting the default store first means the assertions see only this run's contacts.
            File.Delete(Redemption.RDOSession.DefaultStorePath);
            // The expected count is 3, the number of [89] records in Book. The store, however, is
            // expected to hold four contacts.
            Assert.Equal("3", Convert("ctlRdb_OutlookProfile"));
            Assert.Equal("Process has been completed", message);
            Assert.Equal(100, bar);
            AssertContactsAndList(Redemption.RDOSession.DefaultStorePath);
        }

        [Fact]
        public void ARecordWithoutItsTypeStopsTheRunAndTheFailureIsShown()
        {
            // This removes the type from Cy Poe's record, the fifth one. Only the two [89] records
            // before it are counted, so "2" is expected and the bar is left at 0.
            addresses = Book.Replace("]:[86]", "]:");
            Assert.Equal("2", Convert("ctlRdb_OutlookProfile"));
            Assert.StartsWith("Process has failed: ", message);
            Assert.Equal(0, bar);
        }

        [Fact]
        public void NewPstAfterNewDestinationWritesANewStoreInsideTheFolder()
        {
            string log = AppDomain.CurrentDomain.BaseDirectory + "log.txt";
            // The log is deleted first, so the check below reads only text written by this run.
            File.Delete(log);
            Assert.Equal("3", Convert("ctlRdb_NewDestination", "ctlRdb_NewPst"));
            string store = Directory.GetFiles(folder, "QUARENOR*.pst").Single();
            AssertContactsAndList(store);
            // Choosing a new PST after a new destination writes no vCards.
            Assert.Empty(Directory.GetFiles(folder, "*.vcf"));
            Assert.Contains("22222222", File.ReadAllText(log));
        }

        [Fact]
        public void NewDestinationWritesOneVCardAContactWithUniqueNames()
        {
            // Records the QUARENOR*.pst files already in the temp folder. The last assertion
            // requires the same set afterwards, so the vCard route leaves no store behind there.
            string[] scratch = Directory.GetFiles(Path.GetTempPath(), "QUARENOR*.pst");
            Assert.Equal("3", Convert("ctlRdb_NewDestination"));
            // The suffixes 0, 1 and 2 follow the order of the three [89] records, which keeps the
            // two Ann Lee cards apart. No card is expected for Cy Poe.
            Assert.Equal(new[] { "Ann_Lee_0.vcf", "Ann_Lee_2.vcf", "Bob_Roe_1.vcf" },
                Directory.GetFiles(folder, "*.vcf").Select(Path.GetFileName).OrderBy(n => n));
            string card = File.ReadAllText(Path.Combine(folder, "Ann_Lee_0.vcf"));
            Assert.StartsWith("BEGIN:VCARD", card);
            Assert.Contains("FN:Lee Ann\r\n", card);
            Assert.Contains("EMAIL;TYPE=INTERNET:ann@example.com\r\n", card);
            Assert.Equal(scratch, Directory.GetFiles(Path.GetTempPath(), "QUARENOR*.pst"));
        }
    }
}
