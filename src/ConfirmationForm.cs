/*
 * A yes/no dialog: the OK button closes it with DialogResult.OK and the Cancel button with
 * DialogResult.Cancel, so a caller such as MainForm.Exit_Click reads the answer from the value
 * ShowDialog returns.
 */
using System.Diagnostics;

using System.Windows.Forms;

public sealed partial class ConfirmationForm : Form
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool confirmed;

	private PictureBox iconPictureBox;

	private Button okButton;

	private Button cancelButton;

	private Label messageLabel;

	private Label titleLabel;

	private Panel bottomPanel;

	private System.ComponentModel.IContainer components = null;

	public ConfirmationForm()
	{
		InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		bool disposeComponents = disposing && components != null;
		if (disposeComponents)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void OkButton_Click(object sender, System.EventArgs e)
	{
		confirmed = true;
		// ShowDialog returns this value; closing by the window's own close box instead gives
		// Cancel.
		DialogResult = DialogResult.OK;
		Close();
	}

	private void CancelButton_Click(object sender, System.EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
		Close();
	}
}
