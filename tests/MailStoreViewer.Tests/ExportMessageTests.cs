/*
 * Drives ExportDialog directly over messages read back from stores that TestSupport writes, and
 * checks what each format tag writes beside the output path. It also checks how naming options,
 * empty subjects and repeated names shape file names, and that Cancel stops the worker.
 * PstSearchForm is opened on a store loaded through MainForm and driven by clicking Search, then
 * pumping messages until the result box appears and the buttons re-enable. MapiMessageViewer is
 * checked for the tab picked by message class and for the dialogs its save and export buttons
 * open. DialogAnswerer's Seen entries begin with the opened form's type name and a colon, which
 * several asserts split on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using Xunit;

/// <summary>
/// Chosen-message export (ExportDialog behind ExportForm2), the search window and the item viewer.
/// Hidden texts read as their ids, so expected names are built from those ids.
/// </summary>
public class ExportMessageTests
{
	/// <summary>
	/// Placed between the output path and every written name. Expected paths are built by plain
	/// concatenation, not Path.Combine, so files land beside the chosen path, not inside it: "out"
	/// gives ".../out" + Sep + name + extension.
	/// </summary>
	private const string Sep = "-606345366";

	/// <summary>
	/// Attachment element that TestSupport.Mail embeds in a mail; tests pair it with flags: 17
	/// wherever a message must carry notes.txt.
	/// </summary>
	private const string Attachment = "<Attachment FileName=\"notes.txt\">aGVsbG8=</Attachment>";

	/// <summary>
	/// Reopens the store from disk and reads one top-level folder's messages by display name, so
	/// folder must name a folder directly under the root.
	/// </summary>
	private static List<MapiMessage> Messages(string storePath, string folder)
	{
		return PersonalStorage.FromFile(storePath).RootFolder.GetSubFolder(folder).EnumerateMapiMessages().ToList();
	}

	/// <summary>
	/// ShowDialog returns only once the dialog has closed, so callers can read the written files
	/// right after. The fifth argument is fixed to "Inbox".
	/// </summary>
	private static DialogResult Export(List<MapiMessage> messages, string naming, string folder, string source, string tag)
	{
		using (ExportDialog dialog = new ExportDialog(messages, naming, folder, source, "Inbox", tag))
			return dialog.ShowDialog();
	}

	// ---- ExportDialog: one test per format tag ----

	[Theory]
	[InlineData("-606348834")] // PST
	[InlineData("-606350356")] // MSG
	[InlineData("-606349224")] // EML
	[InlineData("-606348894")] // HTML
	[InlineData("-606348881")] // MHTML
	[InlineData("-606348869")] // TXT
	[InlineData("-606348515")] // RTF
	[InlineData("-606348292")] // MBOX
	public void ExportDialogWritesEveryMessageInTheTaggedFormat(string tag)
	{
		// Budget carries an RTF body and the attachment; Holiday has another sender. The asserts
		// below expect each plain body to read "Body of " plus the subject.
		string store = TestSupport.WriteStore(TestSupport.Folder("Inbox",
			TestSupport.Mail("Budget", extra: "<BodyRtf>{\\rtf1 Budget}</BodyRtf>" + Attachment, flags: 17),
			TestSupport.Mail("Holiday", sender: "Carl", extra: "<BodyRtf>{\\rtf1 Holiday}</BodyRtf>")));
		string output = Path.Combine(TestSupport.NewDirectory(), "out");

		// This naming option gives the bare subject as the file name, as the first naming row
		// ("Q3- plan-draft") shows.
		Assert.Equal(DialogResult.OK, Export(Messages(store, "Inbox"), "-606345358", output, store, tag));

		// Expected path: output, Sep, name, extension id. The PST and MBOX cases use "mailbox" as
		// the name, since both messages go into one file.
		string Named(string name, string extension) => output + Sep + name + extension;
		// The loop runs once per subject even for the one-file formats, so their single file is
		// checked on both passes.
		foreach (string subject in new[] { "Budget", "Holiday" })
		{
			switch (tag)
			{
				case "-606348834":
					// The copied store holds an Inbox folder with both messages.
					Assert.Equal(2, PersonalStorage.FromFile(Named("mailbox", "-606342451")).RootFolder.GetSubFolder("Inbox").ContentCount);
					break;
				case "-606350356":
					// MsgReader reads the file on its own, apart from Aspose, so a matching
					// subject shows the written file opens as a message.
					using (MsgReader.Outlook.Storage.Message msg = new MsgReader.Outlook.Storage.Message(Named(subject, "-606342442")))
						Assert.Equal(subject, msg.Subject);
					break;
				case "-606349224":
				case "-606348881":
					// EML and MHTML share this branch because MimeKit loads both; only the
					// extension id differs, chosen by tag.
					MimeKit.MimeMessage mime = MimeKit.MimeMessage.Load(Named(subject, tag == "-606349224" ? "-606348923" : "-606348914"));
					// Falls back to HtmlBody when there is no plain-text part, so either body form
					// passes.
					Assert.Contains("Body of " + subject, mime.TextBody ?? mime.HtmlBody);
					break;
				case "-606348894":
					Assert.Contains("Body of " + subject, File.ReadAllText(Named(subject, "-606342724")));
					break;
				case "-606348869":
					// The TXT output must equal the body exactly, with no header lines around it.
					Assert.Equal("Body of " + subject, File.ReadAllText(Named(subject, "-606342746")));
					break;
				case "-606348515":
					// The RTF file is the stored BodyRtf verbatim, e.g. "{\rtf1 Budget}", and its
					// extension is the literal ".rtf".
					Assert.Equal("{\\rtf1 " + subject + "}", File.ReadAllText(Named(subject, ".rtf")));
					break;
				case "-606348292":
					Assert.Contains("Subject: " + subject, File.ReadAllText(Named("mailbox", "-606351304")));
					break;
			}
		}
	}

	[Fact]
	public void ExportDialogCancelStopsTheWorkerAndCloses()
	{
		string store = TestSupport.WriteStore(TestSupport.Folder("Inbox", TestSupport.Mail("Budget")));
		string output = Path.Combine(TestSupport.NewDirectory(), "out");
		// Three hundred references to one message give the worker enough to do that the Cancel
		// click, made as soon as the dialog is shown, lands before the run ends.
		using (ExportDialog dialog = new ExportDialog(Enumerable.Repeat(Messages(store, "Inbox")[0], 300).ToList(), "-606345358", output, store, null, "-606348869"))
		{
			dialog.Shown += (sender, e) => TestSupport.Click(dialog, "btnCancel");

			Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
			// ShowDialog can return before the worker thread has stopped, so the test pumps until
			// workerThread is dead before counting. Fewer than 300 files shows the run was cut
			// short.
			TestSupport.PumpUntil(() => !TestSupport.Get<System.Threading.Thread>(dialog, "workerThread").IsAlive);
			Assert.True(Directory.GetFiles(Path.GetDirectoryName(output)).Length < 300);
		}
	}

	// ---- Naming options: the file names ExportDialog gives ----

	[Theory]
	[InlineData("-606345358", "Q3- plan-draft")]
	[InlineData("-606345408", "Q3- plan-draft-606339139-606349201-606339196")]
	[InlineData("-606349151", "Q3- plan-draft-606339139-606349193-606339196")]
	[InlineData("-606349122", "-606339139-606349201-606349185Q3- plan-draft")]
	[InlineData("-606349153", "ann@example.com-606349242Q3- plan-draft-606339139-606349193-606339196")]
	[InlineData("-606349117", "ann@example.com-606349242Q3- plan-draft-606339139-606349201-606339196")]
	[InlineData("-606349273", "-606339139-606349193-606349185ann@example.com-606349242Q3- plan-draft")]
	[InlineData("-606349301", "-606339139-606349201-606349185ann@example.comQ3- plan-draft")]
	public void NamingOptionsBuildFileNamesAsFolderExportDoes(string option, string expected)
	{
		// The subject holds ':' and '/', which cannot appear in file names. Every expected name
		// shows both replaced by '-', giving "Q3- plan-draft".
		string store = TestSupport.WriteStore(TestSupport.Folder("Inbox", TestSupport.Mail("Q3: plan/draft")));
		string output = Path.Combine(TestSupport.NewDirectory(), "out");

		Export(Messages(store, "Inbox"), option, output, store, "-606348869");

		// On failure the assert message lists what was actually written.
		Assert.True(File.Exists(output + Sep + expected + "-606342746"), string.Join(", ", Directory.GetFiles(Path.GetDirectoryName(output))));
	}

	[Fact]
	public void EmptySubjectsTakeThePlaceholderAndASecondFileOfOneNameIsNumbered()
	{
		// Two mails with empty subjects, differing only in sender, so both map to the same file
		// name.
		string store = TestSupport.WriteStore(TestSupport.Folder("Inbox", TestSupport.Mail(""), TestSupport.Mail("", sender: "Carl")));
		string output = Path.Combine(TestSupport.NewDirectory(), "out");

		Export(Messages(store, "Inbox"), "-606345358", output, store, "-606348869");

		// An empty subject is named with the placeholder id, and its body file reads just "Body of
		// ". The second file of that name takes " (1)" before the extension.
		Assert.Equal("Body of ", File.ReadAllText(output + Sep + "-606351234-606342746"));
		Assert.True(File.Exists(output + Sep + "-606351234 (1)-606342746"));
	}

	// ---- Search window ----

	private static string ThreeMails()
	{
		// Bob receives Budget and Review, which the "bob" searches rely on. Only Budget has an
		// attachment. The three dates fall in May, June and July 2024, so each date row below
		// matches exactly one mail.
		return TestSupport.WriteStore(TestSupport.Folder("Inbox",
			TestSupport.Mail("Budget", sender: "Ann", to: "Bob", date: "2024-05-01T10:00:00", extra: Attachment, flags: 17),
			TestSupport.Mail("Holiday", sender: "Carl", to: "Dana", date: "2024-06-15T09:00:00"),
			TestSupport.Mail("Review", sender: "Eve", to: "Bob", date: "2024-07-20T16:00:00")));
	}

	private static string SearchStore()
	{
		// Reports sit at three depths (Inbox/Projects, Inbox/Projects/Archive and Sent) beside a
		// non-matching Budget in Inbox.
		return TestSupport.WriteStore(
			TestSupport.Folder("Inbox",
				TestSupport.Mail("Budget"),
				TestSupport.Folder("Projects",
					TestSupport.Mail("Report one", date: "2024-08-01T10:00:00"),
					TestSupport.Folder("Archive", TestSupport.Mail("Report two", date: "2024-08-02T10:00:00")))),
			TestSupport.Folder("Sent", TestSupport.Mail("Report sent", date: "2024-08-03T10:00:00")));
	}

	/// <summary>
	/// Loads the store through MainForm, so the search form receives the same tree and storage the
	/// main window holds. Show, not ShowDialog, keeps the test thread free to drive the form.
	/// </summary>
	private static PstSearchForm OpenSearch(string storePath)
	{
		MainForm main = TestSupport.OpenInMainWindow(storePath);
		PersonalStorage store = TestSupport.Get<PersonalStorage>(main, "personalStorage");
		PstSearchForm form = new PstSearchForm(TestSupport.Get<TreeView>(main, "folderTreeView"), store.RootFolder, storePath, store);
		form.Show();
		return form;
	}

	/// <summary>Clicks Search and waits for the result message; returns the listed subjects.</summary>
	private static string[] RunSearch(PstSearchForm form, DialogAnswerer answerer)
	{
		// Entries already seen are counted so the wait below needs a new message box, not one left
		// from an earlier run.
		int seen = answerer.Seen.Count;
		Button search = TestSupport.Get<Button>(form, "searchButton");
		TestSupport.Click(form, "searchButton");
		// Search stays disabled while the worker runs, so a second click cannot start another.
		Assert.False(search.Enabled);
		// A message box disables the form while it is open, so Search reads enabled only once the
		// run has ended and re-enabled it.
		TestSupport.PumpUntil(() => answerer.Seen.Count > seen && !TestSupport.Get<Button>(form, "stopButton").Enabled && search.Enabled);
		// Column 3 of each row is the subject; sorting removes any dependence on the order rows
		// were added.
		return TestSupport.Get<ListView>(form, "listView1").Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).OrderBy(s => s).ToArray();
	}

	/// <summary>
	/// Text criteria ignore case and match a part, as "EVE" and "budg" show. Older than 2024-06-01
	/// finds only Budget, newer than 2024-07-01 only Review, and the date 2024-06-15 only Holiday.
	/// The last row expects no hits.
	/// </summary>
	[Theory]
	[InlineData("radRecivierName", "texTo", "dana", "Holiday")]
	[InlineData("radSenderMatch", "texSender", "EVE", "Review")]
	[InlineData("radSubjectMatch", "texSubejct", "budg", "Budget")]
	[InlineData("radCreationTimeOlder", "creationTimeOlderPicker", "2024-06-01", "Budget")]
	[InlineData("radCreationTimeNewer", "creationTimeNewerPicker", "2024-07-01", "Review")]
	[InlineData("radCreationDateMatch", "creationDatePicker", "2024-06-15", "Holiday")]
	[InlineData("radHasAttachment", null, null, "Budget")]
	[InlineData("radSubjectMatch", "texSubejct", "no such subject", null)]
	public void SearchFindsTheMessagesMatchingEachCriterion(string radio, string input, string value, string expected)
	{
		using (PstSearchForm form = OpenSearch(ThreeMails()))
		using (DialogAnswerer answerer = new DialogAnswerer())
		{
			TestSupport.Get<RadioButton>(form, radio).Checked = true;
			// Get<object> returns the field whatever its type, so the type test decides whether
			// text or a date is set. radHasAttachment has no input.
			object control = input == null ? null : TestSupport.Get<object>(form, input);
			if (control is TextBox box)
				box.Text = value;
			else if (control is DateTimePicker picker)
				picker.Value = DateTime.Parse(value);

			string[] found = RunSearch(form, answerer);

			Assert.Equal(expected == null ? new string[0] : new[] { expected }, found);
			// On zero hits the last box is the no-results id; otherwise it is the count "1"
			// followed by the found-text id.
			Assert.Equal("MessageBoxForm: " + (expected == null ? "-606353846" : "1-606353803"), answerer.Seen.Last());
		}
	}

	[Fact]
	public void SearchScansTheTickedFolderAndItsDirectSubfoldersOnly()
	{
		using (PstSearchForm form = OpenSearch(SearchStore()))
		using (DialogAnswerer answerer = new DialogAnswerer())
		{
			TestSupport.Get<RadioButton>(form, "radSubjectMatch").Checked = true;
			TestSupport.Get<TextBox>(form, "texSubejct").Text = "report";
			// Every folder is ticked when the window opens; a ticked subfolder is listed once.
			Assert.Equal(new[] { "Report one", "Report sent", "Report two" }, RunSearch(form, answerer));

			// The root is cleared, Inbox ticked and Projects cleared. Report one in Projects is
			// still found, so Inbox's direct subfolder is scanned through Inbox's tick, while
			// Report sent, under the cleared Sent, is not.
			TreeNode root = TestSupport.Get<TreeView>(form, "treeView1").Nodes[0];
			root.Checked = false;
			TreeNode inbox = root.Nodes["Inbox"];
			inbox.Checked = true;
			inbox.Nodes["Projects"].Checked = false;

			Assert.Equal(new[] { "Report one" }, RunSearch(form, answerer));
		}
	}

	[Fact]
	public void TickedRowsExportThroughTheLicenceCheckAndSingleExportsRemindInDemo()
	{
		using (PstSearchForm form = OpenSearch(ThreeMails()))
		using (DialogAnswerer answerer = new DialogAnswerer(dialog =>
		{
			if (dialog is ExportForm2)
				TestSupport.Click(dialog, "exportButton");
			return false;
		}))
		{
			// No radio is set, yet "bob" in texTo lists Budget and Review, the two mails to Bob.
			TestSupport.Get<TextBox>(form, "texTo").Text = "bob";
			Assert.Equal(new[] { "Budget", "Review" }, RunSearch(form, answerer));

			// chShow ticks every listed row, which the Export button then takes.
			TestSupport.Get<CheckBox>(form, "chShow").Checked = true;
			Assert.All(TestSupport.Get<ListView>(form, "listView1").Items.Cast<ListViewItem>(), row => Assert.True(row.Checked));
			TestSupport.Click(form, "exportButton");
			TestSupport.Get<ListView>(form, "listView1").Items[0].Selected = true;
			foreach (string item in new[] { "toExtractMSGToolStripMenuItem", "toExtractEMLToolStripMenuItem", "toExtractRTFToolStripMenuItem", "toExtractHTMLToolStripMenuItem", "toExtractMHTMLToolStripMenuItem" })
				TestSupport.Click(form, item);

			// Skip(1) drops the search result box. What remains is ExportForm2, RegistrationForm
			// after its Export press, then one ProductDemoReminder for each of the five extract
			// menu items.
			string[] opened = answerer.Seen.Skip(1).Select(s => s.Split(':')[0]).ToArray();
			Assert.Equal(new[] { "ExportForm2", "RegistrationForm", "ProductDemoReminder", "ProductDemoReminder", "ProductDemoReminder", "ProductDemoReminder", "ProductDemoReminder" }, opened);
		}
	}

	[Fact]
	public void StopEndsARunningSearchAndResetClearsInputsRowsAndTicks()
	{
		using (PstSearchForm form = OpenSearch(ThreeMails()))
		using (DialogAnswerer answerer = new DialogAnswerer())
		{
			ListView list = TestSupport.Get<ListView>(form, "listView1");
			TestSupport.Get<TextBox>(form, "texTo").Text = "bob";
			// The worker waits for this thread to take its first update, so Stop comes before any row.
			TestSupport.Click(form, "searchButton");
			System.Threading.Thread.Sleep(300);
			// A stopped run still ends with the no-results box, leaves the list empty and
			// re-enables Search.
			TestSupport.Click(form, "stopButton");
			TestSupport.PumpUntil(() => !TestSupport.Get<System.Threading.Thread>(form, "searchThread").IsAlive);
			Assert.True(TestSupport.Get<Button>(form, "searchButton").Enabled);
			Assert.Equal(new[] { "MessageBoxForm: -606353846" }, answerer.Seen);
			Assert.Empty(list.Items);

			// A fresh run after the stop still finds the two mails to Bob.
			Assert.Equal(2, RunSearch(form, answerer).Length);
			TestSupport.Click(form, "resetButton");
			Assert.Equal(string.Empty, TestSupport.Get<TextBox>(form, "texTo").Text);
			Assert.Empty(list.Items);
			Assert.False(TestSupport.Get<TreeView>(form, "treeView1").Nodes[0].Nodes[0].Checked);
			// With no folder ticked after Reset, Search answers at once with another id and stays
			// enabled. Once text is entered, RunSearch still finds Search disabled, so a run
			// starts, and it lists nothing.
			TestSupport.Click(form, "searchButton");
			Assert.Equal("MessageBoxForm: -606353727", answerer.Seen.Last());
			Assert.True(TestSupport.Get<Button>(form, "searchButton").Enabled);
			TestSupport.Get<TextBox>(form, "texTo").Text = "bob";
			Assert.Empty(RunSearch(form, answerer));
		}
	}

	// ---- Item viewer ----

	private static T Shown<T>(T form) where T : Form
	{
		// Returns the same form so it can be made and shown inside one using.
		form.Show();
		return form;
	}

	/// <summary>
	/// Every item gets all the properties, so each tab finds its fields; only the folder and
	/// message class vary. The expected tabs are 0 for a note, 1 for an appointment, 2 for a
	/// contact, 3 for a task, 4 for a sticky note and 5 for an activity.
	/// </summary>
	[Theory]
	[InlineData("Inbox", "IPM.Note", 0, "fromLabel", "Ann")]
	[InlineData("-606339188Contacts", "IPM.Contact", 2, "fullNameLabel", "Smith")]
	[InlineData("-606339171Calendar", "IPM.Appointment", 1, "calendarLocationLabel", "Room 4")]
	[InlineData("-606339081", "IPM.StickyNote", 4, "subjectLabel", "Item")]
	[InlineData("-606342934", "IPM.Task", 3, "taskPercentLabel", "50")]
	[InlineData("-606339133", "IPM.Activity", 5, "journalDurationLabel", "30")]
	public void ViewerOpensEachItemTypeOnItsTabWithItsFields(string folder, string messageClass, int tab, string label, string shown)
	{
		string properties = TestSupport.Property("GivenName", "John") + TestSupport.Property("MiddleName", "Q") + TestSupport.Property("Surname", "Smith")
			+ TestSupport.Property("Location", "Room 4") + TestSupport.Property("StartDate", "2024-05-01T10:00:00") + TestSupport.Property("EndDate", "2024-05-01T11:00:00")
			+ TestSupport.Property("PercentComplete", "50") + TestSupport.Property("StartTime", "2024-05-01T10:00:00") + TestSupport.Property("EndTime", "2024-05-01T10:30:00")
			+ TestSupport.Property("Duration", "30");
		string store = TestSupport.WriteStore(TestSupport.Folder(folder, TestSupport.Mail("Item", extra: properties + Attachment, messageClass: messageClass, flags: 17)));

		using (MapiMessageViewer viewer = new MapiMessageViewer(Messages(store, folder)[0], folder, store))
		{
			Assert.Equal(tab, TestSupport.Get<TabControl>(viewer, "tabControl").SelectedIndex);
			Assert.Contains(shown, TestSupport.Get<Label>(viewer, label).Text);
			// Only the mail tab is checked for the attachment list.
			if (tab == 0)
				Assert.Equal("notes.txt", TestSupport.Get<ListView>(viewer, "attachmentsListView").Items[0].Text);
		}
	}

	[Fact]
	public void ViewerExportAndAttachmentSavingStopAtTheLicenceCheckInDemo()
	{
		string store = TestSupport.WriteStore(TestSupport.Folder("Inbox", TestSupport.Mail("Item", extra: Attachment, flags: 17)));
		using (MapiMessageViewer viewer = Shown(new MapiMessageViewer(Messages(store, "Inbox")[0], "Inbox", store)))
		using (DialogAnswerer answerer = new DialogAnswerer(dialog =>
		{
			if (dialog is ExportForm2)
				TestSupport.Click(dialog, "exportButton");
			return false;
		}))
		{
			// Export opens ExportForm2, whose Export press leads on to RegistrationForm; both save
			// buttons go straight to RegistrationForm.
			TestSupport.Click(viewer, "exportButton");
			TestSupport.Click(viewer, "saveAllAttachmentsButton");
			TestSupport.Click(viewer, "saveAttachmentMenuItem");

			Assert.Equal(new[] { "ExportForm2", "RegistrationForm", "RegistrationForm", "RegistrationForm" }, answerer.Seen.Select(s => s.Split(':')[0]).ToArray());
		}
	}
}
