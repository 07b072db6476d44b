/*
 * Each test gets its own MainForm, shown in the constructor and disposed afterwards, and opens one
 * store file written once for the class. Opening the store fills the folder tree. Selecting a node
 * fills the message rows and the private messages list in step, and selecting a row fills the
 * header labels and attachment lists. Toolbar and menu items open forms that a DialogAnswerer
 * records and, through the callback passed to Click, can drive. OpenFolder indexes the top-level
 * folders: 0 Inbox, 1 the contacts folder, 2 Empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using Xunit;

/// <summary>
/// The main window as Program creates it, driven through its buttons, menus, tree and lists; the
/// dialogs it opens are answered by DialogAnswerer.
/// </summary>
public sealed class MainWindowTests : IDisposable
{
	/// <summary>
	/// Static, so the file is written once and shared by every test. Report carries two
	/// attachments. Inbox holds three mails and the Projects subfolder with one mail, and Empty
	/// holds nothing.
	/// </summary>
	private static readonly string Store = TestSupport.WriteStore(
		TestSupport.Folder("Inbox",
			TestSupport.Mail("Report", "Ann", extra: "<Attachment FileName=\"a.txt\">aGVsbG8=</Attachment><Attachment FileName=\"b.txt\">aGk=</Attachment>"),
			TestSupport.Mail("Lunch", "Carl"),
			TestSupport.Mail("Notes", "Dana"),
			TestSupport.Folder("Projects", TestSupport.Mail("Kickoff", "Eve"))),
		TestSupport.Folder("Contacts -606339188", TestSupport.Mail("John", messageClass: "IPM.Contact", extra: TestSupport.Property("GivenName", "John"))),
		TestSupport.Folder("Empty"));

	/// <summary>
	/// xUnit creates a new test-class instance per test, so no window state carries across tests.
	/// </summary>
	private readonly MainForm main = new MainForm();

	public MainWindowTests()
	{
		main.Show();
	}

	public void Dispose()
	{
		main.Dispose();
	}

	private TreeView Tree => TestSupport.Get<TreeView>(main, "folderTreeView");

	private ListView List => TestSupport.Get<ListView>(main, "messageListView");

	/// <summary>
	/// Status-strip entries are ToolStripItems, not Labels, so the field's type picks which Text is
	/// read.
	/// </summary>
	private string Text(string label) => TestSupport.Get<object>(main, label) is ToolStripItem item ? item.Text : TestSupport.Get<Label>(main, label).Text;

	private static IEnumerable<string> Subjects(IEnumerable<MapiMessage> messages) => messages.Select(m => m.Subject);

	/// <summary>Opens the store and selects the folder at the given top-level index.</summary>
	private void OpenFolder(int index)
	{
		TestSupport.Open(main, Store);
		Tree.SelectedNode = Tree.Nodes[0].Nodes[index];
	}

	/// <summary>Clicks each named item with one answerer that runs answer on each form; returns what opened.</summary>
	private List<string> Click(Func<Form, bool> answer, params string[] items)
	{
		// Declared outside the using so Seen can still be returned after the answerer is disposed.
		DialogAnswerer answerer;
		using (answerer = new DialogAnswerer(answer))
			foreach (string item in items)
				TestSupport.Click(main, item);
		return answerer.Seen;
	}

	private List<string> Import(string path)
	{
		return Click(form =>
		{
			if (form is ImportForm)
			{
				// ImportForm is filled and submitted from inside the callback. Both inputs used
				// here leave it visible, since each makes it raise a message box instead of
				// closing.
				TestSupport.Get<TextBox>(form, "fileTextBox").Text = path;
				TestSupport.Click(form, "importButton");
				Assert.True(form.Visible);
			}
			return false;
		}, "openToolButton");
	}

	private List<string> Submit(string key)
	{
		return Click(form =>
		{
			if (form is RegistrationForm)
			{
				TestSupport.Get<TextBox>(form, "keyTextBox").Text = key;
				TestSupport.Click(form, "submitButton");
			}
			return false;
		}, "registerToolButton");
	}

	[Fact]
	public void Start_ShowsDemoState()
	{
		Assert.True(TestSupport.Get<ToolStripButton>(main, "registerToolButton").Visible);
		Assert.True(TestSupport.Get<ToolStripButton>(main, "buyToolButton").Visible);
		Assert.Equal(StringLookup.Get(-606339535), main.Text);
	}

	[Fact]
	public void Open_FillsFolderTreeWithNameTagAndCount()
	{
		TestSupport.Open(main, Store);
		FolderInfo root = TestSupport.Get<PersonalStorage>(main, "personalStorage").RootFolder;
		Assert.Equal(Store, Text("fileStatusLabel"));
		Assert.Equal(root.EntryIdString, Tree.Nodes.Cast<TreeNode>().Single().Tag);
		// Node Name is the bare folder name, while Text adds decoration, so lookups by name stay
		// stable.
		Assert.Equal(new[] { "Inbox", "Contacts -606339188", "Empty" }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Name));
		TreeNode projects = Tree.Nodes[0].Nodes[0].Nodes[0];
		Assert.Equal("Projects", projects.Name);
		Assert.Equal(root.GetSubFolder("Inbox").GetSubFolder("Projects").EntryIdString, projects.Tag);
		// Node text is the name followed by the item count between two texts: Projects holds one
		// mail, so "1" appears.
		Assert.Equal("Projects" + StringLookup.afw(-606339139) + "1" + StringLookup.afw(-606339196), projects.Text);
	}

	[Fact]
	public void Import_WithEmptyPath_SaysSoAndStays()
	{
		// Seen[0] is ImportForm itself, and [1] the message box it raised.
		Assert.EndsWith("Choose an .ost or .pst file first.", Import("")[1]);
		Assert.Null(TestSupport.Get<PersonalStorage>(main, "personalStorage"));
	}

	[Fact]
	public void Import_UnreadableFile_IsToldInMessageBox()
	{
		string path = System.IO.Path.Combine(TestSupport.NewDirectory(), "broken.pst");
		System.IO.File.WriteAllText(path, "not a store");
		Assert.Contains("The file could not be opened", Import(path)[1]);
		Assert.Null(TestSupport.Get<PersonalStorage>(main, "personalStorage"));
	}

	[Fact]
	public void SelectingFolder_ListsItsMessages()
	{
		OpenFolder(0);
		Assert.True(List.CheckBoxes);
		string date = new DateTime(2024, 5, 1, 10, 0, 0).ToString();
		// Columns are sender, subject, two dates and size. Dates are compared through
		// DateTime.ToString, so the check holds under any culture.
		Assert.Equal(new[] { "Ann", "Report", date, date, "1 KB" }, List.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
		Assert.Equal(new[] { "Report", "Lunch", "Notes" }, List.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
		Assert.Equal("Inbox", TestSupport.Get<FolderInfo>(main, "activeFolder").DisplayName);
		Assert.Equal("3 messages", Text("statusLabel"));
	}

	[Fact]
	public void MessageRowsStayAlignedWithMessages()
	{
		OpenFolder(0);
		List<MapiMessage> messages = TestSupport.Get<List<MapiMessage>>(main, "messages");
		// The messages list captured before the switch is emptied, so the window refills the same
		// instance in place instead of replacing it.
		Tree.SelectedNode = Tree.Nodes[0].Nodes[2];
		Assert.Empty(messages);
		Assert.Empty(List.Items);
		Tree.SelectedNode = Tree.Nodes[0].Nodes[0].Nodes[0];
		Assert.Equal(new[] { "Kickoff" }, Subjects(messages));
		Assert.Equal(Subjects(messages), List.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
	}

	[Fact]
	public void SelectingMessage_ShowsHeaderAndAttachments()
	{
		OpenFolder(0);
		List.Items[0].Selected = true;
		// The current message is the very object held in the list, not a copy read again.
		Assert.Same(TestSupport.Get<List<MapiMessage>>(main, "messages")[0], TestSupport.Get<MapiMessage>(main, "currentMessage"));
		Assert.Equal(new[] { "Ann", "Bob", "Report", new DateTime(2024, 5, 1, 10, 0, 0).ToString() }, new[] { "fromValueLabel", "toValueLabel", "subjectValueLabel", "dateLabel" }.Select(Text));
		Assert.Equal(new[] { "a.txt", "b.txt" }, TestSupport.Get<ListView>(main, "attachmentListView").Items.Cast<ListViewItem>().Select(i => i.Text));
		Assert.Equal(new[] { "a.txt", "b.txt" }, TestSupport.Get<List<MapiAttachment>>(main, "attachments").Select(a => a.FileName));
	}

	[Fact]
	public void DoubleClickingMessage_OpensViewerOnFolderItemType()
	{
		OpenFolder(1);
		List.Items[0].Selected = true;
		int tab = -1;
		using (new DialogAnswerer(form =>
		{
			tab = TestSupport.Get<TabControl>(form, "tabControl").SelectedIndex;
			return false;
		}))
			TestSupport.Call(List, "OnDoubleClick", EventArgs.Empty);
		// The contacts folder opens the viewer on tab 2, the contact tab in the viewer tests.
		Assert.Equal(2, tab);
	}

	[Fact]
	public void SavingAttachment_InDemo_ShowsOnlyRegistration()
	{
		OpenFolder(0);
		List.Items[0].Selected = true;
		TestSupport.Get<ListView>(main, "attachmentListView").Items[0].Selected = true;
		// Only the registration form opens; no file dialog follows, so nothing is saved.
		Assert.Equal(new[] { "RegistrationForm: Register" }, Click(form => false, "saveAttachmentMenuItem"));
	}

	[Fact]
	public void MessageMenu_ExportsTickedOrSelectedMessages()
	{
		OpenFolder(0);
		// Select-all ticks every row; row 1 is then cleared and row 2 selected. The ticked export
		// receives Report and Notes, and the single export the selected Notes.
		TestSupport.Get<CheckBox>(main, "selectAllCheckBox").Checked = true;
		Assert.All(List.Items.Cast<ListViewItem>(), i => Assert.True(i.Checked));
		List.Items[1].Checked = false;
		List.Items[2].Selected = true;
		List<List<MapiMessage>> exported = new List<List<MapiMessage>>();
		Click(form =>
		{
			exported.Add(TestSupport.Get<List<MapiMessage>>(form, "messages"));
			return false;
		}, "exportCheckedMessagesMenuItem", "exportMessageMenuItem");
		Assert.Equal(new[] { "Report", "Notes" }, Subjects(exported[0]));
		Assert.Equal(new[] { "Notes" }, Subjects(exported[1]));
	}

	[Fact]
	public void ExportAndSearch_WithNoStore_SaySo()
	{
		List<string> seen = Click(form => false, "exportToolButton", "searchToolButton");
		// Without an open store, both buttons answer with the same message and open no form.
		Assert.Equal(2, seen.Count(s => s.EndsWith("Open a mail store first.")));
	}

	[Fact]
	public void ExportAndSearch_OpenTheirFormsOnTheStore()
	{
		TestSupport.Open(main, Store);
		List<string> roots = new List<string>();
		Click(form =>
		{
			roots.Add(form.GetType().Name + ": " + TestSupport.Get<TreeView>(form, form is PstSearchForm ? "treeView1" : "folderTreeView").Nodes[0].Name);
			return false;
		}, "exportToolButton", "searchToolButton");
		// Both forms build their trees from the store's root, named "mailbox".
		Assert.Equal(new[] { "ExportOptionsForm: mailbox", "PstSearchForm: mailbox" }, roots);
	}

	[Fact]
	public void AboutRegisterAndBuy_OpenTheirDialogs()
	{
		// The reminder is left to its own close button: were it not to close, Click would not return.
		List<string> seen = Click(form =>
		{
			if (form is ProductDemoReminder)
				TestSupport.Click(form, "closeButton");
			return form is ProductDemoReminder;
		}, "aboutToolButton", "registerMenuItem", "buyToolButton");
		Assert.Equal(new[] { "AboutForm: " + StringLookup.Get(-606340981), "RegistrationForm: Register", "ProductDemoReminder: Demo Version" }, seen);
	}

	[Fact]
	public void Register_WithEmptyKey_SaysSo()
	{
		// A key of only a space counts as empty.
		Assert.EndsWith("Enter your licence key.", Submit(" ")[1]);
	}

	[Fact]
	public void Register_WithKey_IsRefusedAsNotValid()
	{
		// A non-empty key is refused as not valid.
		Assert.EndsWith("The licence key is not valid.", Submit("ABCD-1234")[1]);
	}

	[Fact]
	public void Exit_ClosesOnlyOnOk()
	{
		// The answerer clicks whatever button currently names. Cancel leaves the window alive; OK
		// closes it, and disposal is awaited by pumping.
		string button = "cancelButton";
		Func<Form, bool> answer = form =>
		{
			TestSupport.Click(form, button);
			return true;
		};
		Click(answer, "exitToolButton");
		Assert.False(main.IsDisposed);
		button = "okButton";
		Click(answer, "exitMenuItem");
		TestSupport.PumpUntil(() => main.IsDisposed);
	}
}
