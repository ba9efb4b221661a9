/*
 * Builds the About dialog entirely in its constructor, without a designer file. The website text
 * is passed in by the caller, and Util.ShowAboutUs takes it from the application settings.
 * Clicking the link hands that same text to Util.LaunchWebsite. Clicking Feedback opens
 * FrmFeedback modally over this box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace PrinoVex.Gadgets
{
	/// <summary>
	/// About box: the product's full name and version, a link to the maker's web site, Feedback
	/// (opens FrmFeedback) and OK.
	/// </summary>
	public class FrmAbout : Form
	{
		private Label lblProduct;
		private LinkLabel lnkWebsite;
		private Button btnFeedback;
		private Button btnOk;

		public FrmAbout(string company, string productName, string fullName, string version, string website)
		{
			this.lblProduct = new Label { Text = fullName + Environment.NewLine + "Version " + version + Environment.NewLine + "© " + company, Location = new Point(12, 12), Size = new Size(330, 60) };
			this.lnkWebsite = new LinkLabel { Text = website, Location = new Point(12, 78), Size = new Size(330, 20) };
			// The handler captures the website argument, so a later edit to the link's text does
			// not change where it leads.
			this.lnkWebsite.LinkClicked += (sender, e) => Util.LaunchWebsite(website);
			this.btnFeedback = new Button { Text = "Feedback...", Location = new Point(150, 110), Size = new Size(95, 25) };
			this.btnFeedback.Click += (sender, e) =>
			{
				// A fresh feedback form is created and disposed on each click, so no rating or
				// text carries over between openings.
				using (FrmFeedback feedback = new FrmFeedback(productName, website))
				{
					feedback.ShowDialog(this);
				}
			};
			// With DialogResult set to OK, clicking the button closes the modal box without any
			// Click handler. AcceptButton below makes Enter do the same.
			this.btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(255, 110), Size = new Size(85, 25) };
			this.Controls.AddRange(new Control[] { this.lblProduct, this.lnkWebsite, this.btnFeedback, this.btnOk });
			this.AcceptButton = this.btnOk;
			this.ClientSize = new Size(354, 147);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "About " + productName;
		}
	}
}
