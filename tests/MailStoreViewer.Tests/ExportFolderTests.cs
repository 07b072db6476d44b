using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Aspose.Email.Outlook.Pst;
using MimeKit;
using Xunit;

/// <summary>
/// Export folders: ExportOptionsForm's Export button runs ExportForm (every run from the screen is
/// a demo run); then the rules those exports rest on. Output lands beside the chosen directory,
/// its names joined with the hidden separator (NOTES.md).
/// </summary>
public class ExportFolderTests
{
	private const string Sep = "-606345366";

	private const string Pst = "-606348834", Msg = "-606349234", Eml = "-606349224", Mbox = "-606348767", Items = "-606348691";

	private const string Contacts = "-606348305", Calendars = "-606348531", AllFolders = "-606348844";

	/// <summary>
	/// Inbox holds 25 mails (over the demo cap) and a subfolder; Sent has two children; the
	/// contacts folder, holding two contacts of one name, and the calendar folder are named with
	/// their markers.
	/// </summary>
	private static string WriteStore()
	{
		List<string> inbox = Enumerable.Range(1, 25).Select(i => TestSupport.Mail("Mail " + i.ToString("00"))).ToList();
		inbox.Add(TestSupport.Folder("Projects", TestSupport.Mail("Plan")));
		return TestSupport.WriteStore(
			TestSupport.Folder("Inbox", inbox.ToArray()),
			TestSupport.Folder("Sent", TestSupport.Mail("Sent one"), TestSupport.Folder("Old", TestSupport.Mail("Old one")), TestSupport.Folder("Drafts", TestSupport.Mail("Draft one"))),
			TestSupport.Folder("People-606339188", Contact("john@one.example"), Contact("john@two.example")),
			TestSupport.Folder("Diary-606339171", TestSupport.Mail("Meeting", messageClass: "IPM.Appointment", extra: TestSupport.Property("StartDate", "2024-06-01T09:00:00") + TestSupport.Property("EndDate", "2024-06-01T10:00:00"))));
	}

	private static string Contact(string address)
	{
		return TestSupport.Mail("John", messageClass: "IPM.Contact", extra: TestSupport.Property("DisplayName", "John Smith") + TestSupport.Property("GivenName", "John") + TestSupport.Property("EmailAddress", address));
	}

	private static ExportOptionsForm OpenScreen(out string destination)
	{
		string path = WriteStore();
		MainForm main = TestSupport.OpenInMainWindow(path);
		PersonalStorage storage = TestSupport.Get<PersonalStorage>(main, "personalStorage");
		destination = Path.Combine(TestSupport.NewDirectory(), "out");
		return new ExportOptionsForm(TestSupport.Get<TreeView>(main, "folderTreeView"), storage.RootFolder, path, storage);
	}

	/// <summary>
	/// Chooses the entry, the folder mode and the destination, presses Export and waits for the
	/// export's worker to end; message boxes are closed, ExportForm is left to close itself.
	/// </summary>
	private static List<string> Press(ExportOptionsForm form, string entry, bool selected, string destination, bool split = false)
	{
		TestSupport.Get<ComboBox>(form, "formatComboBox").SelectedItem = entry;
		TestSupport.Get<RadioButton>(form, selected ? "selectedFoldersRadioButton" : "allFoldersRadioButton").Checked = true;
		TestSupport.Get<CheckBox>(form, "splitCheckBox").Checked = split;
		TestSupport.Get<TextBox>(form, "destinationTextBox").Text = destination;
		using (DialogAnswerer answerer = new DialogAnswerer(f => f is ExportForm))
		{
			TestSupport.Click(form, "exportButton");
			return answerer.Seen;
		}
	}

	private static List<string> RunExportForm(string path, string destination, string format, bool isDemo, bool split = false, decimal size = 1)
	{
		MainForm main = TestSupport.OpenInMainWindow(path);
		using (DialogAnswerer answerer = new DialogAnswerer(f => f is ExportForm))
		{
			new ExportForm(TestSupport.Get<PersonalStorage>(main, "personalStorage"), TestSupport.Get<TreeView>(main, "folderTreeView"), path, "-606345358", destination, AllFolders, format, split, size, "-606347625", isDemo).ShowDialog();
			return answerer.Seen;
		}
	}

	/// <summary>What was written under one output path: the rest of each name that begins with it.</summary>
	private static string[] Names(string prefix)
	{
		return Directory.GetFileSystemEntries(Path.GetDirectoryName(prefix)).Where(p => p.StartsWith(prefix)).Select(p => p.Substring(prefix.Length)).OrderBy(p => p, StringComparer.Ordinal).ToArray();
	}

	private static int CountMessages(FolderInfo folder)
	{
		return folder.ContentCount + folder.GetSubFolders().Sum(CountMessages);
	}

	[Fact]
	public void ExportButton_AllFoldersAsEml_WritesEachFolderBesideTheDestination()
	{
		ExportOptionsForm form = OpenScreen(out string destination);
		Directory.CreateDirectory(destination);

		Press(form, Eml, false, destination);

		string sent = destination + Sep + "mailbox" + Sep + "Sent" + Sep;
		Assert.Equal(new[] { "Drafts", "Drafts" + Sep + "Draft one-606348923", "Old", "Old" + Sep + "Old one-606348923", "Sent one-606348923" }, Names(sent));
		MimeMessage message = MimeMessage.Load(sent + "Old" + Sep + "Old one-606348923");
		Assert.Equal("Old one", message.Subject);
		Assert.Equal("ann@example.com", message.From.Mailboxes.Single().Address);
		Assert.Equal(20, Names(destination + Sep + "mailbox" + Sep + "Inbox" + Sep).Count(n => n.StartsWith("Mail ")));
	}

	[Fact]
	public void ExportButton_WithoutDestination_SaysSoAndStays()
	{
		ExportOptionsForm form = OpenScreen(out string destination);

		List<string> seen = Press(form, Eml, false, string.Empty);

		Assert.Equal(new[] { "MessageBoxForm: Please choose a destination folder." }, seen);
	}

	[Fact]
	public void ExportButton_ContactsAndCalendarsEntries_WriteOnlyTheirItems()
	{
		ExportOptionsForm form = OpenScreen(out string destination);
		string root = destination + Sep + "mailbox" + Sep;

		Press(form, Contacts, false, destination);
		Press(form, Calendars, false, destination);

		// The second contact of one name takes the numbered name (the hidden pattern: NOTES.md).
		string contact = root + "People-606339188" + Sep + "John Smith-606344683", appointment = root + "Diary-606339171" + Sep + "Meeting-606344647";
		string second = Path.Combine(Path.GetDirectoryName(destination), "-606350929");
		Assert.Equal(new[] { second, appointment, contact }, Directory.GetFiles(Path.GetDirectoryName(destination)).OrderBy(p => p, StringComparer.Ordinal));
		Assert.Contains("FN:John Smith", File.ReadAllLines(contact));
		Assert.Equal(new[] { "EMAIL;TYPE=INTERNET:john@one.example", "EMAIL;TYPE=INTERNET:john@two.example" }, new[] { contact, second }.Select(p => File.ReadAllLines(p).Single(l => l.StartsWith("EMAIL"))));
		Assert.Contains("SUMMARY:Meeting", File.ReadAllLines(appointment));
	}

	/// <summary>All folders as mbox takes every folder, ticked or not, each stopped at 20 in demo.</summary>
	[Fact]
	public void ExportButton_AllFoldersAsMbox_WritesEveryFolder()
	{
		ExportOptionsForm form = OpenScreen(out string destination);

		Press(form, Mbox, false, destination);

		string[] subjects = File.ReadAllLines(destination + Sep + "mailbox-606351304").Where(l => l.StartsWith("Subject: ")).ToArray();
		Assert.Equal(20, subjects.Count(l => l.StartsWith("Subject: Mail ")));
		Assert.Equal(new[] { "Subject: Draft one", "Subject: John", "Subject: John", "Subject: Meeting", "Subject: Old one", "Subject: Sent one" }, subjects.Where(l => !l.StartsWith("Subject: Mail ")).OrderBy(l => l, StringComparer.Ordinal));
	}

	[Fact]
	public void ExportButton_PstSplitInDemo_ShowsTheNoticeAndWritesNothing()
	{
		ExportOptionsForm form = OpenScreen(out string destination);

		List<string> seen = Press(form, Pst, false, destination, split: true);

		Assert.Contains("MessageBoxForm: -606351356", seen);
		Assert.Empty(Directory.GetFileSystemEntries(Path.GetDirectoryName(destination)));
	}

	/// <summary>
	/// Only folders below the root count, ticked from the tree's menu (the root's own tick is
	/// ignored). MSG takes them anywhere in the tree; the PST copy walks only the second top-level
	/// folder's children, so a ticked Inbox folder is not copied there.
	/// </summary>
	[Fact]
	public void SelectedFolders_TakeTheTickedNodesTheirFormatWalks()
	{
		ExportOptionsForm form = OpenScreen(out string destination);
		TreeView tree = TestSupport.Get<TreeView>(form, "folderTreeView");
		TestSupport.Click(form, "uncheckAllMenuItem");
		foreach (string name in new[] { "Projects", "Old" })
		{
			tree.SelectedNode = tree.Nodes.Find(name, true).Single();
			TestSupport.Click(form, "checkMenuItem");
		}
		string root = destination + Sep + "mailbox" + Sep;

		Press(form, Msg, true, destination);
		Assert.Equal(new[] { "Old", "Old" + Sep + "Old one-606342442", "Projects", "Projects" + Sep + "Plan-606342442" }, Names(root));

		Press(form, Pst, true, destination);
		string copy = Directory.GetFiles(Path.GetDirectoryName(destination), "out" + Sep + "mailbox-606351168*-606342451").Single();
		FolderInfo copied = PersonalStorage.FromFile(copy).RootFolder;
		Assert.Equal(new[] { "Old" }, copied.GetSubFolders().Select(f => f.DisplayName));
		Assert.Equal("Old one", copied.GetSubFolder("Old").GetContents().Single().Subject);
	}

	/// <summary>
	/// A demo run stops each folder at 20 items and skips that folder's subfolders; a licensed
	/// run, begun behind the check, writes them all.
	/// </summary>
	[Fact]
	public void DemoCap_StopsAFolderAt20_OnlyInDemo()
	{
		string path = WriteStore();
		string demo = Path.Combine(TestSupport.NewDirectory(), "out"), full = Path.Combine(TestSupport.NewDirectory(), "out");

		RunExportForm(path, demo, Items, true);
		RunExportForm(path, full, Items, false);

		string inbox = Sep + "mailbox" + Sep + "Inbox" + Sep;
		Assert.Equal(20, Names(demo + inbox).Count(n => n.StartsWith("Mail ")));
		Assert.DoesNotContain("Projects", Names(demo + inbox));
		Assert.Equal(25, Names(full + inbox).Count(n => n.StartsWith("Mail ")));
		Assert.Contains("Projects" + Sep + "Plan-606342442", Names(full + inbox));
	}

	/// <summary>
	/// Two folders of one name merge into one copied folder; the source store is left as it was.
	/// </summary>
	[Fact]
	public void AllFoldersPst_FoldersOfOneName_MergeInTheCopyOnly()
	{
		string path = TestSupport.WriteStore(TestSupport.Folder("Archive", TestSupport.Mail("Old one")), TestSupport.Folder("Archive", TestSupport.Mail("Old two")));
		string source = File.ReadAllText(path), destination = Path.Combine(TestSupport.NewDirectory(), "out");

		RunExportForm(path, destination, Pst, true);

		string copy = Directory.GetFiles(Path.GetDirectoryName(destination), "out" + Sep + "mailbox*-606342451").Single();
		FolderInfo archive = PersonalStorage.FromFile(copy).RootFolder.GetSubFolder("Archive");
		Assert.Equal(new[] { "Old one", "Old two" }, archive.GetContents().Select(m => m.Subject));
		Assert.Equal(source, File.ReadAllText(path));
	}

	/// <summary>A split or mbox conversion that fails says so instead of closing as done.</summary>
	[Fact]
	public void AllFolders_FailedSplitOrMboxConversion_IsShown()
	{
		string path = WriteStore();

		List<string> split = RunExportForm(path, Path.Combine(TestSupport.NewDirectory(), "out"), Pst, false, split: true, size: 0);
		List<string> mbox = RunExportForm(path, Path.Combine(TestSupport.NewDirectory(), "missing", "out"), Mbox, true);

		Assert.Contains(split, s => s.StartsWith("MessageBoxForm: The store could not be split: "));
		Assert.Contains(mbox, s => s.StartsWith("MessageBoxForm: The mbox file could not be written: "));
	}

	[Fact]
	public void PstSplit_BehindTheLicenceCheck_WritesPartsHoldingEveryMessage()
	{
		string path = WriteStore();
		string destination = Path.Combine(TestSupport.NewDirectory(), "out");

		RunExportForm(path, destination, Pst, false, split: true, size: 0.005m);

		string[] parts = Directory.GetFiles(Path.GetDirectoryName(destination), "out" + Sep + "mailbox_part*.pst");
		Assert.True(parts.Length > 1);
		Assert.Equal(CountMessages(PersonalStorage.FromFile(path).RootFolder), parts.Sum(p => CountMessages(PersonalStorage.FromFile(p).RootFolder)));
	}
}
