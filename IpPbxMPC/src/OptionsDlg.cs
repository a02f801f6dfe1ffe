using System.Drawing;
using System.Windows.Forms;

namespace IpPbxMPC
{
	/// <summary>
	/// Options of a controlled application: one text field for each option. OK keeps the
	/// values, Cancel drops them.
	/// </summary>
	public class OptionsDlg : System.Windows.Forms.Form
	{
		private TextBox[] textBoxes;

		public OptionsDlg(string title, string[] labels, string[] values)
		{
			Text = title + " options";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(380, 50 + labels.Length * 50);

			textBoxes = new TextBox[labels.Length];
			for (int i = 0; i < labels.Length; i++)
			{
				Label label = new Label();
				label.Text = labels[i];
				label.SetBounds(10, 10 + i * 50, 360, 18);
				textBoxes[i] = new TextBox();
				textBoxes[i].Text = values[i];
				textBoxes[i].SetBounds(10, 30 + i * 50, 360, 20);
				Controls.Add(label);
				Controls.Add(textBoxes[i]);
			}
			AddButtons(this);
		}

		public string this[int i]
		{
			get { return textBoxes[i].Text; }
		}

		// Adds OK and Cancel at the bottom right of a dialog.
		internal static void AddButtons(Form dlg)
		{
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(dlg.ClientSize.Width - 170, dlg.ClientSize.Height - 34, 75, 24);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(dlg.ClientSize.Width - 85, dlg.ClientSize.Height - 34, 75, 24);
			dlg.Controls.Add(ok);
			dlg.Controls.Add(cancel);
			dlg.AcceptButton = ok;
			dlg.CancelButton = cancel;
		}
	}
}
