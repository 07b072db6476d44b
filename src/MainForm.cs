public sealed partial class MainForm : global::System.Windows.Forms.Form
{
	/// <summary>
	/// Always the same folder as activeFolder; both are set together in FolderTreeView_AfterSelect
	/// and stay null until a folder node is first selected.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private global::Aspose.Email.Outlook.Pst.FolderInfo currentFolder;

	/// <summary>
	/// Null until ImportForm returns OK; Export_Click and Search_Click test it before opening their
	/// dialogs, and LoadFolders reads its root folder on the loader thread.
	/// </summary>
	private global::Aspose.Email.Outlook.Pst.PersonalStorage personalStorage;

	/// <summary>
	/// The opened file's path as ImportForm read it, shown in the status bar and handed unchanged
	/// to the message viewer, the export options dialog and the search dialog.
	/// </summary>
	private string storagePath;

	/// <summary>
	/// The folder whose messages fill messageListView; OpenMessage_Click passes its display name to
	/// the viewer as the item type.
	/// </summary>
	private global::Aspose.Email.Outlook.Pst.FolderInfo activeFolder;

	private int messageCount;

	private int processedCount;

	private string outputPath;

	/// <summary>
	/// Holds the thread started by the latest Open; it runs LoadFolders once and ends.
	/// </summary>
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

	private global::System.Windows.Forms.ToolStripMenuItem openMessageMenuItem;

	private global::System.Windows.Forms.ToolStripMenuItem exportMessageMenuItem;

	private global::System.Windows.Forms.ToolStripMenuItem exportCheckedMessagesMenuItem;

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

	private char[] trimChars = new char[13] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '(', ')', ' ' };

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
	/// Starts as an empty message rather than null, and is replaced by the list's first selected
	/// message on each selection change.
	/// </summary>
	private global::Aspose.Email.Outlook.MapiMessage currentMessage = new global::Aspose.Email.Outlook.MapiMessage();

	/// <summary>
	/// Parallel to messageListView's rows: row i shows messages[i], which is how every handler
	/// turns a selected or checked row index into its message.
	/// </summary>
	private global::System.Collections.Generic.List<global::Aspose.Email.Outlook.MapiMessage> messages = new global::System.Collections.Generic.List<global::Aspose.Email.Outlook.MapiMessage>();

	/// <summary>
	/// Parallel to attachmentListView's rows for currentMessage, so a selected attachment row's
	/// index picks its MapiAttachment when saving.
	/// </summary>
	private global::System.Collections.Generic.List<global::Aspose.Email.Outlook.MapiAttachment> attachments = new global::System.Collections.Generic.List<global::Aspose.Email.Outlook.MapiAttachment>();

	/// <summary>
	/// Read for demo status in the constructor and again on each attachment save, so the register
	/// and buy buttons and the save gate follow the same test.
	/// </summary>
	private global::TreeksLicensingLibrary2.EasyIntegration.TLLInterface licensing = new global::TreeksLicensingLibrary2.EasyIntegration.TLLInterface(global::LicenseConfig.GetLicenseData(), StringLookup.Get(-606340955));

	private global::System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Sets the Aspose.Email licence before any Aspose call on this form, then shows the register
	/// and buy buttons with their separators only in demo mode and picks the title to match.
	/// </summary>
	public MainForm()
	{
		InitializeComponent();
		global::Aspose.Email.License emailLicense = new global::Aspose.Email.License();
		emailLicense.SetLicense(StringLookup.Get(-606339368));
		// A missing licence object counts as demo, the same test ExportOptionsForm and
		// SaveAttachmentMenuItem_Click use.
		bool isDemo = (object)licensing.MyLicense == null || licensing.MyLicense.IsDemo;
		if (isDemo)
		{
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
		bool disposeComponents = disposing && components != null;
		if (disposeComponents)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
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

	/// <summary>
	/// On OK the old tree, rows and message list are cleared before the new store's folders load,
	/// so no row can point into the previous store's messages list.
	/// </summary>
	private void Open_Click(object sender, global::System.EventArgs e)
	{
		ImportForm importForm = new ImportForm();
		bool imported = importForm.ShowDialog() == global::System.Windows.Forms.DialogResult.OK;
		if (imported)
		{
			personalStorage = importForm.Storage;
			storagePath = importForm.FilePath;
			fileStatusLabel.Text = storagePath;
			folderTreeView.Nodes.Clear();
			messageListView.Items.Clear();
			messages.Clear();
			progressLabel.Text = "Loading folders...";
			progressBar.Style = global::System.Windows.Forms.ProgressBarStyle.Marquee;
			// Folder walking runs off the UI thread; IsBackground lets the process end if the
			// window closes while it is still loading.
			loadThread = new global::System.Threading.Thread(LoadFolders);
			loadThread.IsBackground = true;
			loadThread.Start();
		}
	}

	/// <summary>
	/// Runs on loadThread: builds the whole folder tree off the UI thread, then hands it to the
	/// tree view through Invoke.
	/// </summary>
	private void LoadFolders()
	{
		// The whole tree is built here before anything is shown, so a large store keeps the
		// marquee running until every folder has been visited.
		global::System.Windows.Forms.TreeNode rootNode = CreateFolderNode(personalStorage.RootFolder);
		// Tree and status controls may only be touched on the UI thread, so the finished node is
		// added through Invoke, which blocks this thread until the delegate has run.
		Invoke(new global::System.Windows.Forms.MethodInvoker(delegate
		{
			folderTreeView.Nodes.Add(rootNode);
			// Only the root's first level is opened; deeper folders stay collapsed.
			rootNode.Expand();
			// Resetting the bar and showing Ready marks the end of loading; messages are read
			// later, one folder at a time, on selection.
			progressBar.Style = global::System.Windows.Forms.ProgressBarStyle.Blocks;
			progressLabel.Text = string.Empty;
			statusLabel.Text = "Ready";
		}));
	}

	/// <summary>
	/// Name is the display name and Tag the entry id; the text is the form PstSearchForm.AddNode
	/// writes, which ExportForm parses for the item count.
	/// </summary>
	private global::System.Windows.Forms.TreeNode CreateFolderNode(global::Aspose.Email.Outlook.Pst.FolderInfo folder)
	{
		// ContentCount is read once while the tree is built, so the count in the label is a
		// snapshot of the folder at load time.
		global::System.Windows.Forms.TreeNode node = new global::System.Windows.Forms.TreeNode(folder.DisplayName + StringLookup.afw(-606339139) + folder.ContentCount + StringLookup.afw(-606339196));
		node.Name = folder.DisplayName;
		// AfterSelect looks folders up by this entry id, not by Name, since two folders can share
		// a display name.
		node.Tag = folder.EntryIdString;
		// Recursion depth equals the folder nesting depth; every folder in the store is visited
		// once.
		foreach (global::Aspose.Email.Outlook.Pst.FolderInfo subFolder in folder.GetSubFolders())
		{
			node.Nodes.Add(CreateFolderNode(subFolder));
		}
		return node;
	}

	/// <summary>
	/// Depth-first, pre-order search from folder: checks the folder itself, then each subfolder's
	/// subtree in order, returning the first match or null when nothing matches. Every call walks
	/// the store again, so the cost grows with the number of folders visited before the match.
	/// </summary>
	private global::Aspose.Email.Outlook.Pst.FolderInfo FindFolder(global::Aspose.Email.Outlook.Pst.FolderInfo folder, string entryId)
	{
		if (folder.EntryIdString == entryId)
		{
			return folder;
		}
		foreach (global::Aspose.Email.Outlook.Pst.FolderInfo subFolder in folder.GetSubFolders())
		{
			global::Aspose.Email.Outlook.Pst.FolderInfo found = FindFolder(subFolder, entryId);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	/// <summary>
	/// Fills messageListView and messages together, so a row's index is its message's index.
	/// </summary>
	private void FolderTreeView_AfterSelect(object sender, global::System.Windows.Forms.TreeViewEventArgs e)
	{
		// The node's Tag holds the entry id written by CreateFolderNode, which FindFolder matches
		// against each folder from the root.
		activeFolder = FindFolder(personalStorage.RootFolder, (string)e.Node.Tag);
		currentFolder = activeFolder;
		messages.Clear();
		// BeginUpdate stops repainting while rows are added; EndUpdate repaints once at the end.
		messageListView.BeginUpdate();
		messageListView.Items.Clear();
		// Runs on the UI thread, and GetMessageSize reads each attachment's data, so every message
		// of the folder is loaded before the list reappears.
		foreach (global::Aspose.Email.Outlook.MapiMessage message in activeFolder.EnumerateMapiMessages())
		{
			messages.Add(message);
			global::System.Windows.Forms.ListViewItem item = new global::System.Windows.Forms.ListViewItem(message.SenderName);
			item.SubItems.Add(message.Subject);
			item.SubItems.Add(message.DeliveryTime.ToString());
			item.SubItems.Add(message.DeliveryTime.ToString());
			item.SubItems.Add(GetMessageSize(message));
			messageListView.Items.Add(item);
		}
		messageListView.EndUpdate();
		statusLabel.Text = messages.Count + " messages";
	}

	/// <summary>
	/// The message's size as the text of its body plus the bytes of its attachments, in KB.
	/// </summary>
	private string GetMessageSize(global::Aspose.Email.Outlook.MapiMessage message)
	{
		// Body.Length counts characters, not bytes, and a null body or attachment data counts as
		// zero. Division rounds up: a 1500-character body plus a 3000-byte attachment gives 4500,
		// and (4500 + 1023) / 1024 = 5 in integer division, so "5 KB"; an empty message gives "0
		// KB".
		long size = message.Body == null ? 0 : message.Body.Length;
		foreach (global::Aspose.Email.Outlook.MapiAttachment attachment in message.Attachments)
		{
			size += attachment.BinaryData == null ? 0 : attachment.BinaryData.Length;
		}
		return (size + 1023) / 1024 + " KB";
	}

	private void MessageListView_SelectedIndexChanged(object sender, global::System.EventArgs e)
	{
		bool hasSelection = messageListView.SelectedIndices.Count > 0;
		if (hasSelection)
		{
			// Only the first selected row is previewed; the event also fires when the selection
			// empties, which the Count check skips, leaving the last preview in place.
			currentMessage = messages[messageListView.SelectedIndices[0]];
			fromValueLabel.Text = currentMessage.SenderName;
			toValueLabel.Text = currentMessage.DisplayTo;
			subjectValueLabel.Text = currentMessage.Subject;
			dateLabel.Text = currentMessage.DeliveryTime.ToString();
			messageBrowser.DocumentText = MessageHtml.Sanitize(currentMessage.BodyHtml);
			// The attachment list and its rows are rebuilt together so their indexes stay aligned
			// for SaveAttachmentMenuItem_Click.
			attachments.Clear();
			attachmentListView.Items.Clear();
			foreach (global::Aspose.Email.Outlook.MapiAttachment attachment in currentMessage.Attachments)
			{
				attachments.Add(attachment);
				attachmentListView.Items.Add(attachment.FileName);
			}
		}
	}

	/// <summary>
	/// The folder's display name is the item type, so a folder named with a contact, calendar,
	/// note, task or journal marker opens the viewer's matching tab.
	/// </summary>
	private void OpenMessage_Click(object sender, global::System.EventArgs e)
	{
		bool hasSelection = messageListView.SelectedIndices.Count > 0;
		if (hasSelection)
		{
			MapiMessageViewer viewer = new MapiMessageViewer(messages[messageListView.SelectedIndices[0]], activeFolder.DisplayName, storagePath);
			// The viewer is modal, so the list cannot change selection while it is open.
			viewer.ShowDialog();
		}
	}

	private void ExportMessage_Click(object sender, global::System.EventArgs e)
	{
		bool hasSelection = messageListView.SelectedIndices.Count > 0;
		if (hasSelection)
		{
			// Only the first selected message is exported, through ExportForm2's single-message
			// constructor.
			ExportForm2 exportForm = new ExportForm2(messages[messageListView.SelectedIndices[0]]);
			exportForm.ShowDialog();
		}
	}

	private void ExportCheckedMessages_Click(object sender, global::System.EventArgs e)
	{
		global::System.Collections.Generic.List<global::Aspose.Email.Outlook.MapiMessage> checkedMessages = new global::System.Collections.Generic.List<global::Aspose.Email.Outlook.MapiMessage>();
		// Checked rows, not selected ones, decide what is exported; item.Index maps each row to
		// its message because both lists were filled in the same order.
		foreach (global::System.Windows.Forms.ListViewItem item in messageListView.CheckedItems)
		{
			checkedMessages.Add(messages[item.Index]);
		}
		bool hasChecked = checkedMessages.Count > 0;
		if (hasChecked)
		{
			ExportForm2 exportForm = new ExportForm2(checkedMessages);
			exportForm.ShowDialog();
		}
		else
		{
			global::System.Windows.Forms.MessageBox.Show("Tick the messages to export first.", "Export", global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Asterisk);
		}
	}

	private void SelectAllCheckBox_CheckedChanged(object sender, global::System.EventArgs e)
	{
		// Applies the box's current state to every row, overriding any ticks set by hand.
		foreach (global::System.Windows.Forms.ListViewItem item in messageListView.Items)
		{
			item.Checked = selectAllCheckBox.Checked;
		}
	}

	/// <summary>
	/// Saving an attachment needs a full licence, checked as the message viewer checks it; in demo
	/// only the registration form is shown.
	/// </summary>
	private void SaveAttachmentMenuItem_Click(object sender, global::System.EventArgs e)
	{
		bool isDemo = (object)licensing.MyLicense == null || licensing.MyLicense.IsDemo;
		if (isDemo)
		{
			RegistrationForm registrationForm = new RegistrationForm();
			registrationForm.ShowDialog();
		}
		else
		{
			// Demo status is checked before the selection, so a demo user sees the registration
			// form even with no attachment selected.
			bool hasSelection = attachmentListView.SelectedIndices.Count > 0;
			if (hasSelection)
			{
				global::Aspose.Email.Outlook.MapiAttachment attachment = attachments[attachmentListView.SelectedIndices[0]];
				// The attachment's own file name is offered as the default, and a cancelled dialog
				// writes nothing.
				saveFileDialog.FileName = attachment.FileName;
				bool isConfirmed = saveFileDialog.ShowDialog() == global::System.Windows.Forms.DialogResult.OK;
				if (isConfirmed)
				{
					attachment.Save(saveFileDialog.FileName);
				}
			}
		}
	}

	private void Export_Click(object sender, global::System.EventArgs e)
	{
		bool noStorage = personalStorage == null;
		if (noStorage)
		{
			global::System.Windows.Forms.MessageBox.Show("Open a mail store first.", "Export", global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Asterisk);
		}
		else
		{
			// The main tree is passed as is; ExportOptionsForm works on a clone of its first node,
			// so its ticks and expansion don't reach this window.
			ExportOptionsForm exportOptionsForm = new ExportOptionsForm(folderTreeView, personalStorage.RootFolder, storagePath, personalStorage);
			exportOptionsForm.ShowDialog();
		}
	}

	private void Search_Click(object sender, global::System.EventArgs e)
	{
		bool noStorage = personalStorage == null;
		if (noStorage)
		{
			global::System.Windows.Forms.MessageBox.Show("Open a mail store first.", "Search", global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Asterisk);
		}
		else
		{
			// The search dialog gets the same tree, root folder, path and store as the export
			// options dialog.
			PstSearchForm searchForm = new PstSearchForm(folderTreeView, personalStorage.RootFolder, storagePath, personalStorage);
			searchForm.ShowDialog();
		}
	}

	private void About_Click(object sender, global::System.EventArgs e)
	{
		AboutForm aboutForm = new AboutForm();
		aboutForm.ShowDialog();
	}

	private void Register_Click(object sender, global::System.EventArgs e)
	{
		RegistrationForm registrationForm = new RegistrationForm();
		registrationForm.ShowDialog();
	}

	private void Buy_Click(object sender, global::System.EventArgs e)
	{
		ProductDemoReminder reminder = new ProductDemoReminder();
		reminder.ShowDialog();
	}

	/// <summary>
	/// Only the Exit button and menu item ask; the window closes only when the answer is OK.
	/// </summary>
	private void Exit_Click(object sender, global::System.EventArgs e)
	{
		ConfirmationForm confirmationForm = new ConfirmationForm();
		// Anything but OK, including closing the confirmation with its close box, which gives
		// Cancel, keeps the main window open.
		bool confirmed = confirmationForm.ShowDialog() == global::System.Windows.Forms.DialogResult.OK;
		if (confirmed)
		{
			Close();
		}
	}
}
