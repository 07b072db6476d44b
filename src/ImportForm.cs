public sealed partial class ImportForm : global::System.Windows.Forms.Form
{
	/// <summary>
	/// These three fields are hidden from debugger variable windows; run-time behaviour is
	/// unchanged.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private global::Aspose.Email.Outlook.Pst.FolderInfo rootFolder;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private global::Aspose.Email.Outlook.Pst.PersonalStorage storage;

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
		// Managed components are released only on an explicit Dispose, never from a finalizer.
		bool disposeComponents = disposing && components != null;
		if (disposeComponents)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
