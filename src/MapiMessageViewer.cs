/*
 * Shows one Outlook item, loaded as a MapiMessage, in a fixed-size form. It fills the header
 * labels and one tab page according to an item-type string from the caller. The three-argument
 * constructor compares that string with lookup keys: matching branches convert the message with
 * ToMapiMessageItem into a contact, calendar, note, task or journal object, and any other value is
 * shown as mail. The two-argument constructor fills the mail labels and loads attachments with no
 * flag test. Attachments and list-view rows are filled together so a row index also indexes the
 * attachment, and the save handlers rely on that after a license check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Outlook;
using TreeksLicensingLibrary2.EasyIntegration;

public sealed class MapiMessageViewer : Form
{
	/// <summary>
	/// Collects each attachment file name followed by a lookup separator. It starts null, and
	/// concatenating null with a string yields just that string, so the first name needs no special
	/// case.
	/// </summary>
	private string attachmentNames;
	/// <summary>
	/// Passed unchanged to the export form together with the item type.
	/// </summary>
	private string sourcePath;
	/// <summary>
	/// The item being shown. The save-all button saves straight from its Attachments rather than
	/// from the attachments list.
	/// </summary>
	private MapiMessage message;

	/// <summary>
	/// Created with the form. Each save handler checks its MyLicense: a null license or a demo
	/// license opens the registration form instead of saving.
	/// </summary>
	private TLLInterface licenseInterface = new TLLInterface(LicenseConfig.ajy(), StringLookup.afw(-606340955));

	/// <summary>
	/// Parallel to attachmentsListView.Items. LoadAttachments adds one entry here for each row it
	/// adds, in the same order, so a selected row's index picks the matching attachment.
	/// </summary>
	private List<MapiAttachment> attachments = new List<MapiAttachment>();

	/// <summary>
	/// Read and written only through GetItemType and SetItemType. Both the constructor branches and
	/// the export form use its value.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string itemType;

	/// <summary>
	/// Holds one page per item kind plus an attachments page, with tabs on the left. The
	/// constructors choose which page is selected.
	/// </summary>
	private System.Windows.Forms.TabControl tabControl;
	private System.Windows.Forms.TabPage mailTabPage;
	private System.Windows.Forms.WebBrowser mailBrowser;
	private System.Windows.Forms.TabPage calendarTabPage;
	private System.Windows.Forms.Label calendarEndLabel;
	private System.Windows.Forms.Label calendarStartLabel;
	private System.Windows.Forms.Label calendarLocationLabel;
	private System.Windows.Forms.TabPage contactTabPage;
	private System.Windows.Forms.GroupBox emailGroupBox;
	private System.Windows.Forms.RichTextBox emailTextBox;
	private System.Windows.Forms.Label emailLabel;
	private System.Windows.Forms.GroupBox addressGroupBox;
	private System.Windows.Forms.Label otherAddressLabel;
	private System.Windows.Forms.Label homeAddressLabel;
	private System.Windows.Forms.Label workAddressLabel;
	private System.Windows.Forms.GroupBox phoneGroupBox;
	private System.Windows.Forms.Label mobilePhoneLabel;
	private System.Windows.Forms.Label primaryPhoneLabel;
	private System.Windows.Forms.Label homePhoneLabel;
	private System.Windows.Forms.Label businessPhoneLabel;
	private System.Windows.Forms.GroupBox nameGroupBox;
	private System.Windows.Forms.Label fullNameLabel;
	private System.Windows.Forms.Label nameInfoLabel;
	private System.Windows.Forms.TabPage taskTabPage;
	private System.Windows.Forms.Label taskPercentLabel;
	private System.Windows.Forms.Label taskSensitivityLabel;
	private System.Windows.Forms.Label taskStartLabel;
	private System.Windows.Forms.Label taskDueLabel;
	private System.Windows.Forms.Label taskStatusLabel;
	private System.Windows.Forms.TabPage noteTabPage;
	private System.Windows.Forms.WebBrowser noteBrowser;
	private System.Windows.Forms.TabPage journalTabPage;
	private System.Windows.Forms.Label journalDurationLabel;
	private System.Windows.Forms.Label journalTypeLabel;
	private System.Windows.Forms.Label journalEndLabel;
	private System.Windows.Forms.Label journalStartLabel;
	private System.Windows.Forms.Label journalInfoLabel;
	/// <summary>
	/// Fills the whole client area and is added to Controls last, so it sits behind every other
	/// control.
	/// </summary>
	private System.Windows.Forms.ListView backgroundListView;
	private System.Windows.Forms.TabPage attachmentsTabPage;
	/// <summary>
	/// Sixteen images with key names at indexes 0 to 15, loaded from the resource stream.
	/// LoadAttachments picks one per attachment from the file extension.
	/// </summary>
	private System.Windows.Forms.ImageList fileIconImageList;
	private System.Windows.Forms.ListView attachmentsListView;
	private System.Windows.Forms.ContextMenuStrip attachmentsContextMenu;
	private System.Windows.Forms.ToolStripMenuItem saveAttachmentMenuItem;
	/// <summary>
	/// Shared by both single-attachment save paths. Its Filter and FileName are reset from the
	/// chosen attachment on each use.
	/// </summary>
	private System.Windows.Forms.SaveFileDialog saveFileDialog;
	private System.Windows.Forms.Panel headerPanel;
	private System.Windows.Forms.Label detailsLabel;
	/// <summary>
	/// A plain Label styled blue like a link. Clicking it toggles between the attachments page and
	/// the mail page, and the contact branch hides it.
	/// </summary>
	private System.Windows.Forms.Label attachmentsLinkLabel;
	private System.Windows.Forms.Label subjectLabel;
	private System.Windows.Forms.Label dateLabel;
	private System.Windows.Forms.PictureBox iconPictureBox;
	private System.Windows.Forms.ToolStrip toolStrip;
	private System.Windows.Forms.ToolStripButton exportButton;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
	private System.Windows.Forms.ToolStripButton saveAllAttachmentsButton;
	private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
	/// <summary>
	/// Starts hidden over the top of the mail page. DetailsLabel_Click flips its visibility.
	/// </summary>
	private System.Windows.Forms.Panel recipientsPanel;
	private System.Windows.Forms.Label fromLabel;
	private System.Windows.Forms.Label bccLabel;
	private System.Windows.Forms.Label toLabel;
	private System.Windows.Forms.Label ccLabel;
	/// <summary>
	/// Owns the context menu and the image list, and is disposed in Dispose.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Call order matters here: InitializeComponent must run before any label is written, and the
	/// message and item type must be stored before the branches read them.
	/// </summary>
	public MapiMessageViewer(MapiMessage message, string itemType, string sourcePath)
	{
		this.InitializeComponent();
		this.message = message;
		this.sourcePath = sourcePath;
		this.SetItemType(itemType);
		// Only a null collection is skipped. An empty one leaves attachmentNames null.
		bool hasAttachments = this.message.Attachments != null;
		if (hasAttachments)
		{
			foreach (MapiAttachment attachment in this.message.Attachments)
			{
				this.attachmentNames = this.attachmentNames + attachment.FileName + StringLookup.afw(-606353169);
			}
		}
		// Contains also matches equal strings, so any type string that includes this key takes
		// this branch. Because this test runs first, it wins over every later branch.
		bool isContact = this.GetItemType().Equals(StringLookup.afw(-606339188)) || this.GetItemType().Contains(StringLookup.afw(-606339188));
		if (isContact)
		{
			// The cast expects ToMapiMessageItem to return a MapiContact. Any other item type
			// throws InvalidCastException and the form is not built.
			MapiContact contact = (MapiContact)this.message.ToMapiMessageItem();
			// The header labels are reused for contacts: the date label shows given, middle and
			// surname joined by one lookup separator, and the subject label shows the mobile
			// number.
			this.dateLabel.Text = contact.NameInfo.GivenName + StringLookup.afw(-606343050) + contact.NameInfo.MiddleName + StringLookup.afw(-606343050) + contact.NameInfo.Surname;
			this.subjectLabel.Text = contact.Telephones.MobileTelephoneNumber;
			this.fullNameLabel.Text = StringLookup.afw(-606353160) + contact.NameInfo.GivenName + StringLookup.afw(-606343050) + contact.NameInfo.MiddleName + StringLookup.afw(-606343050) + contact.NameInfo.Surname;
			this.primaryPhoneLabel.Text = StringLookup.afw(-606353207) + contact.Telephones.PrimaryTelephoneNumber;
			this.mobilePhoneLabel.Text = StringLookup.afw(-606353186) + contact.Telephones.MobileTelephoneNumber;
			this.homePhoneLabel.Text = StringLookup.afw(-606353356) + contact.Telephones.HomeTelephoneNumber;
			this.businessPhoneLabel.Text = StringLookup.afw(-606353406) + contact.Telephones.BusinessTelephoneNumber;
			this.homeAddressLabel.Text = StringLookup.afw(-606353388) + contact.PhysicalAddresses.HomeAddress.Address;
			this.workAddressLabel.Text = StringLookup.afw(-606353302) + contact.PhysicalAddresses.WorkAddress.Address;
			this.otherAddressLabel.Text = StringLookup.afw(-606353340) + contact.PhysicalAddresses.OtherAddress.Address;
			this.emailTextBox.Text = contact.ElectronicAddresses.DefaultEmailAddress.EmailAddress;
			this.tabControl.SelectedTab = this.contactTabPage;
			// Only the contact branch hides the attachment link and the details toggle. Every
			// other branch leaves them visible.
			this.attachmentsLinkLabel.Visible = false;
			this.detailsLabel.Visible = false;
		}
		else
		{
			// One key is tested by equality and containment, two more by containment only. The
			// first match in this chain decides the page.
			bool isCalendar = this.GetItemType().Equals(StringLookup.afw(-606339171)) || this.GetItemType().Contains(StringLookup.afw(-606339171)) || this.GetItemType().Contains(StringLookup.afw(-606339206)) || this.GetItemType().Contains(StringLookup.afw(-606339253));
			if (isCalendar)
			{
				MapiCalendar calendar = (MapiCalendar)this.message.ToMapiMessageItem();
				// Dates are formatted with the current culture's long date and long time patterns
				// and joined by the same separator. Every branch formats its dates this way.
				this.dateLabel.Text = calendar.StartDate.ToLongDateString() + StringLookup.afw(-606343050) + calendar.StartDate.ToLongTimeString();
				this.subjectLabel.Text = StringLookup.afw(-606341723) + calendar.Subject;
				this.calendarLocationLabel.Text = StringLookup.afw(-606353315) + calendar.Location;
				this.calendarStartLabel.Text = StringLookup.afw(-606352977) + calendar.StartDate.ToLongDateString() + StringLookup.afw(-606343050) + calendar.StartDate.ToLongTimeString();
				this.calendarEndLabel.Text = StringLookup.afw(-606353021) + calendar.EndDate.ToLongDateString() + StringLookup.afw(-606343050) + calendar.EndDate.ToLongTimeString();
				this.tabControl.SelectedTab = this.calendarTabPage;
			}
			else
			{
				// Unlike the contact and calendar tests, the note, task and journal keys match
				// only by exact, case-sensitive equality.
				bool isNote = this.GetItemType().Equals(StringLookup.afw(-606339081));
				if (isNote)
				{
					MapiNote note = (MapiNote)this.message.ToMapiMessageItem();
					this.dateLabel.Text = note.CreationDate.ToLongDateString() + StringLookup.afw(-606343050) + note.CreationDate.ToLongTimeString();
					this.subjectLabel.Text = StringLookup.afw(-606341723) + note.Subject;
					this.noteBrowser.DocumentText = MessageHtml.Sanitize(note.BodyHtml);
					this.tabControl.SelectedTab = this.noteTabPage;
				}
				else
				{
					bool isTask = this.GetItemType().Equals(StringLookup.afw(-606342934));
					if (isTask)
					{
						MapiTask task = (MapiTask)this.message.ToMapiMessageItem();
						this.dateLabel.Text = task.StartDate.ToLongDateString() + StringLookup.afw(-606343050) + task.StartDate.ToLongTimeString();
						this.subjectLabel.Text = StringLookup.afw(-606341723) + task.Subject;
						this.taskStartLabel.Text = StringLookup.afw(-606353003) + task.StartDate.ToLongDateString() + StringLookup.afw(-606343050) + task.StartDate.ToLongTimeString();
						this.taskStatusLabel.Text = StringLookup.afw(-606352926) + task.Status;
						this.taskDueLabel.Text = StringLookup.afw(-606352910) + task.DueDate.ToLongDateString() + StringLookup.afw(-606343050) + task.DueDate.ToLongTimeString();
						this.taskSensitivityLabel.Text = StringLookup.afw(-606352956) + task.Sensitivity.ToString();
						// The percent value sits between a prefix and a suffix lookup string. For
						// example, a task at 40 shows the prefix, then 40, then the suffix.
						this.taskPercentLabel.Text = StringLookup.afw(-606352938) + task.PercentComplete + StringLookup.afw(-606353100);
						this.tabControl.SelectedTab = this.taskTabPage;
					}
					else
					{
						bool isJournal = this.GetItemType().Equals(StringLookup.afw(-606339133));
						if (isJournal)
						{
							MapiJournal journal = (MapiJournal)this.message.ToMapiMessageItem();
							this.dateLabel.Text = journal.StartTime.ToLongDateString() + StringLookup.afw(-606343050) + journal.StartTime.ToLongTimeString();
							this.subjectLabel.Text = StringLookup.afw(-606341723) + journal.Subject;
							this.journalTypeLabel.Text = StringLookup.afw(-606353092) + journal.Type;
							this.journalStartLabel.Text = StringLookup.afw(-606353003) + journal.StartTime.ToLongDateString() + StringLookup.afw(-606343050) + journal.StartTime.ToLongTimeString();
							this.journalEndLabel.Text = StringLookup.afw(-606353136) + journal.EndTime.ToLongDateString() + StringLookup.afw(-606343050) + journal.EndTime.ToLongTimeString();
							// Duration is written as its number between a prefix and a suffix. A
							// value of 90 becomes prefix, 90, suffix.
							this.journalDurationLabel.Text = StringLookup.afw(-606353121) + journal.Duration + StringLookup.afw(-606353039);
							this.tabControl.SelectedTab = this.journalTabPage;
						}
						else
						{
							// Every type string not matched above is shown as mail.
							this.dateLabel.Text = this.message.DeliveryTime.ToLongDateString() + StringLookup.afw(-606343050) + this.message.DeliveryTime.ToLongTimeString();
							this.fromLabel.Text = StringLookup.afw(-606344924) + this.message.SenderName;
							this.toLabel.Text = StringLookup.afw(-606344910) + this.message.DisplayTo;
							this.ccLabel.Text = StringLookup.afw(-606344898) + this.message.DisplayCc;
							this.bccLabel.Text = StringLookup.afw(-606344950) + this.message.DisplayBcc;
							this.subjectLabel.Text = StringLookup.afw(-606341723) + this.message.Subject;
							this.mailBrowser.DocumentText = MessageHtml.Sanitize(this.message.BodyHtml);
							this.headerPanel.Visible = true;
							// LoadAttachments runs only when the message flags carry
							// MSGFLAG_HASATTACH, so without that flag the attachments page stays
							// empty. Clearing the list first keeps it aligned with the list view,
							// which is still empty at this point.
							bool hasAttachmentFlag = this.message.Flags.HasFlag(MapiMessageFlags.MSGFLAG_HASATTACH);
							if (hasAttachmentFlag)
							{
								this.attachments.Clear();
								this.LoadAttachments(this.message);
							}
							this.tabControl.SelectedTab = this.mailTabPage;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Mail-only constructor: stores a fixed lookup key as the item type and fills the mail header.
	/// No tab is selected, so SelectedIndex stays 0, which is the mail page because it was added to
	/// the tab control first.
	/// </summary>
	public MapiMessageViewer(MapiMessage message, string sourcePath)
	{
		this.InitializeComponent();
		this.message = message;
		this.sourcePath = sourcePath;
		this.SetItemType(StringLookup.afw(-606344220));
		bool hasAttachments = this.message.Attachments != null;
		if (hasAttachments)
		{
			foreach (MapiAttachment attachment in this.message.Attachments)
			{
				this.attachmentNames = this.attachmentNames + attachment.FileName + StringLookup.afw(-606353169);
			}
		}
		this.dateLabel.Text = this.message.DeliveryTime.ToLongDateString() + StringLookup.afw(-606343050) + this.message.DeliveryTime.ToLongTimeString();
		this.fromLabel.Text = StringLookup.afw(-606344924) + this.message.SenderName;
		this.toLabel.Text = StringLookup.afw(-606344910) + this.message.DisplayTo;
		this.ccLabel.Text = StringLookup.afw(-606344898) + this.message.DisplayCc;
		this.bccLabel.Text = StringLookup.afw(-606344950) + this.message.DisplayBcc;
		this.subjectLabel.Text = StringLookup.afw(-606341723) + this.message.Subject;
		this.mailBrowser.DocumentText = MessageHtml.Sanitize(this.message.BodyHtml);
		this.LoadAttachments(this.message);
	}

	/// <summary>
	/// Accessor pair over itemType. The three-argument constructor calls SetItemType before any
	/// branch reads GetItemType.
	/// </summary>
	public string GetItemType()
	{
		return this.itemType;
	}

	public void SetItemType(string value)
	{
		this.itemType = value;
	}

	/// <summary>
	/// For each attachment, adds it to attachments and then adds a list row, so both collections
	/// grow in step. The icon index comes from a chain of exact, case-sensitive comparisons of the
	/// extension from Path.GetExtension, which keeps the leading dot. Matches map to fixed indexes
	/// 0 to 14, and anything unmatched gets 15.
	/// </summary>
	private void LoadAttachments(MapiMessage message)
	{
		// Any exception in this block, including one from reading Count on a null Attachments,
		// ends loading silently. Rows already added stay in the list.
		try
		{
			bool hasAttachments = message.Attachments.Count > 0;
			if (hasAttachments)
			{
				foreach (MapiAttachment attachment in message.Attachments)
				{
					this.attachments.Add(attachment);
					ListViewItem item = new ListViewItem();
					string extension = Path.GetExtension(attachment.FileName);
					item.Text = attachment.FileName;
					if (extension == StringLookup.afw(-606343075))
					{
						item.ImageIndex = 0;
					}
					else
					{
						if (extension == StringLookup.afw(-606342746))
						{
							item.ImageIndex = 1;
						}
						else
						{
							if (extension == StringLookup.afw(-606342733))
							{
								item.ImageIndex = 2;
							}
							else
							{
								if (extension == StringLookup.afw(-606342724) || extension == StringLookup.afw(-606342776))
								{
									item.ImageIndex = 3;
								}
								else
								{
									if (extension == StringLookup.afw(-606342763) || extension == StringLookup.afw(-606342754) || extension == StringLookup.afw(-606342677) || extension == StringLookup.afw(-606342665) || extension == StringLookup.afw(-606342720) || extension == StringLookup.afw(-606342708) || extension == StringLookup.afw(-606342695) || extension == StringLookup.afw(-606342878))
									{
										item.ImageIndex = 4;
									}
									else
									{
										if (extension == StringLookup.afw(-606342865) || extension == StringLookup.afw(-606342856) || extension == StringLookup.afw(-606342907) || extension == StringLookup.afw(-606342898))
										{
											item.ImageIndex = 5;
										}
										else
										{
											if (extension == StringLookup.afw(-606342885) || extension == StringLookup.afw(-606342809) || extension == StringLookup.afw(-606342800) || extension == StringLookup.afw(-606342787) || extension == StringLookup.afw(-606342842) || extension == StringLookup.afw(-606342829) || extension == StringLookup.afw(-606342885))
											{
												item.ImageIndex = 6;
											}
											else
											{
												if (extension == StringLookup.afw(-606342819) || extension == StringLookup.afw(-606342490))
												{
													item.ImageIndex = 7;
												}
												else
												{
													if (extension == StringLookup.afw(-606342478) || extension == StringLookup.afw(-606342465))
													{
														item.ImageIndex = 8;
													}
													else
													{
														if (extension == StringLookup.afw(-606342517) || extension == StringLookup.afw(-606342508) || extension == StringLookup.afw(-606342432) || extension == StringLookup.afw(-606342419))
														{
															item.ImageIndex = 9;
														}
														else
														{
															// This test alone is a prefix match, so every
															// extension that starts with this key takes index
															// 10.
															if (extension.StartsWith(StringLookup.afw(-606342409)))
															{
																item.ImageIndex = 10;
															}
															else
															{
																if (extension == StringLookup.afw(-606342464) || extension == StringLookup.afw(-606342451) || extension == StringLookup.afw(-606342442) || extension == StringLookup.afw(-606342621))
																{
																	item.ImageIndex = 11;
																}
																else
																{
																	if (extension == StringLookup.afw(-606342612))
																	{
																		item.ImageIndex = 12;
																	}
																	else
																	{
																		if (extension == StringLookup.afw(-606342599) || extension == StringLookup.afw(-606342654) || extension == StringLookup.afw(-606342644))
																		{
																			item.ImageIndex = 13;
																		}
																		else
																		{
																			if (extension == StringLookup.afw(-606342631))
																			{
																				item.ImageIndex = 14;
																			}
																			else
																			{
																				// Default icon for any extension that no test above
																				// matched.
																				item.ImageIndex = 15;
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
					// The row is added after its attachment went into attachments, so row i
					// corresponds to attachments[i].
					this.attachmentsListView.Items.Add(item);
				}
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Shows or hides the recipients panel on each click.
	/// </summary>
	private void DetailsLabel_Click(object sender, EventArgs e)
	{
		bool isHidden = !this.recipientsPanel.Visible;
		if (isHidden)
		{
			this.recipientsPanel.Visible = true;
		}
		else
		{
			this.recipientsPanel.Visible = false;
		}
	}

	/// <summary>
	/// Switches between the attachments page and the mail page, even for non-mail items. From any
	/// other page, the first click goes to attachments.
	/// </summary>
	private void AttachmentsLabel_Click(object sender, EventArgs e)
	{
		bool isShowingAttachments = this.tabControl.SelectedTab == this.attachmentsTabPage;
		if (isShowingAttachments)
		{
			this.tabControl.SelectedTab = this.mailTabPage;
		}
		else
		{
			this.tabControl.SelectedTab = this.attachmentsTabPage;
		}
	}

	/// <summary>
	/// Double-clicking a row saves that attachment through the save dialog once the license check
	/// passes. With no rows, a message is shown instead.
	/// </summary>
	private void AttachmentsListView_MouseDoubleClick(object sender, MouseEventArgs e)
	{
		// A null license and a demo license are treated alike: both open the registration dialog
		// modally, and nothing is saved.
		bool isUnlicensed = this.licenseInterface.MyLicense == null || this.licenseInterface.MyLicense.IsDemo;
		if (isUnlicensed)
		{
			RegistrationForm registrationForm = new RegistrationForm();
			registrationForm.ShowDialog();
		}
		else
		{
			bool hasItems = this.attachmentsListView.Items.Count > 0;
			if (hasItems)
			{
				// The selected row's index in Items picks the attachment from the parallel list.
				MapiAttachment attachment = this.attachments[this.attachmentsListView.Items.IndexOf(this.attachmentsListView.SelectedItems[0])];
				// The filter is the extension, a lookup separator, then the extension again, so
				// the dialog offers only that one extension. The file name starts as the
				// attachment's bare name.
				this.saveFileDialog.Filter = Path.GetExtension(attachment.FileName) + StringLookup.afw(-606344554) + Path.GetExtension(attachment.FileName);
				this.saveFileDialog.FileName = Path.GetFileName(attachment.FileName);
				bool isConfirmed = this.saveFileDialog.ShowDialog() == DialogResult.OK;
				if (isConfirmed)
				{
					// Writes only when the user confirms with OK. Cancel writes nothing.
					attachment.Save(this.saveFileDialog.FileName);
				}
			}
			else
			{
				MessageBox.Show(StringLookup.afw(-606353027), StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
	}

	/// <summary>
	/// Same save flow as the double-click handler, reached from the context menu. It shows a
	/// separate message when rows exist but none is selected.
	/// </summary>
	private void SaveAttachmentMenuItem_Click(object sender, EventArgs e)
	{
		bool isUnlicensed = this.licenseInterface.MyLicense == null || this.licenseInterface.MyLicense.IsDemo;
		if (isUnlicensed)
		{
			RegistrationForm registrationForm = new RegistrationForm();
			registrationForm.ShowDialog();
		}
		else
		{
			bool hasItems = this.attachmentsListView.Items.Count > 0;
			if (hasItems)
			{
				bool hasSelection = this.attachmentsListView.SelectedItems.Count > 0;
				if (hasSelection)
				{
					MapiAttachment attachment = this.attachments[this.attachmentsListView.Items.IndexOf(this.attachmentsListView.SelectedItems[0])];
					this.saveFileDialog.Filter = Path.GetExtension(attachment.FileName) + StringLookup.afw(-606344554) + Path.GetExtension(attachment.FileName);
					this.saveFileDialog.FileName = Path.GetFileName(attachment.FileName);
					bool isConfirmed = this.saveFileDialog.ShowDialog() == DialogResult.OK;
					if (isConfirmed)
					{
						attachment.Save(this.saveFileDialog.FileName);
					}
				}
				else
				{
					MessageBox.Show(StringLookup.afw(-606353027), StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			else
			{
				MessageBox.Show(StringLookup.afw(-606352730), StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
	}

	/// <summary>
	/// Wraps the single message in a one-item list and opens the export dialog modally with the
	/// source path and item type. No license check happens here.
	/// </summary>
	private void ExportButton_Click(object sender, EventArgs e)
	{
		List<MapiMessage> messages = new List<MapiMessage>();
		messages.Add(this.message);
		ExportForm2 exportForm = new ExportForm2(messages, this.sourcePath, this.GetItemType());
		exportForm.ShowDialog();
	}

	/// <summary>
	/// Saves every attachment of the message under the folder the user picks. Because &amp;&amp;
	/// short-circuits, the folder dialog is shown first and Count is read only after OK.
	/// </summary>
	private void SaveAllAttachmentsButton_Click(object sender, EventArgs e)
	{
		bool isUnlicensed = this.licenseInterface.MyLicense == null || this.licenseInterface.MyLicense.IsDemo;
		if (isUnlicensed)
		{
			RegistrationForm registrationForm = new RegistrationForm();
			registrationForm.ShowDialog();
		}
		else
		{
			try
			{
				bool shouldSave = this.folderBrowserDialog.ShowDialog() == DialogResult.OK && this.message.Attachments.Count > 0;
				if (shouldSave)
				{
					// The created folder is the selected path plus one lookup string. Each file
					// path is the selected path plus another lookup string plus the bare file
					// name, so files land in the new folder only if that second string continues
					// the same path.
					Directory.CreateDirectory(this.folderBrowserDialog.SelectedPath + StringLookup.afw(-606352670));
					foreach (MapiAttachment attachment in this.message.Attachments)
					{
						// Path.GetFileName drops any directory part stored in the attachment's
						// file name.
						attachment.Save(this.folderBrowserDialog.SelectedPath + StringLookup.afw(-606352647) + Path.GetFileName(attachment.FileName));
					}
					// The success message appears only after every save has returned. A failure on
					// any file jumps to the catch, and files written before it stay on disk.
					MessageBox.Show(StringLookup.afw(-606352689), StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("The attachments could not be saved: " + ex.Message, StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}

	/// <summary>
	/// Disposes the designer container, which owns the context menu and image list, then lets the
	/// base form dispose its controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		bool shouldDispose = disposing && this.components != null;
		if (shouldDispose)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates every control, sets layout and image indexes, and wires the click, double-click and
	/// menu handlers. Layout is suspended throughout and resumed at the end so sizes settle once.
	/// Equal minimum and maximum sizes, with maximize and minimize turned off, fix the form at 922
	/// by 573.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapiMessageViewer));
		this.tabControl = new System.Windows.Forms.TabControl();
		this.mailTabPage = new System.Windows.Forms.TabPage();
		this.recipientsPanel = new System.Windows.Forms.Panel();
		this.fromLabel = new System.Windows.Forms.Label();
		this.bccLabel = new System.Windows.Forms.Label();
		this.toLabel = new System.Windows.Forms.Label();
		this.ccLabel = new System.Windows.Forms.Label();
		this.mailBrowser = new System.Windows.Forms.WebBrowser();
		this.calendarTabPage = new System.Windows.Forms.TabPage();
		this.calendarEndLabel = new System.Windows.Forms.Label();
		this.calendarStartLabel = new System.Windows.Forms.Label();
		this.calendarLocationLabel = new System.Windows.Forms.Label();
		this.contactTabPage = new System.Windows.Forms.TabPage();
		this.emailGroupBox = new System.Windows.Forms.GroupBox();
		this.emailTextBox = new System.Windows.Forms.RichTextBox();
		this.emailLabel = new System.Windows.Forms.Label();
		this.addressGroupBox = new System.Windows.Forms.GroupBox();
		this.otherAddressLabel = new System.Windows.Forms.Label();
		this.homeAddressLabel = new System.Windows.Forms.Label();
		this.workAddressLabel = new System.Windows.Forms.Label();
		this.phoneGroupBox = new System.Windows.Forms.GroupBox();
		this.mobilePhoneLabel = new System.Windows.Forms.Label();
		this.primaryPhoneLabel = new System.Windows.Forms.Label();
		this.homePhoneLabel = new System.Windows.Forms.Label();
		this.businessPhoneLabel = new System.Windows.Forms.Label();
		this.nameGroupBox = new System.Windows.Forms.GroupBox();
		this.fullNameLabel = new System.Windows.Forms.Label();
		this.nameInfoLabel = new System.Windows.Forms.Label();
		this.taskTabPage = new System.Windows.Forms.TabPage();
		this.taskPercentLabel = new System.Windows.Forms.Label();
		this.taskSensitivityLabel = new System.Windows.Forms.Label();
		this.taskStartLabel = new System.Windows.Forms.Label();
		this.taskDueLabel = new System.Windows.Forms.Label();
		this.taskStatusLabel = new System.Windows.Forms.Label();
		this.noteTabPage = new System.Windows.Forms.TabPage();
		this.noteBrowser = new System.Windows.Forms.WebBrowser();
		this.journalTabPage = new System.Windows.Forms.TabPage();
		this.journalDurationLabel = new System.Windows.Forms.Label();
		this.journalTypeLabel = new System.Windows.Forms.Label();
		this.journalEndLabel = new System.Windows.Forms.Label();
		this.journalStartLabel = new System.Windows.Forms.Label();
		this.journalInfoLabel = new System.Windows.Forms.Label();
		this.attachmentsTabPage = new System.Windows.Forms.TabPage();
		this.attachmentsListView = new System.Windows.Forms.ListView();
		this.attachmentsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.saveAttachmentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.fileIconImageList = new System.Windows.Forms.ImageList(this.components);
		this.backgroundListView = new System.Windows.Forms.ListView();
		this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
		this.headerPanel = new System.Windows.Forms.Panel();
		this.detailsLabel = new System.Windows.Forms.Label();
		this.attachmentsLinkLabel = new System.Windows.Forms.Label();
		this.subjectLabel = new System.Windows.Forms.Label();
		this.dateLabel = new System.Windows.Forms.Label();
		this.iconPictureBox = new System.Windows.Forms.PictureBox();
		this.toolStrip = new System.Windows.Forms.ToolStrip();
		this.exportButton = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
		this.saveAllAttachmentsButton = new System.Windows.Forms.ToolStripButton();
		this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
		this.tabControl.SuspendLayout();
		this.mailTabPage.SuspendLayout();
		this.recipientsPanel.SuspendLayout();
		this.calendarTabPage.SuspendLayout();
		this.contactTabPage.SuspendLayout();
		this.emailGroupBox.SuspendLayout();
		this.addressGroupBox.SuspendLayout();
		this.phoneGroupBox.SuspendLayout();
		this.nameGroupBox.SuspendLayout();
		this.taskTabPage.SuspendLayout();
		this.noteTabPage.SuspendLayout();
		this.journalTabPage.SuspendLayout();
		this.attachmentsTabPage.SuspendLayout();
		this.attachmentsContextMenu.SuspendLayout();
		this.headerPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
		this.toolStrip.SuspendLayout();
		base.SuspendLayout();
		this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Left;
		this.tabControl.Controls.Add(this.mailTabPage);
		this.tabControl.Controls.Add(this.calendarTabPage);
		this.tabControl.Controls.Add(this.contactTabPage);
		this.tabControl.Controls.Add(this.taskTabPage);
		this.tabControl.Controls.Add(this.noteTabPage);
		this.tabControl.Controls.Add(this.journalTabPage);
		this.tabControl.Controls.Add(this.attachmentsTabPage);
		this.tabControl.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.tabControl.Font = new System.Drawing.Font(StringLookup.afw(-606340826), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.tabControl.HotTrack = true;
		this.tabControl.Location = new System.Drawing.Point(0, 143);
		this.tabControl.Multiline = true;
		this.tabControl.Name = StringLookup.afw(-606352784);
		this.tabControl.SelectedIndex = 0;
		this.tabControl.ShowToolTips = true;
		this.tabControl.Size = new System.Drawing.Size(906, 391);
		this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
		this.tabControl.TabIndex = 11;
		this.mailTabPage.Controls.Add(this.recipientsPanel);
		this.mailTabPage.Controls.Add(this.mailBrowser);
		this.mailTabPage.ImageIndex = 2;
		this.mailTabPage.Location = new System.Drawing.Point(24, 4);
		this.mailTabPage.Name = StringLookup.afw(-606352828);
		this.mailTabPage.Padding = new System.Windows.Forms.Padding(3);
		this.mailTabPage.Size = new System.Drawing.Size(878, 383);
		this.mailTabPage.TabIndex = 0;
		this.mailTabPage.Text = StringLookup.afw(-606352828);
		this.mailTabPage.UseVisualStyleBackColor = true;
		this.recipientsPanel.BackColor = System.Drawing.Color.WhiteSmoke;
		this.recipientsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.recipientsPanel.Controls.Add(this.fromLabel);
		this.recipientsPanel.Controls.Add(this.bccLabel);
		this.recipientsPanel.Controls.Add(this.toLabel);
		this.recipientsPanel.Controls.Add(this.ccLabel);
		this.recipientsPanel.Location = new System.Drawing.Point(81, 6);
		this.recipientsPanel.Name = StringLookup.afw(-606352816);
		this.recipientsPanel.Size = new System.Drawing.Size(572, 90);
		this.recipientsPanel.TabIndex = 6;
		this.recipientsPanel.Visible = false;
		this.fromLabel.AutoSize = true;
		this.fromLabel.Location = new System.Drawing.Point(7, 5);
		this.fromLabel.Name = StringLookup.afw(-606346255);
		this.fromLabel.Size = new System.Drawing.Size(55, 15);
		this.fromLabel.TabIndex = 1;
		this.fromLabel.Text = StringLookup.afw(-606346303);
		this.bccLabel.AutoSize = true;
		this.bccLabel.Location = new System.Drawing.Point(7, 67);
		this.bccLabel.Name = StringLookup.afw(-606346469);
		this.bccLabel.Size = new System.Drawing.Size(36, 15);
		this.bccLabel.TabIndex = 1;
		this.bccLabel.Text = StringLookup.afw(-606344950);
		this.toLabel.AutoSize = true;
		this.toLabel.Location = new System.Drawing.Point(7, 24);
		this.toLabel.Name = StringLookup.afw(-606346290);
		this.toLabel.Size = new System.Drawing.Size(32, 15);
		this.toLabel.TabIndex = 1;
		this.toLabel.Text = StringLookup.afw(-606344910);
		this.ccLabel.AutoSize = true;
		this.ccLabel.Location = new System.Drawing.Point(7, 45);
		this.ccLabel.Name = StringLookup.afw(-606346276);
		this.ccLabel.Size = new System.Drawing.Size(30, 15);
		this.ccLabel.TabIndex = 1;
		this.ccLabel.Text = StringLookup.afw(-606344898);
		this.mailBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
		this.mailBrowser.Location = new System.Drawing.Point(3, 3);
		this.mailBrowser.MinimumSize = new System.Drawing.Size(20, 20);
		this.mailBrowser.Name = StringLookup.afw(-606345937);
		this.mailBrowser.Size = new System.Drawing.Size(872, 377);
		this.mailBrowser.TabIndex = 0;
		this.calendarTabPage.BackColor = System.Drawing.Color.WhiteSmoke;
		this.calendarTabPage.Controls.Add(this.calendarEndLabel);
		this.calendarTabPage.Controls.Add(this.calendarStartLabel);
		this.calendarTabPage.Controls.Add(this.calendarLocationLabel);
		this.calendarTabPage.ImageIndex = 4;
		this.calendarTabPage.Location = new System.Drawing.Point(24, 4);
		this.calendarTabPage.Name = StringLookup.afw(-606339171);
		this.calendarTabPage.Padding = new System.Windows.Forms.Padding(3);
		this.calendarTabPage.Size = new System.Drawing.Size(878, 383);
		this.calendarTabPage.TabIndex = 1;
		this.calendarTabPage.Text = StringLookup.afw(-606339171);
		this.calendarEndLabel.AutoSize = true;
		this.calendarEndLabel.Location = new System.Drawing.Point(44, 113);
		this.calendarEndLabel.Name = StringLookup.afw(-606352480);
		this.calendarEndLabel.Size = new System.Drawing.Size(76, 15);
		this.calendarEndLabel.TabIndex = 1;
		this.calendarEndLabel.Text = StringLookup.afw(-606353021);
		this.calendarStartLabel.AutoSize = true;
		this.calendarStartLabel.Location = new System.Drawing.Point(42, 87);
		this.calendarStartLabel.Name = StringLookup.afw(-606352459);
		this.calendarStartLabel.Size = new System.Drawing.Size(88, 15);
		this.calendarStartLabel.TabIndex = 1;
		this.calendarStartLabel.Text = StringLookup.afw(-606352977);
		this.calendarLocationLabel.AutoSize = true;
		this.calendarLocationLabel.Location = new System.Drawing.Point(42, 59);
		this.calendarLocationLabel.Name = StringLookup.afw(-606352504);
		this.calendarLocationLabel.Size = new System.Drawing.Size(78, 15);
		this.calendarLocationLabel.TabIndex = 1;
		this.calendarLocationLabel.Text = StringLookup.afw(-606352484);
		this.contactTabPage.BackColor = System.Drawing.Color.WhiteSmoke;
		this.contactTabPage.Controls.Add(this.emailGroupBox);
		this.contactTabPage.Controls.Add(this.addressGroupBox);
		this.contactTabPage.Controls.Add(this.phoneGroupBox);
		this.contactTabPage.Controls.Add(this.nameGroupBox);
		this.contactTabPage.ImageIndex = 6;
		this.contactTabPage.Location = new System.Drawing.Point(24, 4);
		this.contactTabPage.Name = StringLookup.afw(-606339188);
		this.contactTabPage.Padding = new System.Windows.Forms.Padding(3);
		this.contactTabPage.Size = new System.Drawing.Size(878, 383);
		this.contactTabPage.TabIndex = 2;
		this.contactTabPage.Text = StringLookup.afw(-606339188);
		this.emailGroupBox.Controls.Add(this.emailTextBox);
		this.emailGroupBox.Controls.Add(this.emailLabel);
		this.emailGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
		this.emailGroupBox.Location = new System.Drawing.Point(3, 335);
		this.emailGroupBox.Name = StringLookup.afw(-606352399);
		this.emailGroupBox.Size = new System.Drawing.Size(872, 107);
		this.emailGroupBox.TabIndex = 5;
		this.emailGroupBox.TabStop = false;
		this.emailGroupBox.Text = StringLookup.afw(-606352443);
		this.emailTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.emailTextBox.Location = new System.Drawing.Point(3, 62);
		this.emailTextBox.Name = StringLookup.afw(-606352429);
		this.emailTextBox.Size = new System.Drawing.Size(866, 42);
		this.emailTextBox.TabIndex = 6;
		this.emailTextBox.Text = StringLookup.afw(-606352418);
		this.emailLabel.AutoSize = true;
		this.emailLabel.Location = new System.Drawing.Point(8, 32);
		this.emailLabel.Name = StringLookup.afw(-606352587);
		this.emailLabel.Size = new System.Drawing.Size(67, 15);
		this.emailLabel.TabIndex = 5;
		this.emailLabel.Text = StringLookup.afw(-606352633);
		this.addressGroupBox.Controls.Add(this.otherAddressLabel);
		this.addressGroupBox.Controls.Add(this.homeAddressLabel);
		this.addressGroupBox.Controls.Add(this.workAddressLabel);
		this.addressGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
		this.addressGroupBox.Location = new System.Drawing.Point(3, 224);
		this.addressGroupBox.Name = StringLookup.afw(-606352615);
		this.addressGroupBox.Size = new System.Drawing.Size(872, 111);
		this.addressGroupBox.TabIndex = 4;
		this.addressGroupBox.TabStop = false;
		this.addressGroupBox.Text = StringLookup.afw(-606352536);
		this.otherAddressLabel.AutoSize = true;
		this.otherAddressLabel.Location = new System.Drawing.Point(24, 82);
		this.otherAddressLabel.Name = StringLookup.afw(-606352514);
		this.otherAddressLabel.Size = new System.Drawing.Size(122, 15);
		this.otherAddressLabel.TabIndex = 2;
		this.otherAddressLabel.Text = StringLookup.afw(-606352559);
		this.homeAddressLabel.AutoSize = true;
		this.homeAddressLabel.Location = new System.Drawing.Point(23, 28);
		this.homeAddressLabel.Name = StringLookup.afw(-606352215);
		this.homeAddressLabel.Size = new System.Drawing.Size(117, 15);
		this.homeAddressLabel.TabIndex = 4;
		this.homeAddressLabel.Text = StringLookup.afw(-606352194);
		this.workAddressLabel.AutoSize = true;
		this.workAddressLabel.Location = new System.Drawing.Point(23, 55);
		this.workAddressLabel.Name = StringLookup.afw(-606352233);
		this.workAddressLabel.Size = new System.Drawing.Size(138, 15);
		this.workAddressLabel.TabIndex = 3;
		this.workAddressLabel.Text = StringLookup.afw(-606353302);
		this.phoneGroupBox.Controls.Add(this.mobilePhoneLabel);
		this.phoneGroupBox.Controls.Add(this.primaryPhoneLabel);
		this.phoneGroupBox.Controls.Add(this.homePhoneLabel);
		this.phoneGroupBox.Controls.Add(this.businessPhoneLabel);
		this.phoneGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
		this.phoneGroupBox.Location = new System.Drawing.Point(3, 90);
		this.phoneGroupBox.Name = StringLookup.afw(-606352144);
		this.phoneGroupBox.Size = new System.Drawing.Size(872, 134);
		this.phoneGroupBox.TabIndex = 3;
		this.phoneGroupBox.TabStop = false;
		this.phoneGroupBox.Text = StringLookup.afw(-606352189);
		this.mobilePhoneLabel.AutoSize = true;
		this.mobilePhoneLabel.Location = new System.Drawing.Point(24, 55);
		this.mobilePhoneLabel.Name = StringLookup.afw(-606352167);
		this.mobilePhoneLabel.Size = new System.Drawing.Size(111, 15);
		this.mobilePhoneLabel.TabIndex = 1;
		this.mobilePhoneLabel.Text = StringLookup.afw(-606352338);
		this.primaryPhoneLabel.AutoSize = true;
		this.primaryPhoneLabel.Location = new System.Drawing.Point(24, 29);
		this.primaryPhoneLabel.Name = StringLookup.afw(-606352377);
		this.primaryPhoneLabel.Size = new System.Drawing.Size(119, 15);
		this.primaryPhoneLabel.TabIndex = 1;
		this.primaryPhoneLabel.Text = StringLookup.afw(-606352353);
		this.homePhoneLabel.AutoSize = true;
		this.homePhoneLabel.Location = new System.Drawing.Point(26, 81);
		this.homePhoneLabel.Name = StringLookup.afw(-606352265);
		this.homePhoneLabel.Size = new System.Drawing.Size(56, 15);
		this.homePhoneLabel.TabIndex = 1;
		this.homePhoneLabel.Text = StringLookup.afw(-606352313);
		this.businessPhoneLabel.AutoSize = true;
		this.businessPhoneLabel.Location = new System.Drawing.Point(26, 106);
		this.businessPhoneLabel.Name = StringLookup.afw(-606352300);
		this.businessPhoneLabel.Size = new System.Drawing.Size(80, 15);
		this.businessPhoneLabel.TabIndex = 1;
		this.businessPhoneLabel.Text = StringLookup.afw(-606351960);
		this.nameGroupBox.Controls.Add(this.fullNameLabel);
		this.nameGroupBox.Controls.Add(this.nameInfoLabel);
		this.nameGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
		this.nameGroupBox.Location = new System.Drawing.Point(3, 3);
		this.nameGroupBox.Name = StringLookup.afw(-606351939);
		this.nameGroupBox.Size = new System.Drawing.Size(872, 87);
		this.nameGroupBox.TabIndex = 2;
		this.nameGroupBox.TabStop = false;
		this.nameGroupBox.Text = StringLookup.afw(-606351988);
		this.fullNameLabel.AutoSize = true;
		this.fullNameLabel.Location = new System.Drawing.Point(26, 28);
		this.fullNameLabel.Name = StringLookup.afw(-606351899);
		this.fullNameLabel.Size = new System.Drawing.Size(54, 15);
		this.fullNameLabel.TabIndex = 2;
		this.fullNameLabel.Text = StringLookup.afw(-606351883);
		this.nameInfoLabel.AutoSize = true;
		this.nameInfoLabel.Location = new System.Drawing.Point(26, 54);
		this.nameInfoLabel.Name = StringLookup.afw(-606351934);
		this.nameInfoLabel.Size = new System.Drawing.Size(86, 15);
		this.nameInfoLabel.TabIndex = 3;
		this.nameInfoLabel.Text = StringLookup.afw(-606351911);
		this.taskTabPage.BackColor = System.Drawing.Color.WhiteSmoke;
		this.taskTabPage.Controls.Add(this.taskPercentLabel);
		this.taskTabPage.Controls.Add(this.taskSensitivityLabel);
		this.taskTabPage.Controls.Add(this.taskStartLabel);
		this.taskTabPage.Controls.Add(this.taskDueLabel);
		this.taskTabPage.Controls.Add(this.taskStatusLabel);
		this.taskTabPage.ImageIndex = 8;
		this.taskTabPage.Location = new System.Drawing.Point(24, 4);
		this.taskTabPage.Name = StringLookup.afw(-606342934);
		this.taskTabPage.Padding = new System.Windows.Forms.Padding(3);
		this.taskTabPage.Size = new System.Drawing.Size(878, 383);
		this.taskTabPage.TabIndex = 3;
		this.taskTabPage.Text = StringLookup.afw(-606342934);
		this.taskPercentLabel.AutoSize = true;
		this.taskPercentLabel.Location = new System.Drawing.Point(29, 158);
		this.taskPercentLabel.Name = StringLookup.afw(-606352083);
		this.taskPercentLabel.Size = new System.Drawing.Size(175, 15);
		this.taskPercentLabel.TabIndex = 1;
		this.taskPercentLabel.Text = StringLookup.afw(-606352938);
		this.taskSensitivityLabel.AutoSize = true;
		this.taskSensitivityLabel.Location = new System.Drawing.Point(29, 127);
		this.taskSensitivityLabel.Name = StringLookup.afw(-606352125);
		this.taskSensitivityLabel.Size = new System.Drawing.Size(71, 15);
		this.taskSensitivityLabel.TabIndex = 1;
		this.taskSensitivityLabel.Text = StringLookup.afw(-606352956);
		this.taskStartLabel.AutoSize = true;
		this.taskStartLabel.Location = new System.Drawing.Point(29, 24);
		this.taskStartLabel.Name = StringLookup.afw(-606352105);
		this.taskStartLabel.Size = new System.Drawing.Size(88, 15);
		this.taskStartLabel.TabIndex = 1;
		this.taskStartLabel.Text = StringLookup.afw(-606352977);
		this.taskDueLabel.AutoSize = true;
		this.taskDueLabel.Location = new System.Drawing.Point(29, 93);
		this.taskDueLabel.Name = StringLookup.afw(-606352026);
		this.taskDueLabel.Size = new System.Drawing.Size(76, 15);
		this.taskDueLabel.TabIndex = 1;
		this.taskDueLabel.Text = StringLookup.afw(-606352910);
		this.taskStatusLabel.AutoSize = true;
		this.taskStatusLabel.Location = new System.Drawing.Point(29, 59);
		this.taskStatusLabel.Name = StringLookup.afw(-606352005);
		this.taskStatusLabel.Size = new System.Drawing.Size(65, 15);
		this.taskStatusLabel.TabIndex = 1;
		this.taskStatusLabel.Text = StringLookup.afw(-606352051);
		this.noteTabPage.Controls.Add(this.noteBrowser);
		this.noteTabPage.ImageIndex = 7;
		this.noteTabPage.Location = new System.Drawing.Point(24, 4);
		this.noteTabPage.Name = StringLookup.afw(-606339081);
		this.noteTabPage.Size = new System.Drawing.Size(878, 383);
		this.noteTabPage.TabIndex = 4;
		this.noteTabPage.Text = StringLookup.afw(-606339081);
		this.noteTabPage.UseVisualStyleBackColor = true;
		this.noteBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
		this.noteBrowser.Location = new System.Drawing.Point(0, 0);
		this.noteBrowser.MinimumSize = new System.Drawing.Size(20, 20);
		this.noteBrowser.Name = StringLookup.afw(-606352036);
		this.noteBrowser.Size = new System.Drawing.Size(878, 383);
		this.noteBrowser.TabIndex = 0;
		this.journalTabPage.BackColor = System.Drawing.Color.WhiteSmoke;
		this.journalTabPage.Controls.Add(this.journalDurationLabel);
		this.journalTabPage.Controls.Add(this.journalTypeLabel);
		this.journalTabPage.Controls.Add(this.journalEndLabel);
		this.journalTabPage.Controls.Add(this.journalStartLabel);
		this.journalTabPage.Controls.Add(this.journalInfoLabel);
		this.journalTabPage.ImageIndex = 9;
		this.journalTabPage.Location = new System.Drawing.Point(24, 4);
		this.journalTabPage.Name = StringLookup.afw(-606342558);
		this.journalTabPage.Size = new System.Drawing.Size(878, 383);
		this.journalTabPage.TabIndex = 5;
		this.journalTabPage.Text = StringLookup.afw(-606342558);
		this.journalDurationLabel.AutoSize = true;
		this.journalDurationLabel.Location = new System.Drawing.Point(40, 171);
		this.journalDurationLabel.Name = StringLookup.afw(-606351698);
		this.journalDurationLabel.Size = new System.Drawing.Size(78, 15);
		this.journalDurationLabel.TabIndex = 1;
		this.journalDurationLabel.Text = StringLookup.afw(-606353121);
		this.journalTypeLabel.AutoSize = true;
		this.journalTypeLabel.Location = new System.Drawing.Point(40, 30);
		this.journalTypeLabel.Name = StringLookup.afw(-606351742);
		this.journalTypeLabel.Size = new System.Drawing.Size(92, 15);
		this.journalTypeLabel.TabIndex = 1;
		this.journalTypeLabel.Text = StringLookup.afw(-606351719);
		this.journalEndLabel.AutoSize = true;
		this.journalEndLabel.Location = new System.Drawing.Point(40, 139);
		this.journalEndLabel.Name = StringLookup.afw(-606351636);
		this.journalEndLabel.Size = new System.Drawing.Size(45, 15);
		this.journalEndLabel.TabIndex = 1;
		this.journalEndLabel.Text = StringLookup.afw(-606351678);
		this.journalStartLabel.AutoSize = true;
		this.journalStartLabel.Location = new System.Drawing.Point(40, 105);
		this.journalStartLabel.Name = StringLookup.afw(-606351664);
		this.journalStartLabel.Size = new System.Drawing.Size(57, 15);
		this.journalStartLabel.TabIndex = 1;
		this.journalStartLabel.Text = StringLookup.afw(-606351831);
		this.journalInfoLabel.AutoSize = true;
		this.journalInfoLabel.Location = new System.Drawing.Point(40, 67);
		this.journalInfoLabel.Name = StringLookup.afw(-606351815);
		this.journalInfoLabel.Size = new System.Drawing.Size(78, 15);
		this.journalInfoLabel.TabIndex = 1;
		this.journalInfoLabel.Text = StringLookup.afw(-606351862);
		this.attachmentsTabPage.Controls.Add(this.attachmentsListView);
		this.attachmentsTabPage.Location = new System.Drawing.Point(24, 4);
		this.attachmentsTabPage.Name = StringLookup.afw(-606351844);
		this.attachmentsTabPage.Size = new System.Drawing.Size(878, 383);
		this.attachmentsTabPage.TabIndex = 6;
		this.attachmentsTabPage.Text = StringLookup.afw(-606351844);
		this.attachmentsTabPage.UseVisualStyleBackColor = true;
		this.attachmentsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.attachmentsListView.ContextMenuStrip = this.attachmentsContextMenu;
		this.attachmentsListView.Dock = System.Windows.Forms.DockStyle.Fill;
		this.attachmentsListView.LargeImageList = this.fileIconImageList;
		this.attachmentsListView.Location = new System.Drawing.Point(0, 0);
		this.attachmentsListView.Name = StringLookup.afw(-606351761);
		this.attachmentsListView.Size = new System.Drawing.Size(878, 383);
		this.attachmentsListView.SmallImageList = this.fileIconImageList;
		this.attachmentsListView.TabIndex = 0;
		this.attachmentsListView.UseCompatibleStateImageBehavior = false;
		this.attachmentsListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.AttachmentsListView_MouseDoubleClick);
		this.attachmentsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.saveAttachmentMenuItem
		});
		this.attachmentsContextMenu.Name = StringLookup.afw(-606346057);
		this.attachmentsContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
		this.attachmentsContextMenu.Size = new System.Drawing.Size(115, 26);
		this.attachmentsContextMenu.Text = StringLookup.afw(-606346094);
		this.saveAttachmentMenuItem.Image = LicenseConfig.abm();
		this.saveAttachmentMenuItem.Name = StringLookup.afw(-606351806);
		this.saveAttachmentMenuItem.Size = new System.Drawing.Size(114, 22);
		this.saveAttachmentMenuItem.Text = StringLookup.afw(-606346047);
		this.saveAttachmentMenuItem.Click += new System.EventHandler(this.SaveAttachmentMenuItem_Click);
		this.fileIconImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(StringLookup.afw(-606346033));
		this.fileIconImageList.TransparentColor = System.Drawing.Color.Transparent;
		this.fileIconImageList.Images.SetKeyName(0, StringLookup.afw(-606346191));
		this.fileIconImageList.Images.SetKeyName(1, StringLookup.afw(-606346178));
		this.fileIconImageList.Images.SetKeyName(2, StringLookup.afw(-606346228));
		this.fileIconImageList.Images.SetKeyName(3, StringLookup.afw(-606346214));
		this.fileIconImageList.Images.SetKeyName(4, StringLookup.afw(-606346133));
		this.fileIconImageList.Images.SetKeyName(5, StringLookup.afw(-606346117));
		this.fileIconImageList.Images.SetKeyName(6, StringLookup.afw(-606346167));
		this.fileIconImageList.Images.SetKeyName(7, StringLookup.afw(-606346152));
		this.fileIconImageList.Images.SetKeyName(8, StringLookup.afw(-606345815));
		this.fileIconImageList.Images.SetKeyName(9, StringLookup.afw(-606345799));
		this.fileIconImageList.Images.SetKeyName(10, StringLookup.afw(-606345844));
		this.fileIconImageList.Images.SetKeyName(11, StringLookup.afw(-606345825));
		this.fileIconImageList.Images.SetKeyName(12, StringLookup.afw(-606345743));
		this.fileIconImageList.Images.SetKeyName(13, StringLookup.afw(-606345729));
		this.fileIconImageList.Images.SetKeyName(14, StringLookup.afw(-606345776));
		this.fileIconImageList.Images.SetKeyName(15, StringLookup.afw(-606345762));
		this.backgroundListView.BackColor = System.Drawing.Color.White;
		this.backgroundListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.backgroundListView.Dock = System.Windows.Forms.DockStyle.Fill;
		this.backgroundListView.Location = new System.Drawing.Point(0, 0);
		this.backgroundListView.MultiSelect = false;
		this.backgroundListView.Name = StringLookup.afw(-606346403);
		this.backgroundListView.Size = new System.Drawing.Size(906, 534);
		this.backgroundListView.TabIndex = 12;
		this.backgroundListView.UseCompatibleStateImageBehavior = false;
		this.headerPanel.BackColor = System.Drawing.Color.WhiteSmoke;
		this.headerPanel.Controls.Add(this.detailsLabel);
		this.headerPanel.Controls.Add(this.attachmentsLinkLabel);
		this.headerPanel.Controls.Add(this.subjectLabel);
		this.headerPanel.Controls.Add(this.dateLabel);
		this.headerPanel.Controls.Add(this.iconPictureBox);
		this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.headerPanel.Font = new System.Drawing.Font(StringLookup.afw(-606340826), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.headerPanel.Location = new System.Drawing.Point(0, 32);
		this.headerPanel.Name = StringLookup.afw(-606346337);
		this.headerPanel.Size = new System.Drawing.Size(906, 114);
		this.headerPanel.TabIndex = 24;
		this.detailsLabel.AutoSize = true;
		this.detailsLabel.ForeColor = System.Drawing.Color.Blue;
		this.detailsLabel.Image = LicenseConfig.zq();
		this.detailsLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.detailsLabel.Location = new System.Drawing.Point(102, 93);
		this.detailsLabel.Name = StringLookup.afw(-606351783);
		this.detailsLabel.Size = new System.Drawing.Size(72, 15);
		this.detailsLabel.TabIndex = 5;
		this.detailsLabel.Text = StringLookup.afw(-606351447);
		this.detailsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.detailsLabel.Click += new System.EventHandler(this.DetailsLabel_Click);
		this.attachmentsLinkLabel.AutoSize = true;
		this.attachmentsLinkLabel.ForeColor = System.Drawing.Color.Blue;
		this.attachmentsLinkLabel.Image = LicenseConfig.yx();
		this.attachmentsLinkLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.attachmentsLinkLabel.Location = new System.Drawing.Point(769, 18);
		this.attachmentsLinkLabel.Name = StringLookup.afw(-606346454);
		this.attachmentsLinkLabel.Size = new System.Drawing.Size(92, 15);
		this.attachmentsLinkLabel.TabIndex = 4;
		this.attachmentsLinkLabel.Text = StringLookup.afw(-606346493);
		this.attachmentsLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.attachmentsLinkLabel.Click += new System.EventHandler(this.AttachmentsLabel_Click);
		this.subjectLabel.AutoSize = true;
		this.subjectLabel.Font = new System.Drawing.Font(StringLookup.afw(-606340826), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.subjectLabel.Location = new System.Drawing.Point(102, 59);
		this.subjectLabel.Name = StringLookup.afw(-606346392);
		this.subjectLabel.Size = new System.Drawing.Size(70, 15);
		this.subjectLabel.TabIndex = 3;
		this.subjectLabel.Text = StringLookup.afw(-606341723);
		this.dateLabel.AutoSize = true;
		this.dateLabel.Location = new System.Drawing.Point(102, 26);
		this.dateLabel.Name = StringLookup.afw(-606346371);
		this.dateLabel.Size = new System.Drawing.Size(64, 15);
		this.dateLabel.TabIndex = 2;
		this.dateLabel.Text = StringLookup.afw(-606346419);
		this.iconPictureBox.Image = (System.Drawing.Image)resources.GetObject(StringLookup.afw(-606340912));
		this.iconPictureBox.Location = new System.Drawing.Point(14, 14);
		this.iconPictureBox.Name = StringLookup.afw(-606341080);
		this.iconPictureBox.Size = new System.Drawing.Size(82, 82);
		this.iconPictureBox.TabIndex = 0;
		this.iconPictureBox.TabStop = false;
		this.toolStrip.ImageScalingSize = new System.Drawing.Size(25, 25);
		this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.exportButton,
			this.toolStripSeparator,
			this.saveAllAttachmentsButton
		});
		this.toolStrip.Location = new System.Drawing.Point(0, 0);
		this.toolStrip.Name = StringLookup.afw(-606351426);
		this.toolStrip.Size = new System.Drawing.Size(906, 32);
		this.toolStrip.TabIndex = 23;
		this.toolStrip.Text = StringLookup.afw(-606343489);
		this.exportButton.Image = LicenseConfig.abm();
		this.exportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.exportButton.Name = StringLookup.afw(-606351470);
		this.exportButton.Size = new System.Drawing.Size(109, 29);
		this.exportButton.Text = StringLookup.afw(-606351383);
		this.exportButton.Click += new System.EventHandler(this.ExportButton_Click);
		this.toolStripSeparator.Name = StringLookup.afw(-606343440);
		this.toolStripSeparator.Size = new System.Drawing.Size(6, 32);
		this.saveAllAttachmentsButton.Image = LicenseConfig.abi();
		this.saveAllAttachmentsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.saveAllAttachmentsButton.Name = StringLookup.afw(-606351366);
		this.saveAllAttachmentsButton.Size = new System.Drawing.Size(148, 29);
		this.saveAllAttachmentsButton.Text = StringLookup.afw(-606351403);
		this.saveAllAttachmentsButton.Click += new System.EventHandler(this.SaveAllAttachmentsButton_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(906, 534);
		base.Controls.Add(this.headerPanel);
		base.Controls.Add(this.toolStrip);
		base.Controls.Add(this.tabControl);
		base.Controls.Add(this.backgroundListView);
		base.Icon = (System.Drawing.Icon)resources.GetObject(StringLookup.afw(-606340418));
		base.MaximizeBox = false;
		base.MaximumSize = new System.Drawing.Size(922, 573);
		base.MinimizeBox = false;
		base.MinimumSize = new System.Drawing.Size(922, 573);
		this.Name = StringLookup.afw(-606344220);
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringLookup.afw(-606351570);
		this.tabControl.ResumeLayout(false);
		this.mailTabPage.ResumeLayout(false);
		this.recipientsPanel.ResumeLayout(false);
		this.recipientsPanel.PerformLayout();
		this.calendarTabPage.ResumeLayout(false);
		this.calendarTabPage.PerformLayout();
		this.contactTabPage.ResumeLayout(false);
		this.emailGroupBox.ResumeLayout(false);
		this.emailGroupBox.PerformLayout();
		this.addressGroupBox.ResumeLayout(false);
		this.addressGroupBox.PerformLayout();
		this.phoneGroupBox.ResumeLayout(false);
		this.phoneGroupBox.PerformLayout();
		this.nameGroupBox.ResumeLayout(false);
		this.nameGroupBox.PerformLayout();
		this.taskTabPage.ResumeLayout(false);
		this.taskTabPage.PerformLayout();
		this.noteTabPage.ResumeLayout(false);
		this.journalTabPage.ResumeLayout(false);
		this.journalTabPage.PerformLayout();
		this.attachmentsTabPage.ResumeLayout(false);
		this.attachmentsContextMenu.ResumeLayout(false);
		this.headerPanel.ResumeLayout(false);
		this.headerPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
		this.toolStrip.ResumeLayout(false);
		this.toolStrip.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
