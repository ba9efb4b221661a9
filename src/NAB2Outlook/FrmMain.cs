/*
 * Converts a NAB address-book export into Outlook contacts and distribution lists through the
 * Redemption RDO library, driven from one WinForms window. The user picks the NAB file and one of
 * three destinations; the radio and browse handlers set _isOutlookProfile, _isNewPst and
 * OutputFolder, which Process reads later. Convert runs Process on a BackgroundWorker. Process
 * opens a store for the chosen mode, splits the file into records, reads column names from the
 * first record and makes two passes: contacts first, then distribution lists and their members,
 * which can reuse already saved contacts by e-mail address. Counts and failures come back through
 * ProgressChanged and RunWorkerCompleted.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.IO;
using log4net;
using PrinoVex;

namespace NAB2Outlook
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region constants

        /// <summary>
        /// Used as the window title, since the designer assigns it to Text, and given a trial or
        /// full suffix in the constructor.
        /// </summary>
        private const string ProductName = "QUARENOR Novell Address Book Converter";
        /// <summary>
        /// Prefix of every PST file name that Process builds.
        /// </summary>
        private const string ShortProductName = "QUARENOR";

        #endregion



        #region attributes

        /// <summary>
        /// Path of the NAB file; set only by ctlNab_btnBrowse_Click and read by Process on the
        /// worker thread.
        /// </summary>
        private String _NABfile;
        /// <summary>
        /// Together with _isNewPst, picks the destination branch in Process; set by the
        /// radio-button handlers.
        /// </summary>
        private Boolean _isOutlookProfile;
        /// <summary>
        /// Folder chosen in btn_Browse_Click; holds the PST in PST mode and the exported vCard
        /// files in the new-destination mode.
        /// </summary>
        private String OutputFolder;
        private Int32 _maxProgress;
        /// <summary>
        /// Number of contacts saved or exported; raised only for contacts that CreateContact
        /// accepts, and shown as the count in the status bar.
        /// </summary>
        private Int32 _progressCount;
        /// <summary>
        /// When true, Process builds its store in a temporary PST and exports each contact as a
        /// vCard into OutputFolder.
        /// </summary>
        private Boolean _isNewPst;
        private ListDictionary MainProperties;
        #endregion

        #region constructors

        public FrmMain()
        {
            MainProperties = new ListDictionary();
            

            InitializeComponent();

            // The licensing check sets the title suffix and whether the toolbar's Activate button
            // (ctlToolBar_btnConvert, wired to the activation handler in the designer) can be
            // used: enabled on a trial, disabled on a full version.
            if (!PrinoVex.Gadgets.Util.IsFullVersion())
            {
                ctlToolBar_btnConvert.Enabled = true;
                this.Text += (" - " + "Trial Version");
            }
            else
            {
                this.Text += (" - " + "Full Version");
                ctlToolBar_btnConvert.Enabled = false;
            }

        }

        #endregion



        #region Private Methyods and Events

        /// <summary>
        /// The menu and toolbar exit handlers both forward here.
        /// </summary>
        private void ctlMenuItem_filExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shared by the Browse button, the Open button and File &gt; Open. Cancel returns before
        /// _NABfile changes, so an earlier choice survives. After a pick the path is copied into
        /// _NABfile and the text box is made read-only, so the path changes only through this
        /// dialog. An exception from the dialog is swallowed and whatever the text box holds is
        /// taken as the path.
        /// </summary>
        private void ctlNab_btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog NABdialog = null;
            try
            {
                NABdialog = new OpenFileDialog();
                NABdialog.AddExtension = true;
                NABdialog.CheckFileExists = true;
                NABdialog.CheckPathExists = true;
                NABdialog.DefaultExt = "nab";
                NABdialog.Filter = "Novell Address Book (*.nab)|*.nab";
                if (NABdialog.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                ctlNab_txtAddress.Text = NABdialog.FileName;
                // Convert becomes usable as soon as a file is picked.
                ctlBtnConvert.Enabled = true;

            }
            catch
            {
            }


            _NABfile = ctlNab_txtAddress.Text;
            ctlNab_txtAddress.ReadOnly = true;
        }

        private void ctlBtnConvert_Click(object sender, EventArgs e)
        {
            // Convert stays disabled while the run goes on, so a second click can't start the busy
            // worker again.
            ctlBtnConvert.Enabled = false;
            toolStripProgressBar1.Visible = true;
            tspLblCount.Visible = true;
            // ReportProgress throws InvalidOperationException unless this is true, so it must be
            // set before the worker starts.
            bgWrkContactConvert.WorkerReportsProgress = true;
            // Removing before adding keeps exactly one DoWork subscription, so a later run does
            // not call Process twice.
            bgWrkContactConvert.DoWork -= new DoWorkEventHandler(bgWrkContactConvert_DoWork);
            bgWrkContactConvert.DoWork += new DoWorkEventHandler(bgWrkContactConvert_DoWork);
            bgWrkContactConvert.RunWorkerAsync();

        }
        

        /// <summary>
        /// Runs on the worker thread, so the form learns of results only through ReportProgress and
        /// RunWorkerCompleted.
        /// </summary>
        void bgWrkContactConvert_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Process();
            }
            catch (Exception)
            {
                // Rethrown so that RunWorkerCompleted gets it in e.Error.
                throw;
            }
        }



        /// <summary>
        /// Hashes the UTF-8 bytes of text with MD5 and returns the 16-byte digest as 32 lowercase
        /// hex characters, two per byte; the "x2" format already gives lowercase.
        /// </summary>
        internal string ComputeMd5Hash(string text)
        {
            MD5CryptoServiceProvider ObjMD5CSP = new MD5CryptoServiceProvider();
            byte[] bHash = ObjMD5CSP.ComputeHash(Encoding.UTF8.GetBytes(text));

            StringBuilder StbHash = new StringBuilder();

            foreach (Byte ObjByte in bHash)
            {
                StbHash.Append(ObjByte.ToString("x2").ToLower());
            }

            return StbHash.ToString();
        }

        /// <summary>
        /// Opens the destination, parses the NAB file and writes contacts and lists into the chosen
        /// Contacts folder. It needs _NABfile set, and in PST and new-destination modes
        /// OutputFolder too. Errors raised inside the try below go through its catch, which closes
        /// the reader and logs off before rethrowing.
        /// </summary>
        private void Process()
        {
            // Column names from the header record, aligned by index with the comma-separated
            // values of every later record.
            System.Collections.ArrayList props = new System.Collections.ArrayList();

            Redemption.RDOSession rdoSession = null;
            Redemption.RDOFolder Folder = null;
            Redemption.RDOPstStore store = null;
            String NewPSTFile = null;


            // Built from day, month, year, hour, minute and second, joined with no separators or
            // zero padding.
            NewPSTFile = OutputFolder + "\\" + ShortProductName + DateTime.Now.Day.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Year.ToString() + DateTime.Now.Hour + DateTime.Now.Minute.ToString() + DateTime.Now.Second + ".pst";

            if (_isNewPst)
            {

                // In this mode the PST only hosts items while they are exported as vCards; it sits
                // in the temp folder and is deleted after a successful run.
                NewPSTFile = System.IO.Path.GetTempPath() + ShortProductName + DateTime.Now.Day.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Year.ToString() + DateTime.Now.Hour + DateTime.Now.Minute.ToString() + DateTime.Now.Second + ".pst";

                rdoSession = new Redemption.RDOSessionClass();

                try
                {

                    // On failure the same logon is tried once more. A second failure throws out of
                    // Process, and the completion handler shows it.
                    store = rdoSession.LogonPstStore(NewPSTFile, Redemption.rdoStoreType.olStoreUnicode, null, null, null);
                }
                catch
                {
                    store = rdoSession.LogonPstStore(NewPSTFile, Redemption.rdoStoreType.olStoreUnicode, null, null, null);
                }

                // Ensures the new store has its standard folder tree, so the default Contacts
                // folder requested next can be found.
                store.ValidateIPMTree();

                Folder = store.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderContacts);
            }
            else if (_isOutlookProfile == true)
            {

                rdoSession = new Redemption.RDOSessionClass();

                // Null arguments log on to the default Outlook profile; items go into that
                // profile's Contacts folder.
                rdoSession.Logon(null, null, null, null, null, null);
                Folder = rdoSession.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderContacts);

            }
            else if (_isOutlookProfile == false)
            {


                // Both flags false: the PST is created in OutputFolder and stays there as the
                // result.
                rdoSession = new Redemption.RDOSessionClass();


                try
                {

                    // Trace lines around the logon go to log.txt via WriteLineToLog.
                    WriteLineToLog("1111111111111111111111111111:" + "\\" + NewPSTFile);
                    store = rdoSession.LogonPstStore(NewPSTFile, Redemption.rdoStoreType.olStoreUnicode, null, null, null);
                    WriteLineToLog("22222222222222222222222222222222222222");


                }
                catch
                {
                    store = rdoSession.LogonPstStore(NewPSTFile, Redemption.rdoStoreType.olStoreUnicode, null, null, null);

                }
                store.ValidateIPMTree();

                Folder = store.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderContacts);


            }

            // Opened before the try, so a failure here or in the reads below leaves Process
            // without reaching its catch.
            StreamReader reader = new StreamReader(_NABfile);

            WriteLineToLog("333333333333333333333333333333333333333333333333333333333333");

            String content = reader.ReadToEnd();
            // The delimiter token separates records; RemoveEmptyEntries drops empty pieces, for
            // example one in front of a leading token. Element 0 is the header record.
            String[] recordSets = content.Split(new string[] { "{Addresses[080]}]:" }, StringSplitOptions.RemoveEmptyEntries);

            string[] array = null;
            Redemption.RDODistListItem dl = null;
            String record = null;

            try
            {
                record = recordSets[0];
                array = record.Split(',');
                foreach (String field in array)
                {
                    // Keeps the text after the first colon when there is one, else the whole
                    // field; "x:Home City" gives "Home City", and "a:b:c" gives only "b".
                    String[] parts = field.Split(':');
                    if (parts.Length > 1)
                    {
                        props.Add(parts[1]);
                    }
                    else
                    {
                        props.Add(parts[0]);
                    }
                }


                // Pass 1 handles only contact records (89); pass 2 builds distribution lists and
                // their members, so members can be matched against contacts saved in pass 1.
                for (Int32 m = 1; m <= 2; m++)
                {
                    for (int index = 1; index < recordSets.Length; index++)
                    {
                        record = recordSets[index];



                        if (record == null)
                        {
                            break;
                        }

                        // Commas inside quoted values are removed first, so the split below keeps
                        // each quoted value in one column.
                        record = CreateProperString(record);
                        array = record.Split(',');

                        // The record type is the two characters after the first character of the
                        // first column; a first column "89 (with its leading quote) gives 89. A
                        // first column shorter than three characters throws.
                        switch (array[0].Substring(1, 2).Trim())
                        {

                            // Starts a new list; member records (85 to 87) that follow in pass 2
                            // attach to it through dl until the next list record replaces it.
                            case "80":
                                {
                                    // continue moves to the next record; in case 89, break only
                                    // leaves the switch, which ends this record the same way.
                                    if (m == 1) continue;
                                    dl = (Redemption.RDODistListItem)Folder.Items.Add(Redemption.rdoItemType.olDistributionListItem);


                                    SaveDistributionList(props, dl, array);

                                }
                                continue;
                            case "81":
                                {
                                    if (m == 1) continue;
                                    dl = (Redemption.RDODistListItem)Folder.Items.Add(Redemption.rdoItemType.olDistributionListItem);


                                    SaveDistributionList(props, dl, array);
                                }
                                continue;
                            case "85":
                            case "86":
                            case "87":
                                if (m == 1) continue;
                                // Member records rely on dl having been set by an earlier 80 or 81
                                // record in pass 2.
                                Redemption.RDOContactItem newContact;
                                GenerateTransactionContactItem(props, Folder, array, dl, out newContact);

                                continue;

                            case "89":
                                {
                                    if (m == 2) continue;

                                    Redemption.RDOContactItem myContact;

                                    // The item is added to the folder before the check; it is
                                    // saved or exported only when at least one mapped field was
                                    // non-empty.
                                    bool isValid = CreateContact(props, Folder, array, out myContact);
                                    if (isValid && _isNewPst)
                                    {
                                        String CreateFileName = null;

                                        // Name parts form the vCard file name with _progressCount
                                        // appended, so two contacts named Ann Lee give files such
                                        // as Ann_Lee_4.vcf and Ann_Lee_5.vcf.
                                        if (myContact.FirstName != null && myContact.LastName != null)
                                        {
                                            CreateFileName = myContact.FirstName + "_" + myContact.LastName + "_" + _progressCount;
                                        }
                                        else if (myContact.FirstName == null && myContact.LastName != null)
                                        {
                                            CreateFileName = myContact.LastName + "_" + _progressCount;
                                        }
                                        else if (myContact.FirstName != null && myContact.LastName == null)
                                        {
                                            CreateFileName = myContact.FirstName + "_" + _progressCount;
                                        }
                                        else if (myContact.FirstName == null && myContact.LastName == null)
                                        {
                                            CreateFileName = _progressCount.ToString();
                                        }



                                        CreateFileName = OutputFolder + "\\" + CreateFileName + ".vcf";
                                        // In this mode the contact is written only as a vCard
                                        // file; Save is not called on it.
                                        myContact.SaveAs(CreateFileName, Redemption.rdoSaveAsType.olVCard);
                                        _progressCount++;

                                    }
                                    else if (isValid && _isOutlookProfile == true)
                                    {
                                        myContact.Save();
                                        _progressCount++;
                                    }
                                    else if (isValid && _isOutlookProfile == false)
                                    {
                                        myContact.Save();
                                        _progressCount++;
                                    }


                                    // The running count is passed as the progress value; the
                                    // ProgressChanged handler shows it as text.
                                    bgWrkContactConvert.ReportProgress(_progressCount);


                                    break;
                                }
                            // End of a list: in pass 2 the current list is saved again after its
                            // members were added.
                            case "92":
                                switch (m)
                                {
                                    case 1:
                                        continue;
                                    default:
                                        dl.Save();
                                        break;
                                }

                                continue;
                            default:
                                break;
                        }

                    }

                }


                // Reached only after both passes; the temporary PST is deleted after Logoff, once
                // the session no longer uses it.
                reader.Close();


                System.GC.Collect();
                rdoSession.Logoff();

                // Shown from the worker thread, before RunWorkerCompleted runs.
                MessageBox.Show("Process has been completed");
                if (_isNewPst && System.IO.File.Exists(NewPSTFile))
                {
                    System.IO.File.Delete(NewPSTFile);
                }
            }
            catch
            {
                // Logs the failure, closes the reader and logs off, then rethrows so
                // RunWorkerCompleted receives the exception in e.Error.
                WriteLineToLog("ERROR");
                reader.Close();
                rdoSession.Logoff();
                throw;
            }

        }


       

        /// <summary>
        /// Columns are matched to header names by position. A record with more columns than the
        /// header throws on the header name lookup.
        /// </summary>
        private void SaveDistributionList(ArrayList headerNames, Redemption.RDODistListItem distributionItem, String[] values)
        {
            for (int index = 0; index < values.Length; index++)
            {
                String property = headerNames[index] as String;

                if (!String.IsNullOrEmpty(values[index]))
                {
                    switch (property.ToUpper())
                    {

                        // Only these two columns are used; header names are upper-cased first, so
                        // the match ignores case.
                        case "E-MAIL TO:":
                            // Double quotes become spaces and Trim removes them at the ends, so
                            // "Team A" in quotes becomes Team A.
                            distributionItem.To = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "1_FULL NAME":
                            distributionItem.DLName = values[index].Replace('\"', ' ').Trim();
                            break;

                        default:
                            break;
                    }
                }
            }
            // Saves the list once its name and address are set; members added later are stored
            // when the 92 record saves it again.
            distributionItem.Save();
        }


        /// <summary>
        /// Adds a contact item to folder and fills it from the columns whose header name matches a
        /// case below. Returns true when at least one mapped column was non-empty; empty or
        /// unmapped columns leave the flag unchanged. Columns are matched by position, so a record
        /// with more values than header names throws on the header lookup.
        /// </summary>
        private Boolean CreateContact(ArrayList headerNames, Redemption.RDOFolder folder, String[] values, out Redemption.RDOContactItem myContact)
        {
            myContact = (Redemption.RDOContactItem)folder.Items.Add(Redemption.rdoItemType.olContactItem);
            bool cancreate = false;
            for (int index = 0; index < values.Length; index++)
            {
                String property = headerNames[index] as String;

                if (!String.IsNullOrEmpty(values[index]))
                {
                    switch (property.ToUpper())
                    {

                        case "TARGET FULL NAME":
                            // Each value has its double quotes turned into spaces and is trimmed,
                            // undoing the quoting that CreateProperString keeps; a quoted Smith
                            // John becomes Smith John.
                            myContact.FullName = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "1_FIRST NAME":
                            myContact.FirstName = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;


                        case "2_LAST NAME":
                            myContact.LastName = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "MR./MRS.":
                            myContact.Title = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "HOME ADDRESS":
                            myContact.HomeAddress = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "SUFFIX":
                            myContact.Suffix = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        // INTERNET without a colon fills the e-mail address; INTERNET: further
                        // down fills the address type.
                        case "INTERNET":
                            myContact.Email1Address = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "NICK NAME":
                            myContact.NickName = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "BUSINESS PHONE":
                            myContact.PrimaryTelephoneNumber = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "OFFICE PHONE:":
                        // Several header spellings fill the same property; when more than one is
                        // non-empty, the later column wins.
                        case "WORK PHONE:":
                            myContact.BusinessTelephoneNumber = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "HOME PHONE":
                            myContact.HomeTelephoneNumber = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "CELLULAR PHONE:":
                        case "CELL PHONE:":
                            myContact.MobileTelephoneNumber = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "BUSINESS FAX:":
                            myContact.BusinessFaxNumber = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "PAGER:":
                            myContact.PagerNumber = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "BUS. ADD":
                            myContact.BusinessAddressStreet = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "BUSINESS CITY":
                            myContact.BusinessAddressCity = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "BUSINESS POSTAL":
                            myContact.BusinessAddressPostalCode = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "BUSINESS COUNTRY":
                            myContact.BusinessAddressCountry = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "HOME ADDR":
                            myContact.HomeAddressStreet = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "HOME CITY":
                        case "T5_HOME CITY":
                            myContact.HomeAddressCity = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "HOME STATE":
                        case "T6_HOME STATE":
                            myContact.HomeAddressState = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "HOME POSTAL":
                        case "T7_HOME POSTAL":
                            myContact.HomeAddressPostalCode = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "HOME COUNTRY":
                        case "T8_HOME COUNTRY":
                            myContact.HomeAddressCountry = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "DEPT:":
                            myContact.Department = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "INTERNET:":
                            myContact.Email1AddressType = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;

                        case "POSITION:":
                            myContact.JobTitle = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;
                        case "ORGANIZATION:":
                            myContact.CompanyName = values[index].Replace('\"', ' ').Trim();
                            cancreate = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            return cancreate;
        }


        /// <summary>
        /// Builds a list member from a record using a smaller field set than CreateContact and adds
        /// it to distributionItem. The new item is saved only when no contact in folder has the
        /// same Email1Address; otherwise the existing contact joins the list and the new item is
        /// left unsaved.
        /// </summary>
        private void GenerateTransactionContactItem(ArrayList headerNames, Redemption.RDOFolder folder, String[] values, Redemption.RDODistListItem distributionItem, out Redemption.RDOContactItem tmpContact)
        {
            tmpContact = (Redemption.RDOContactItem)folder.Items.Add(Redemption.rdoItemType.olContactItem);

            for (int index = 0; index < values.Length; index++)
            {
                String property = headerNames[index] as String;

                if (!String.IsNullOrEmpty(values[index]))
                {
                    switch (property.ToUpper())
                    {

                        case "TARGET FULL NAME":
                            tmpContact.FullName = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "1_FIRST NAME":
                            tmpContact.FirstName = values[index].Replace('\"', ' ').Trim();
                            break;


                        case "2_LAST NAME":
                            tmpContact.LastName = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "MR./MRS.":
                            tmpContact.Title = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "SUFFIX":
                            tmpContact.Suffix = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "INTERNET":
                            tmpContact.Email1Address = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "NICK NAME":
                            tmpContact.NickName = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "BUSINESS PHONE":
                            tmpContact.PrimaryTelephoneNumber = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "OFFICE PHONE:":
                            tmpContact.BusinessTelephoneNumber = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "HOME PHONE":
                            tmpContact.HomeTelephoneNumber = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "CELLULAR PHONE:":
                            tmpContact.MobileTelephoneNumber = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "BUSINESS FAX:":
                            tmpContact.BusinessFaxNumber = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "PAGER:":
                            tmpContact.PagerNumber = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "BUS. ADD":
                            tmpContact.BusinessAddressStreet = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "BUSINESS CITY":
                            tmpContact.BusinessAddressCity = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "BUSINESS POSTAL":
                            tmpContact.BusinessAddressPostalCode = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "BUSINESS COUNTRY":
                            tmpContact.BusinessAddressCountry = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "HOME ADDR":
                            tmpContact.HomeAddressStreet = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "HOME CITY":
                            tmpContact.HomeAddressCity = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "HOME STATE":
                            tmpContact.HomeAddressState = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "HOME POSTAL":
                            tmpContact.HomeAddressPostalCode = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "HOME COUNTRY":
                            tmpContact.HomeAddressCountry = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "DEPT:":
                            tmpContact.Department = values[index].Replace('\"', ' ').Trim();
                            break;

                        case "POSITION:":
                            tmpContact.JobTitle = values[index].Replace('\"', ' ').Trim();
                            break;
                        default:
                            break;
                    }
                }
            }


            // The address is placed inside the filter's quotes as is. A member without an address
            // is not looked up, so it never joins as another contact that has none.
            Redemption.RDOContactItem result = String.IsNullOrEmpty(tmpContact.Email1Address) ? null : (Redemption.RDOContactItem)folder.Items.Find("[Email1Address]=\"" + tmpContact.Email1Address + "\"");

            // No match, or no address at all: the new item itself is saved and added as the
            // member.
            if (result == null)
            {
                tmpContact.Save();
                distributionItem.AddContact(tmpContact);
            }
            else
            {
                distributionItem.AddContact(result);
            }

        }



        /// <summary>
        /// Walks c one character at a time, tracking whether it is inside a double-quoted section,
        /// and drops every comma found there; quotes stay in. For example "a,b",c becomes "ab",c,
        /// which splits into two columns instead of three. An empty input returns null, since the
        /// result starts as null.
        /// </summary>
        private String CreateProperString(String c)
        {
            string properString = null;
            int index = 0;
            bool isInMiddleOftheString = false;

            while (index < c.Length)
            {
                string readFirstLetter = c.Substring(index, 1);

                // A quote closes an open section, otherwise opens one; either way the quote itself
                // is appended below like any other character.
                if (isInMiddleOftheString && readFirstLetter == @"""")
                {
                    isInMiddleOftheString = false;
                }
                else if (readFirstLetter == "\"")
                {
                    isInMiddleOftheString = true;
                }

                if (readFirstLetter == "," && isInMiddleOftheString != false)
                {
                    index++;
                }
                else
                {
                    properString += readFirstLetter;
                    index++;
                }

            }

            return properString;
        }



        /// <summary>
        /// Outlook-profile mode: folder controls are disabled because no folder is needed, and
        /// Convert is enabled only if a NAB path is already shown.
        /// </summary>
        private void CreateContacts_Click(object sender, EventArgs e)
        {
            _isOutlookProfile = true;
            _isNewPst = false;
            ctlNewPst_txtDestination.Enabled = false;
            ctlNewPst_btnPathBrowse.Enabled = false;

            if (ctlNab_txtAddress.Text != "")
            {
                ctlBtnConvert.Enabled = true;
            }
            else
            {
                ctlBtnConvert.Enabled = false;
            }
        }


        /// <summary>
        /// PST mode: with both flags false, Process takes its third branch and keeps the PST in
        /// OutputFolder. Convert waits for a folder pick.
        /// </summary>
        private void CreateNewPst_Click(object sender, EventArgs e)
        {
            _isOutlookProfile = false;
            _isNewPst = false;
            ctlNewPst_txtDestination.Enabled = true;
            ctlNewPst_btnPathBrowse.Enabled = true;
            ctlBtnConvert.Enabled = false;
        }



        /// <summary>
        /// Cancel keeps the earlier folder; a pick sets OutputFolder and locks the text box so it
        /// changes only through this dialog.
        /// </summary>
        private void btn_Browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            if (folder.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            ctlNewPst_txtDestination.Text = folder.SelectedPath;
            OutputFolder = ctlNewPst_txtDestination.Text;
            ctlNewPst_txtDestination.ReadOnly = true;
            ctlBtnConvert.Enabled = true;

        }



        /// <summary>
        /// In Process, _isNewPst is checked before _isOutlookProfile, so while this option is chosen
        /// it decides the mode; choosing either of the other two clears it.
        /// </summary>
        private void newDestination_Click(object sender, EventArgs e)
        {
            _isNewPst = true;

            ctlNewPst_txtDestination.Enabled = true;
            ctlNewPst_btnPathBrowse.Enabled = true;
            ctlBtnConvert.Enabled = false;

        }



        /// <summary>
        /// Forwards to the NAB file dialog handler, as the File &gt; Open handler below does.
        /// </summary>
        private void btABrowse_Click(object sender, EventArgs e)
        {
            ctlNab_btnBrowse_Click(sender, e);
        }






        private void ctlNab_btnBrowse_Click_1(object sender, EventArgs e)
        {
            ctlNab_btnBrowse_Click(sender, e);
        }




        private void toolStripProgressBar1_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Runs on the UI thread; ProgressPercentage carries the contact count that Process passed
        /// to ReportProgress.
        /// </summary>
        private void bgWrkContactConvert_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            tspLblCount.Text = e.ProgressPercentage.ToString();
        }

        /// <summary>
        /// The bar is set to full when the run succeeded, and a failure is shown instead. Convert
        /// stays disabled until a new choice is made.
        /// </summary>
        private void bgWrkContactConvert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The final count is shown after a failure as well as after success.
            tspLblCount.Text = _progressCount.ToString();
            if (e.Error != null)
            {
                MessageBox.Show("Process has failed: " + e.Error.Message);
            }
            else
            {
                toolStripProgressBar1.Value = 100;
            }
            ctlBtnConvert.Enabled = false;
        }





        /// <summary>
        /// Opens the library's about box with fixed product strings.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            PrinoVex.Gadgets.Util.ShowAboutUs("quarenor", "QUARENOR NAB Converter", "QUARENOR Novell Address Book Converter", "0.1");
        }

        /// <summary>
        /// Forwards to the shared exit handler.
        /// </summary>
        private void ctlMenuItem_filExit_Click_1(object sender, EventArgs e)
        {
            ctlMenuItem_filExit_Click(sender, e);
        }

        private void ctlToolBar_btnExit_Click(object sender, EventArgs e)
        {
            ctlMenuItem_filExit_Click(sender, e);
        }

        /// <summary>
        /// Reached from both Help &gt; Activate and the toolbar's Activate button; passes fixed
        /// arguments to the library's activation routine.
        /// </summary>
        private void ctlToolBar_btnActivate_Click(object sender, EventArgs e)
        {
            PrinoVex.Gadgets.Util.ActivateProduct("quarenor", "P/kpg+Px0CMN6S1XhAsyH8bprVWqACrSzzZoBQ==");
        }


        /// <summary>
        /// Appends one line to log.txt in the application's base directory, opening and closing the
        /// file on each call.
        /// </summary>
        private void WriteLineToLog(string content)
        {
            StreamWriter w = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "log.txt", true);
            w.WriteLine(content);
            w.Close();
        }


        #endregion
    }
}
