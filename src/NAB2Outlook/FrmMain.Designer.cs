using System.Drawing;
using System.Windows.Forms;
using NAB2Outlook.Properties;

namespace NAB2Outlook
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.ctlMenuItem_filOpen = new ToolStripMenuItem("&Open...", Resources.GetBitmap04(), this.ctlNab_btnBrowse_Click_1);
            this.ctlMenuItem_filExit = new ToolStripMenuItem("E&xit", Resources.GetBitmap05(), this.ctlMenuItem_filExit_Click_1);
            this.ctlMenuItem_file = new ToolStripMenuItem("&File", null, this.ctlMenuItem_filOpen, this.ctlMenuItem_filExit);
            this.ctlMenuItem_helpAbout = new ToolStripMenuItem("&About", Resources.GetBitmap06(), this.toolStripButton1_Click);
            this.ctlMenuItem_helpActivate = new ToolStripMenuItem("&Activate", Resources.GetBitmap07(), this.ctlToolBar_btnActivate_Click);
            this.ctlMenuItem_help = new ToolStripMenuItem("&Help", Resources.GetBitmap08(), this.ctlMenuItem_helpAbout, this.ctlMenuItem_helpActivate);
            this.ctlMenuStrip = new MenuStrip();
            this.ctlMenuStrip.Items.AddRange(new ToolStripItem[] { this.ctlMenuItem_file, this.ctlMenuItem_help });

            this.ctlToolBar_btnExit = new ToolStripButton("Exit", Resources.GetBitmap01(), this.ctlToolBar_btnExit_Click);
            this.ctlToolBar_sep1 = new ToolStripSeparator();
            this.ctlToolBar_btnConvert = new ToolStripButton("Activate", Resources.GetBitmap02(), this.ctlToolBar_btnActivate_Click);
            this.ctlToolBar_sep2 = new ToolStripSeparator();
            this.ctlToolBar_btnAbout = new ToolStripButton("About", Resources.GetBitmap03(), this.toolStripButton1_Click);
            this.ctlToolBar = new ToolStrip { Dock = DockStyle.Fill };
            this.ctlToolBar.Items.AddRange(new ToolStripItem[] { this.ctlToolBar_btnExit, this.ctlToolBar_sep1, this.ctlToolBar_btnConvert, this.ctlToolBar_sep2, this.ctlToolBar_btnAbout });
            this.ctlPnlToolBar = new Panel { Dock = DockStyle.Top, Height = 27 };
            this.ctlPnlToolBar.Controls.Add(this.ctlToolBar);

            this.ctlNab_lblAddress = Place(new Label(), "NAB file:", 10, 14, 80);
            this.ctlNab_txtAddress = Place(new TextBox(), "", 90, 10, 250);
            this.ctlNab_btnBrowse = Place(new Button(), "Browse...", 350, 9, 80);
            this.ctlNab_btnBrowse.Click += this.ctlNab_btnBrowse_Click;
            this.ctlBtnBrowse = Place(new Button(), "Open...", 440, 9, 80);
            this.ctlBtnBrowse.Click += this.btABrowse_Click;
            this.ctlPnlNab = new Panel { Dock = DockStyle.Fill };
            this.ctlPnlNab.Controls.AddRange(new Control[] { this.ctlNab_lblAddress, this.ctlNab_txtAddress, this.ctlNab_btnBrowse, this.ctlBtnBrowse });

            this.ctlRdb_OutlookProfile = Place(new RadioButton(), "Outlook profile", 15, 25, 150);
            this.ctlRdb_OutlookProfile.Click += this.CreateContacts_Click;
            this.ctlRdb_NewPst = Place(new RadioButton(), "New PST file", 175, 25, 150);
            this.ctlRdb_NewPst.Click += this.CreateNewPst_Click;
            this.ctlRdb_NewDestination = Place(new RadioButton(), "New destination", 335, 25, 170);
            this.ctlRdb_NewDestination.Click += this.newDestination_Click;
            this.ctlNewPst_lblDestination = Place(new Label(), "Folder:", 15, 64, 70);
            this.ctlNewPst_txtDestination = Place(new TextBox(), "", 85, 60, 305);
            this.ctlNewPst_txtDestination.Enabled = false;
            this.ctlNewPst_btnPathBrowse = Place(new Button(), "Browse...", 400, 59, 80);
            this.ctlNewPst_btnPathBrowse.Enabled = false;
            this.ctlNewPst_btnPathBrowse.Click += this.btn_Browse_Click;
            this.ctlGrpDestination = new GroupBox { Text = "Destination", Location = new Point(10, 5), Size = new Size(510, 100) };
            this.ctlGrpDestination.Controls.AddRange(new Control[] { this.ctlRdb_OutlookProfile, this.ctlRdb_NewPst, this.ctlRdb_NewDestination, this.ctlNewPst_lblDestination, this.ctlNewPst_txtDestination, this.ctlNewPst_btnPathBrowse });
            this.ctlBtnConvert = Place(new Button(), "Convert", 420, 115, 100);
            this.ctlBtnConvert.Enabled = false;
            this.ctlBtnConvert.Click += this.ctlBtnConvert_Click;
            this.ctlPnlDestination = new Panel { Dock = DockStyle.Fill };
            this.ctlPnlDestination.Controls.AddRange(new Control[] { this.ctlGrpDestination, this.ctlBtnConvert });

            this.ctlTableLayout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2 };
            this.ctlTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 45));
            this.ctlTableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            this.ctlTableLayout.Controls.Add(this.ctlPnlNab, 0, 0);
            this.ctlTableLayout.Controls.Add(this.ctlPnlDestination, 0, 1);

            this.toolStripProgressBar1 = new ToolStripProgressBar { Visible = false };
            this.toolStripProgressBar1.Click += this.toolStripProgressBar1_Click;
            this.tspLblCount = new ToolStripStatusLabel { Visible = false };
            this.ctlStatusStrip = new StatusStrip();
            this.ctlStatusStrip.Items.AddRange(new ToolStripItem[] { this.toolStripProgressBar1, this.tspLblCount });

            this.ctlTimer = new Timer(this.components);
            this.bgWrkContactConvert = new System.ComponentModel.BackgroundWorker();
            this.bgWrkContactConvert.ProgressChanged += this.bgWrkContactConvert_ProgressChanged;
            this.bgWrkContactConvert.RunWorkerCompleted += this.bgWrkContactConvert_RunWorkerCompleted;

            this.ClientSize = new Size(540, 290);
            this.Controls.Add(this.ctlTableLayout);
            this.Controls.Add(this.ctlStatusStrip);
            this.Controls.Add(this.ctlPnlToolBar);
            this.Controls.Add(this.ctlMenuStrip);
            this.MainMenuStrip = this.ctlMenuStrip;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ProductName;
        }

        private static T Place<T>(T control, string text, int x, int y, int width) where T : Control
        {
            control.Text = text;
            control.Location = new Point(x, y);
            control.Width = width;
            return control;
        }

        private System.Windows.Forms.MenuStrip ctlMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctlMenuItem_file;
        private System.Windows.Forms.ToolStripMenuItem ctlMenuItem_filExit;
        private System.Windows.Forms.Panel ctlPnlToolBar;
        private System.Windows.Forms.ToolStrip ctlToolBar;
        private System.Windows.Forms.ToolStripButton ctlToolBar_btnExit;
        private System.Windows.Forms.ToolStripSeparator ctlToolBar_sep1;
        private System.Windows.Forms.ToolStripButton ctlToolBar_btnConvert;
        private System.Windows.Forms.StatusStrip ctlStatusStrip;
        private System.Windows.Forms.TableLayoutPanel ctlTableLayout;
        private System.Windows.Forms.Panel ctlPnlNab;
        private System.Windows.Forms.Panel ctlPnlDestination;
        private System.Windows.Forms.GroupBox ctlGrpDestination;
        private System.Windows.Forms.Button ctlNab_btnBrowse;
        private System.Windows.Forms.TextBox ctlNab_txtAddress;
        private System.Windows.Forms.Label ctlNab_lblAddress;
        private System.Windows.Forms.Button ctlBtnBrowse;
        private System.Windows.Forms.Button ctlBtnConvert;
        private System.Windows.Forms.RadioButton ctlRdb_OutlookProfile;
        private System.Windows.Forms.RadioButton ctlRdb_NewPst;
        private System.Windows.Forms.Button ctlNewPst_btnPathBrowse;
        private System.Windows.Forms.TextBox ctlNewPst_txtDestination;
        private System.Windows.Forms.Label ctlNewPst_lblDestination;
        private System.Windows.Forms.ToolStripSeparator ctlToolBar_sep2;
        private System.Windows.Forms.ToolStripButton ctlToolBar_btnAbout;
        private System.Windows.Forms.ToolStripMenuItem ctlMenuItem_help;
        private System.Windows.Forms.ToolStripMenuItem ctlMenuItem_helpAbout;
        private System.Windows.Forms.ToolStripMenuItem ctlMenuItem_helpActivate;
        private System.Windows.Forms.ToolStripMenuItem ctlMenuItem_filOpen;
        private System.Windows.Forms.RadioButton ctlRdb_NewDestination;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel tspLblCount;
        private System.Windows.Forms.Timer ctlTimer;
        private System.ComponentModel.BackgroundWorker bgWrkContactConvert;
    }
}
