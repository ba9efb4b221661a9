/*
 * Collects feedback in a WinForms dialog: a contact string, one of several rating choices and
 * free-text comments. Checking any of the first four options enables Submit. Clicking Submit
 * builds a plain-text report from resource format strings, hides the form, opens the website and
 * passes the report to Util.SendFeedback. The form then closes whether or not these steps succeed.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
namespace PrinoVex.Gadgets
{
	public partial class FrmFeedback : Form
	{
		private string productName;
		private string website;
		private IContainer components;
		private Panel panelOptions;
		private Label lblTitle;
		private RadioButton rbOption2;
		private RadioButton rbOption3;
		private RadioButton rbOption1;
		private PageSetupDialog pageSetupDialog;
		private Panel panelComments;
		private Label lblComments;
		private TextBox txtComments;
		private Button btnSubmit;
		private RadioButton rbOption4;
		private Label lblContact;
		private TextBox txtContact;
		private Label lblRating;
		private RadioButton rbOption5;
		public FrmFeedback(string productName, string website)
		{
			this.InitializeComponent();
			this.productName = productName;
			this.website = website;
			this.lblTitle.Text = ResourceStrings.Get(29060);
			// Starts with the first four options unchecked, so Submit is enabled only after the
			// user checks one of them and its CheckedChanged handler runs.
			this.rbOption4.Checked = false;
			this.rbOption2.Checked = false;
			this.rbOption3.Checked = false;
			this.rbOption1.Checked = false;
		}
		private void btnSubmit_Click(object sender, EventArgs e)
		{
			// 1000 is only the starting capacity; the builder grows to fit longer contact or
			// comment text.
			StringBuilder stringBuilder = new StringBuilder(1000);
			// Each resource text serves as a composite format string, and any {0} placeholder in
			// it receives the argument, here the product name.
			stringBuilder.AppendFormat(Environment.NewLine + ResourceStrings.Get(29142), this.productName);
			stringBuilder.AppendFormat(ResourceStrings.Get(29178), this.txtContact.Text);
			stringBuilder.AppendFormat(Environment.NewLine + Environment.NewLine + ResourceStrings.Get(29218), this.GetSelectedOption());
			stringBuilder.AppendFormat(Environment.NewLine + ResourceStrings.Get(29246), this.txtComments.Text);
			// The OS version is concatenated into the format text itself and no format arguments
			// are passed.
			stringBuilder.AppendFormat(ResourceStrings.Get(29274) + Environment.OSVersion, new object[0]);
			try
			{
				// The form hides first so the browser opens without the dialog on top; it closes
				// in finally even if launching or sending fails, and a failure is shown.
				this.Hide();
				Util.LaunchWebsite(this.website);
				Util.SendFeedback(this.productName, stringBuilder.ToString());
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message);
			}
			finally
			{
				base.Close();
			}
		}
		/// <summary>
		/// Checks options 1 to 4 in order and returns the text for the first checked one. In every
		/// other case, including when only the fifth option is checked, it returns the last
		/// resource text.
		/// </summary>
		private string GetSelectedOption()
		{
			if (this.rbOption1.Checked)
			{
				return ResourceStrings.Get(29620);
			}
			if (this.rbOption2.Checked)
			{
				return ResourceStrings.Get(29656);
			}
			if (this.rbOption3.Checked)
			{
				return ResourceStrings.Get(29708);
			}
			if (this.rbOption4.Checked)
			{
				return ResourceStrings.Get(29744);
			}
			return ResourceStrings.Get(29796);
		}
		/// <summary>
		/// None of the four handlers disables Submit again, so once it is enabled it stays enabled
		/// until the form closes.
		/// </summary>
		private void rbOption1_CheckedChanged(object sender, EventArgs e)
		{
			this.btnSubmit.Enabled = true;
		}
		private void rbOption2_CheckedChanged(object sender, EventArgs e)
		{
			this.btnSubmit.Enabled = true;
		}
		private void rbOption3_CheckedChanged(object sender, EventArgs e)
		{
			this.btnSubmit.Enabled = true;
		}
		private void rbOption4_CheckedChanged(object sender, EventArgs e)
		{
			this.btnSubmit.Enabled = true;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
