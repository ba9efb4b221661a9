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
