using System.Drawing;
using System.Windows.Forms;
namespace PrinoVex.Gadgets
{
	partial class FrmFeedback
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pageSetupDialog = new PageSetupDialog();
			this.lblTitle = new Label { Location = new Point(10, 8), Size = new Size(380, 20) };
			this.lblRating = new Label { Text = "How do you rate the product?", Location = new Point(10, 32), Size = new Size(380, 20) };
			this.rbOption1 = Option("Excellent", 10);
			this.rbOption1.CheckedChanged += this.rbOption1_CheckedChanged;
			this.rbOption2 = Option("Good", 85);
			this.rbOption2.CheckedChanged += this.rbOption2_CheckedChanged;
			this.rbOption3 = Option("Average", 160);
			this.rbOption3.CheckedChanged += this.rbOption3_CheckedChanged;
			this.rbOption4 = Option("Poor", 235);
			this.rbOption4.CheckedChanged += this.rbOption4_CheckedChanged;
			this.rbOption5 = Option("None", 310);
			this.rbOption5.Checked = true;
			this.panelOptions = new Panel { Dock = DockStyle.Top, Height = 85 };
			this.panelOptions.Controls.AddRange(new Control[] { this.lblTitle, this.lblRating, this.rbOption1, this.rbOption2, this.rbOption3, this.rbOption4, this.rbOption5 });
			this.lblContact = new Label { Text = "Your e-mail address (optional):", Location = new Point(10, 5), Size = new Size(380, 20) };
			this.txtContact = new TextBox { Location = new Point(10, 27), Size = new Size(380, 20) };
			this.lblComments = new Label { Text = "Comments:", Location = new Point(10, 55), Size = new Size(380, 20) };
			this.txtComments = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Location = new Point(10, 77), Size = new Size(380, 110) };
			this.btnSubmit = new Button { Text = "Submit", Enabled = false, Location = new Point(305, 195), Size = new Size(85, 25) };
			this.btnSubmit.Click += this.btnSubmit_Click;
			this.panelComments = new Panel { Dock = DockStyle.Fill };
			this.panelComments.Controls.AddRange(new Control[] { this.lblContact, this.txtContact, this.lblComments, this.txtComments, this.btnSubmit });
			this.Controls.Add(this.panelComments);
			this.Controls.Add(this.panelOptions);
			this.ClientSize = new Size(400, 315);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Feedback";
		}

		private static RadioButton Option(string text, int x)
		{
			return new RadioButton { Text = text, Location = new Point(x, 56), Size = new Size(75, 22) };
		}
	}
}
