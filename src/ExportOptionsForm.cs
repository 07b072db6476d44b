public sealed partial class ExportOptionsForm : global::System.Windows.Forms.Form
{
	private global::Aspose.Email.Outlook.Pst.FolderInfo folder;

	/// <summary>
	/// The opened store's path, kept only to be handed to ExportForm unchanged.
	/// </summary>
	private string outputPath;

	/// <summary>
	/// The open store, passed through to ExportForm; this dialog does not read from it itself.
	/// </summary>
	private global::Aspose.Email.Outlook.Pst.PersonalStorage storage;

	private bool exportStarted = false;

	private bool cancelRequested = false;

	private global::System.Collections.Generic.List<string> selectedFolders = new global::System.Collections.Generic.List<string>();

	private global::System.Collections.Generic.List<global::Aspose.Email.Outlook.Pst.MessageInfo> selectedMessages = new global::System.Collections.Generic.List<global::Aspose.Email.Outlook.Pst.MessageInfo>();

	private char[] trimChars = new char[13] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '(', ')', ' ' };

	private global::System.Windows.Forms.ImageList folderImageList;

	private global::System.Windows.Forms.ToolStripMenuItem checkMenuItem;

	private global::System.Windows.Forms.ToolStripMenuItem uncheckMenuItem;

	private global::System.Windows.Forms.ToolStripMenuItem checkAllMenuItem;

	private global::System.Windows.Forms.ToolStripMenuItem uncheckAllMenuItem;

	private global::System.Windows.Forms.ToolStripMenuItem expandMenuItem;

	private global::System.Windows.Forms.ToolStripMenuItem collapseMenuItem;

	private global::System.Windows.Forms.ToolStripMenuItem refreshMenuItem;

	private global::System.Windows.Forms.ContextMenuStrip treeContextMenu;

	private global::System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;

	private global::System.Windows.Forms.ImageList formatImageList;

	private global::System.Windows.Forms.Panel optionsPanel;

	private global::System.Windows.Forms.RadioButton allFoldersRadioButton;

	private global::System.Windows.Forms.RadioButton selectedFoldersRadioButton;

	private global::System.Windows.Forms.SplitContainer splitContainer;

	private global::System.Windows.Forms.TreeView folderTreeView;

	private global::System.Windows.Forms.GroupBox splitGroupBox;

	private global::System.Windows.Forms.Panel splitPanel;

	private global::System.Windows.Forms.ComboBox splitUnitComboBox;

	private global::System.Windows.Forms.NumericUpDown splitSizeNumericUpDown;

	private global::System.Windows.Forms.Label splitLabel;

	private global::System.Windows.Forms.CheckBox splitCheckBox;

	private global::System.Windows.Forms.GroupBox formatGroupBox;

	private global::System.Windows.Forms.ComboBox formatComboBox;

	private global::System.Windows.Forms.GroupBox destinationGroupBox;

	private global::System.Windows.Forms.PictureBox browsePictureBox;

	private global::System.Windows.Forms.TextBox destinationTextBox;

	private global::System.Windows.Forms.GroupBox actionGroupBox;

	private global::System.Windows.Forms.Button exportButton;

	private global::System.Windows.Forms.Button cancelButton;

	private global::System.Windows.Forms.SaveFileDialog saveFileDialog;

	private global::System.Windows.Forms.ComboBox namingComboBox;

	private global::System.Windows.Forms.RadioButton separateFilesRadioButton;

	private global::System.Windows.Forms.RadioButton singleFileRadioButton;

	/// <summary>
	/// Checked once per export click to tell ExportForm whether to run in demo mode.
	/// </summary>
	private global::TreeksLicensingLibrary2.EasyIntegration.TLLInterface licensing = new global::TreeksLicensingLibrary2.EasyIntegration.TLLInterface(global::LicenseConfig.GetLicenseData(), StringLookup.Get(-606340955));

	private global::System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Works on a clone of the caller's first root node, so ticking and expanding here never
	/// changes the main window's tree; TreeNode.Clone copies each node's text, Name, Tag and child
	/// nodes.
	/// </summary>
	public ExportOptionsForm(global::System.Windows.Forms.TreeView sourceTree, global::Aspose.Email.Outlook.Pst.FolderInfo sourceFolder, string path, global::Aspose.Email.Outlook.Pst.PersonalStorage sourceStorage)
	{
		InitializeComponent();
		folder = sourceFolder;
		outputPath = path;
		storage = sourceStorage;
		folderTreeView.Nodes.Clear();
		// The source tree must already hold a node: Nodes[0] throws on an empty collection.
		folderTreeView.Nodes.Add((global::System.Windows.Forms.TreeNode)sourceTree.Nodes[0].Clone());
		folderTreeView.Nodes[0].ImageIndex = 0;
		folderTreeView.Nodes[0].SelectedImageIndex = 0;
		folderTreeView.Nodes[0].Expand();
		// ExpandAll opens every level so each folder is visible for ticking.
		folderTreeView.Nodes[0].ExpandAll();
		// Ticking the root ticks that node only; TreeView does not pass a check on to child nodes,
		// so subfolders start unticked unless Check all is used.
		folderTreeView.Nodes[0].Checked = true;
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

	private void BrowsePictureBox_Click(object sender, global::System.EventArgs e)
	{
		// A cancelled browse leaves any typed destination unchanged.
		bool folderChosen = folderBrowserDialog.ShowDialog() == global::System.Windows.Forms.DialogResult.OK;
		if (folderChosen)
		{
			destinationTextBox.Text = folderBrowserDialog.SelectedPath;
		}
	}

	private void ExportButton_Click(object sender, global::System.EventArgs e)
	{
		// Only an empty text box is refused; blank spaces or a path that does not exist are passed
		// on to ExportForm.
		bool noDestination = destinationTextBox.Text == string.Empty;
		if (noDestination)
		{
			global::System.Windows.Forms.MessageBox.Show("Please choose a destination folder.", "Export folders", global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Asterisk);
			return;
		}
		// The contacts and calendars entries of the format list choose ExportForm's mode; every
		// other entry is a format, exported from the ticked folders or from all of them.
		string mode;
		if (formatComboBox.Text == StringLookup.afw(-606348305))
		{
			mode = StringLookup.afw(-606348305);
		}
		else if (formatComboBox.Text == StringLookup.afw(-606348531))
		{
			mode = StringLookup.afw(-606348531);
		}
		else if (selectedFoldersRadioButton.Checked)
		{
			// The ticked folders reach ExportForm only through folderTreeView, which is passed
			// whole below.
			mode = StringLookup.afw(-606348371);
		}
		else
		{
			mode = StringLookup.afw(-606348844);
		}
		// A missing licence object counts as demo, the same test MainForm uses for its buttons.
		bool isDemo = (object)licensing.MyLicense == null || licensing.MyLicense.IsDemo;
		// ShowDialog blocks until the export window closes; this dialog stays open afterwards, so
		// another export can be started with the same choices.
		new global::ExportForm(storage, folderTreeView, outputPath, namingComboBox.Text, destinationTextBox.Text, mode, formatComboBox.Text, splitCheckBox.Checked, splitSizeNumericUpDown.Value, splitUnitComboBox.Text, isDemo).ShowDialog();
	}

	private void CancelButton_Click(object sender, global::System.EventArgs e)
	{
		// Closes without setting a DialogResult; MainForm does not check the result of this
		// dialog.
		Close();
	}

	private void CheckMenuItem_Click(object sender, global::System.EventArgs e)
	{
		// SelectedNode is null when no node is selected, and only that node changes, not its
		// subfolders.
		if (folderTreeView.SelectedNode != null)
		{
			folderTreeView.SelectedNode.Checked = true;
		}
	}

	private void UncheckMenuItem_Click(object sender, global::System.EventArgs e)
	{
		if (folderTreeView.SelectedNode != null)
		{
			folderTreeView.SelectedNode.Checked = false;
		}
	}

	private void CheckAllMenuItem_Click(object sender, global::System.EventArgs e)
	{
		// Walks the entire tree through SetCheckedAll, unlike the single-node items above.
		SetCheckedAll(folderTreeView.Nodes, true);
	}

	private void UncheckAllMenuItem_Click(object sender, global::System.EventArgs e)
	{
		SetCheckedAll(folderTreeView.Nodes, false);
	}

	private void ExpandMenuItem_Click(object sender, global::System.EventArgs e)
	{
		// Expand and collapse act on every level of the tree, not just the selected node.
		folderTreeView.ExpandAll();
	}

	private void CollapseMenuItem_Click(object sender, global::System.EventArgs e)
	{
		folderTreeView.CollapseAll();
	}

	/// <summary>
	/// Depth-first and pre-order: each node is set before its subtree, so a root with child Inbox
	/// holding Drafts is set root, Inbox, Drafts. Recursion depth equals the folder nesting depth.
	/// </summary>
	private void SetCheckedAll(global::System.Windows.Forms.TreeNodeCollection nodes, bool isChecked)
	{
		foreach (global::System.Windows.Forms.TreeNode node in nodes)
		{
			node.Checked = isChecked;
			SetCheckedAll(node.Nodes, isChecked);
		}
	}
}
