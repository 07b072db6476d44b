public sealed partial class MainForm : global::System.Windows.Forms.Form
{
	/// <summary>
	/// Hidden from debugger variable windows only; reads and writes at run time are unaffected.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private global::Aspose.Email.Outlook.Pst.FolderInfo currentFolder;

	/// <summary>
	/// The Dispose below releases only components, not this storage, so closing the form does not
	/// close it.
	/// </summary>
	private global::Aspose.Email.Outlook.Pst.PersonalStorage personalStorage;

	private string storagePath;

	private global::Aspose.Email.Outlook.Pst.FolderInfo activeFolder;

	private int messageCount;

	private int processedCount;

	private string outputPath;

	private global::System.Threading.Thread loadThread;

	private global::System.Threading.Thread searchThread;

	private global::System.Threading.Thread exportThread;

	private global::System.Windows.Forms.MenuStrip mainMenuStrip;

	private global::System.Windows.Forms.ToolStripMenuItem fileMenuItem;

	private global::System.Windows.Forms.ToolStripMenuItem openMenuItem;

	private global::System.Windows.Forms.ToolStripMenuItem exitMenuItem;

	private global::System.Windows.Forms.ToolStripMenuItem helpMenuItem;

	private global::System.Windows.Forms.ToolStrip mainToolStrip;

	private global::System.Windows.Forms.ToolStripButton openToolButton;

	private global::System.Windows.Forms.ToolStripSeparator toolSeparator1;

	private global::System.Windows.Forms.ToolStripButton exportToolButton;

	private global::System.Windows.Forms.ToolStripSeparator toolSeparator2;

	private global::System.Windows.Forms.ToolStripButton aboutToolButton;

	private global::System.Windows.Forms.ToolStripSeparator toolSeparator3;

	private global::System.Windows.Forms.OpenFileDialog openFileDialog;

	private global::System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;

	private global::System.Windows.Forms.ToolStripSeparator toolSeparator4;

	private global::System.Windows.Forms.ToolStripSeparator toolSeparator5;

	private global::System.Windows.Forms.StatusStrip statusStrip;

	private global::System.Windows.Forms.ToolStripStatusLabel statusLabel;

	private global::System.Windows.Forms.ToolStripStatusLabel fileStatusLabel;

	private global::System.Windows.Forms.SplitContainer mainSplitContainer;

	private global::System.Windows.Forms.TreeView folderTreeView;

	private global::System.Windows.Forms.SplitContainer contentSplitContainer;

	private global::System.Windows.Forms.ImageList folderImageList;

	private global::System.Windows.Forms.ListView messageListView;

	private global::System.Windows.Forms.ImageList messageImageList;

	private global::System.Windows.Forms.ContextMenuStrip messageContextMenu;

	private global::System.Windows.Forms.ToolStripMenuItem messageMenuItem1;

	private global::System.Windows.Forms.ToolStripMenuItem messageMenuItem2;

	private global::System.Windows.Forms.ToolStripMenuItem messageMenuItem3;

	private global::System.Windows.Forms.ToolStripMenuItem messageMenuItem4;

	private global::System.Windows.Forms.ToolStripMenuItem messageMenuItem5;

	private global::System.Windows.Forms.ColumnHeader fromColumn;

	private global::System.Windows.Forms.ColumnHeader subjectColumn;

	private global::System.Windows.Forms.ColumnHeader sentColumn;

	private global::System.Windows.Forms.ColumnHeader receivedColumn;

	private global::System.Windows.Forms.ColumnHeader sizeColumn;

	private global::System.Windows.Forms.SaveFileDialog saveFileDialog;

	private global::System.Windows.Forms.ImageList attachmentImageList;

	private global::System.Windows.Forms.ContextMenuStrip folderContextMenu;

	private global::System.Windows.Forms.ToolStripMenuItem folderMenuItem;

	private global::System.Windows.Forms.ContextMenuStrip attachmentContextMenu;

	private global::System.Windows.Forms.ToolStripMenuItem saveAttachmentMenuItem;

	private global::System.Windows.Forms.ContextMenuStrip listContextMenu;

	private global::System.Windows.Forms.ToolStripMenuItem listMenuItem;

	private global::System.Windows.Forms.ToolStripButton searchToolButton;

	private global::System.Windows.Forms.ToolStripButton buyToolButton;

	private global::System.Windows.Forms.ToolStripButton exitToolButton;

	private global::System.Windows.Forms.ToolStripMenuItem toolsMenuItem;

	private global::System.Windows.Forms.ToolStripSeparator menuSeparator;

	private global::System.Windows.Forms.ToolStripMenuItem registerMenuItem;

	private global::System.Windows.Forms.ToolStripMenuItem aboutMenuItem;

	private global::System.Windows.Forms.ToolStripProgressBar progressBar;

	private global::System.Windows.Forms.ToolStripStatusLabel progressLabel;

	private global::System.Windows.Forms.CheckBox selectAllCheckBox;

	private global::System.Windows.Forms.ImageList toolImageList;

	private global::System.Windows.Forms.ToolStripMenuItem exportMenuItem;

	private global::System.Windows.Forms.SplitContainer previewSplitContainer;

	private global::System.Windows.Forms.Panel headerPanel;

	private global::System.Windows.Forms.Label fromCaptionLabel;

	private global::System.Windows.Forms.Label toCaptionLabel;

	private global::System.Windows.Forms.Label subjectCaptionLabel;

	private global::System.Windows.Forms.PictureBox attachmentPictureBox;

	private global::System.Windows.Forms.Label fromValueLabel;

	private global::System.Windows.Forms.Label toValueLabel;

	private global::System.Windows.Forms.Label subjectValueLabel;

	private global::System.Windows.Forms.Label dateLabel;

	private global::System.Windows.Forms.WebBrowser messageBrowser;

	private global::System.Windows.Forms.ListView attachmentListView;

	private global::System.Windows.Forms.ToolStripButton registerToolButton;

	private global::System.Windows.Forms.ToolStripSeparator toolSeparator6;

	private global::System.Windows.Forms.ToolStripSeparator buySeparator;

	private global::System.Windows.Forms.ToolStripSeparator registerSeparator;

	/// <summary>
	/// Trimming with this set strips digits, parentheses and spaces from that end of a string, e.g.
	/// "Inbox (12)" trimmed at the end becomes "Inbox".
	/// </summary>
	private char[] trimChars = new char[13] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '(', ')', ' ' };

	/// <summary>
	/// Six names looked up once per form instance; any code that picks one by position depends on
	/// this order.
	/// </summary>
	private string[] formatNames = new string[6]
	{
		StringLookup.Get(-606339395),
		StringLookup.Get(-606339447),
		StringLookup.Get(-606339436),
		StringLookup.Get(-606339357),
		StringLookup.Get(-606339342),
		StringLookup.Get(-606339386)
	};

	private int currentIndex = 0;

	/// <summary>
	/// Starts as an empty message rather than null, so reading it before any selection needs no
	/// null check.
	/// </summary>
	private global::Aspose.Email.Outlook.MapiMessage currentMessage = new global::Aspose.Email.Outlook.MapiMessage();

	/// <summary>
	/// Both lists start empty, never null.
	/// </summary>
	private global::System.Collections.Generic.List<global::Aspose.Email.Outlook.MapiMessage> messages = new global::System.Collections.Generic.List<global::Aspose.Email.Outlook.MapiMessage>();

	private global::System.Collections.Generic.List<global::Aspose.Email.Outlook.MapiAttachment> attachments = new global::System.Collections.Generic.List<global::Aspose.Email.Outlook.MapiAttachment>();

	/// <summary>
	/// Field initialisers run before the constructor body, so this object exists before
	/// InitializeComponent; if building it throws, the form is never created.
	/// </summary>
	private global::TreeksLicensingLibrary2.EasyIntegration.TLLInterface licensing = new global::TreeksLicensingLibrary2.EasyIntegration.TLLInterface(global::LicenseConfig.GetLicenseData(), StringLookup.Get(-606340955));

	private global::System.ComponentModel.IContainer components = null;

	public MainForm()
	{
		InitializeComponent();
		// If SetLicense throws, the constructor fails after InitializeComponent and the form is
		// never returned to the caller.
		global::Aspose.Email.License emailLicense = new global::Aspose.Email.License();
		emailLicense.SetLicense(StringLookup.Get(-606339368));
		// A missing license counts as demo. The object cast forces a plain reference null test
		// that ignores any overloaded == on the license type.
		bool isDemo = (object)licensing.MyLicense == null || licensing.MyLicense.IsDemo;
		if (isDemo)
		{
			// The register and buy buttons and their separators are shown or hidden together, so
			// no separator is left beside a hidden button.
			registerToolButton.Visible = true;
			buyToolButton.Visible = true;
			registerSeparator.Visible = true;
			buySeparator.Visible = true;
			Text = StringLookup.Get(-606339535);
		}
		else
		{
			registerToolButton.Visible = false;
			buyToolButton.Visible = false;
			registerSeparator.Visible = false;
			buySeparator.Visible = false;
			Text = StringLookup.Get(-606339560);
		}
	}
	protected override void Dispose(bool disposing)
	{
		// Components are disposed only on an explicit Dispose; from a finalizer they may already
		// have been finalised.
		bool disposeComponents = disposing && components != null;
		if (disposeComponents)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// MessageContext and MessageSearchContext both point at this type, so holders of the same
	/// instance share one Index and one Owner.
	/// </summary>
	private sealed class MessageLoopState
	{
		public int Index;

		public MainForm Owner;
	}

	private sealed class MessageContext
	{
		public global::Aspose.Email.Outlook.MapiMessage Message;

		public MessageLoopState State;
	}

	private sealed class MessageSearchContext
	{
		public global::Aspose.Email.Outlook.MapiMessage Message;

		public MessageLoopState State;
	}

	private sealed class AttachmentContext
	{
		public global::Aspose.Email.Outlook.MapiMessage Message;

		public AttachmentLoopState State;
	}

	private sealed class AttachmentLoopState
	{
		public int Index;

		public MainForm Owner;
	}

	private sealed class FolderLoopState
	{
		public int Index;

		public MainForm Owner;
	}

	private sealed class FolderContext
	{
		public global::Aspose.Email.Outlook.MapiMessage Message;

		public FolderLoopState State;
	}
}
