public sealed partial class ImportForm : global::System.Windows.Forms.Form
{
	/// <summary>
	/// Set only after the store opens; kept on the form and not exposed.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private global::Aspose.Email.Outlook.Pst.FolderInfo rootFolder;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private global::Aspose.Email.Outlook.Pst.PersonalStorage storage;

	/// <summary>
	/// Taken from the text box before the open is tried, so it holds the last attempted path even
	/// when that attempt failed.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private string filePath;

	private global::System.Windows.Forms.Button browseButton;

	private global::System.Windows.Forms.ProgressBar progressBar;

	private global::System.Windows.Forms.Label statusLabel;

	private global::System.Windows.Forms.Label fileLabel;

	private global::System.Windows.Forms.TextBox fileTextBox;

	private global::System.Windows.Forms.Button importButton;

	private global::System.Windows.Forms.PictureBox logoPictureBox;

	private global::System.Windows.Forms.PictureBox iconPictureBox;

	private global::System.Windows.Forms.OpenFileDialog openFileDialog;

	private global::System.Windows.Forms.Button cancelButton;

	private global::System.ComponentModel.IContainer components = null;

	public ImportForm()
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

	/// <summary>
	/// Null until a file opens; MainForm reads it, together with FilePath, only after ShowDialog
	/// returns OK.
	/// </summary>
	public global::Aspose.Email.Outlook.Pst.PersonalStorage Storage
	{
		get { return storage; }
	}

	public string FilePath
	{
		get { return filePath; }
	}

	private void BrowseButton_Click(object sender, global::System.EventArgs e)
	{
		// A cancelled dialog leaves the typed path unchanged.
		bool isChosen = openFileDialog.ShowDialog() == global::System.Windows.Forms.DialogResult.OK;
		if (isChosen)
		{
			fileTextBox.Text = openFileDialog.FileName;
		}
	}

	/// <summary>
	/// Opens the chosen store and closes with OK; an empty path or a file that cannot be read is
	/// told in a message box and the form stays open.
	/// </summary>
	private void ImportButton_Click(object sender, global::System.EventArgs e)
	{
		// Trim is used only for this emptiness test; the untrimmed text becomes the path below, so
		// leading or trailing spaces reach FromFile.
		bool noPath = fileTextBox.Text.Trim() == string.Empty;
		if (noPath)
		{
			global::System.Windows.Forms.MessageBox.Show("Choose an .ost or .pst file first.", "Open", global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Asterisk);
			return;
		}
		filePath = fileTextBox.Text;
		// The store is opened on the UI thread, so Refresh paints the marquee and status text now;
		// nothing repaints until FromFile returns.
		progressBar.Style = global::System.Windows.Forms.ProgressBarStyle.Marquee;
		statusLabel.Text = "Opening " + global::System.IO.Path.GetFileName(filePath) + "...";
		Refresh();
		try
		{
			storage = global::Aspose.Email.Outlook.Pst.PersonalStorage.FromFile(filePath);
		}
		catch (global::System.Exception ex)
		{
			// On failure the bar and status reset and storage keeps its earlier value, null on the
			// first try, so the user can pick another file.
			progressBar.Style = global::System.Windows.Forms.ProgressBarStyle.Blocks;
			statusLabel.Text = string.Empty;
			global::System.Windows.Forms.MessageBox.Show("The file could not be opened: " + ex.Message, "Open", global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand);
			return;
		}
		rootFolder = storage.RootFolder;
		progressBar.Style = global::System.Windows.Forms.ProgressBarStyle.Blocks;
		progressBar.Value = progressBar.Maximum;
		statusLabel.Text = "Done.";
		// Setting DialogResult to OK is what MainForm.Open_Click tests before it takes Storage and
		// FilePath.
		DialogResult = global::System.Windows.Forms.DialogResult.OK;
		Close();
	}
}
