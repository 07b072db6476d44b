using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Aspose.Email.Formats.Mbox;
using Aspose.Email.Mail;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;

/// <summary>
/// Progress dialog that writes a list of chosen messages into one export folder on a worker
/// thread, in the format its tag names. Export code touches the progress bar and label only
/// through Invoke, because those controls belong to the UI thread.
/// </summary>
public sealed class ExportDialog : Form
{
	private List<MapiMessage> messages;
	private string namingOption;
	private string exportFolder;
	/// <summary>
	/// May be null. When given, the PST and mbox files are named after it.
	/// </summary>
	private string sourcePath;
	/// <summary>
	/// May be null. When given, it names the folder that holds the messages in a PST export.
	/// </summary>
	private string itemType;
	private string formatTag;
	private Thread workerThread;
	/// <summary>
	/// Characters replaced with '-' in subjects and sender addresses, as ExportForm does.
	/// </summary>
	private char[] invalidFileNameChars = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|', '[', ']', '^', '`', '~' };
	private ProgressBar progBar;
	private Button btnCancel;
	private Label lblStatus;

	public ExportDialog(List<MapiMessage> messages, string namingOption, string exportFolder, string sourcePath, string itemType, string formatTag)
	{
		this.InitializeComponent();
		this.messages = messages;
		this.namingOption = namingOption;
		this.exportFolder = exportFolder;
		this.sourcePath = sourcePath;
		this.itemType = itemType;
		this.formatTag = formatTag;
	}

	private void ExportDialog_Load(object sender, EventArgs e)
	{
		this.workerThread = new Thread(new ThreadStart(this.RunExport));
		this.workerThread.Start();
	}

	/// <summary>
	/// Cancel aborts the worker mid-item; a file being written at that moment may be left partial.
	/// </summary>
	private void btnCancel_Click(object sender, EventArgs e)
	{
		this.workerThread.Abort();
		this.Close();
	}

	/// <summary>
	/// Runs on the worker thread. PST and MBOX put every message into one new file; the other
	/// formats write one file per message. A message that fails is skipped.
	/// </summary>
	private void RunExport()
	{
		this.Invoke(new MethodInvoker(() => this.progBar.Maximum = this.messages.Count));
		bool isPst = this.formatTag == StringLookup.afw(-606348834);
		bool isMbox = this.formatTag == StringLookup.afw(-606348292);
		PersonalStorage storage = null;
		FolderInfo storageFolder = null;
		MboxStorageWriter mboxWriter = null;
		try
		{
			if (isPst)
			{
				storage = PersonalStorage.Create(this.GetFreePath(this.exportFolder + StringLookup.afw(-606345366) + this.GetStoreName(), StringLookup.afw(-606342451)), Aspose.Email.Outlook.Pst.FileFormatVersion.Unicode);
				storage.Store.ChangeDisplayName(this.GetStoreName());
				storageFolder = storage.RootFolder.AddSubFolder(this.itemType ?? "Messages");
			}
			else if (isMbox)
			{
				mboxWriter = new MboxrdStorageWriter(this.GetFreePath(this.exportFolder + StringLookup.afw(-606345366) + this.GetStoreName(), StringLookup.afw(-606351304)), false);
			}
			foreach (MapiMessage message in this.messages)
			{
				this.Invoke(new MethodInvoker(() =>
				{
					this.lblStatus.Text = "Exporting " + message.Subject;
					if (this.progBar.Value < this.progBar.Maximum)
						++this.progBar.Value;
				}));
				try
				{
					if (isPst)
						storageFolder.AddMessage(message);
					else if (isMbox)
						mboxWriter.WriteMessage(MailMessageInterpretorFactory.Instance.GetIntepretor(message.MessageClass).Interpret(message));
					else
						this.SaveMessage(message, this.exportFolder + StringLookup.afw(-606345366) + this.GetFileName(message));
				}
				catch (Exception)
				{
				}
			}
		}
		finally
		{
			if (storage != null)
				storage.Dispose();
			if (mboxWriter != null)
				mboxWriter.Dispose();
		}
		// The form may already be closed by Cancel, and then Invoke throws.
		try
		{
			this.Invoke(new MethodInvoker(this.CloseWithOk));
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// The PST and mbox files take the source file's name; without a source path, a plain name.
	/// </summary>
	private string GetStoreName()
	{
		return this.sourcePath == null ? "Messages" : System.IO.Path.GetFileNameWithoutExtension(this.sourcePath);
	}

	/// <summary>
	/// Writes one message to path plus the format's extension. MSG saves the MAPI message itself,
	/// RTF its RTF body; the others convert it to a MailMessage first, as ExportForm does.
	/// </summary>
	private void SaveMessage(MapiMessage message, string path)
	{
		if (this.formatTag == StringLookup.afw(-606350356))
		{
			message.Save(this.GetFreePath(path, StringLookup.afw(-606342442)));
			return;
		}
		if (this.formatTag == StringLookup.afw(-606348515))
		{
			File.WriteAllText(this.GetFreePath(path, ".rtf"), message.BodyRtf);
			return;
		}
		MailMessage mailMessage = MailMessageInterpretorFactory.Instance.GetIntepretor(message.MessageClass).Interpret(message);
		if (this.formatTag == StringLookup.afw(-606349224))
			mailMessage.Save(this.GetFreePath(path, StringLookup.afw(-606348923)), Aspose.Email.Mail.SaveOptions.DefaultEml);
		else if (this.formatTag == StringLookup.afw(-606348894))
			mailMessage.Save(this.GetFreePath(path, StringLookup.afw(-606342724)), Aspose.Email.Mail.SaveOptions.DefaultHtml);
		else if (this.formatTag == StringLookup.afw(-606348881))
			mailMessage.Save(this.GetFreePath(path, StringLookup.afw(-606348914)), Aspose.Email.Mail.SaveOptions.DefaultMhtml);
		else if (this.formatTag == StringLookup.afw(-606348869))
			File.WriteAllText(this.GetFreePath(path, StringLookup.afw(-606342746)), mailMessage.Body);
	}

	/// <summary>
	/// Returns path plus extension when that file does not exist yet; otherwise numbers the name,
	/// so an earlier file is never overwritten.
	/// </summary>
	private string GetFreePath(string path, string extension)
	{
		string freePath = path + extension;
		for (int number = 1; File.Exists(freePath); number++)
			freePath = path + " (" + number + ")" + extension;
		return freePath;
	}

	/// <summary>
	/// The file name the naming option gives a message, by the rules ExportForm.SaveFolderMessages
	/// applies: subject (a placeholder when empty), sender address and delivery date in the
	/// option's order, colons replaced with '-'. An unknown option names as subject and long date.
	/// </summary>
	private string GetFileName(MapiMessage message)
	{
		string subject = message.Subject;
		if (subject == string.Empty || subject == null)
			subject = StringLookup.afw(-606351234);
		else
			foreach (char ch in this.invalidFileNameChars)
				subject = subject.Replace(ch, '-');
		string sender = message.SenderEmailAddress;
		if (!string.IsNullOrEmpty(sender))
		{
			foreach (char ch in this.invalidFileNameChars)
				sender = sender.Replace(ch, '-');
			if (sender.Trim().Trim('.').Length == 0)
				sender = sender.Replace('.', '-');
		}
		string shortDate = message.DeliveryTime.ToString(StringLookup.afw(-606349201)).Substring(0, 10);
		string longDate = message.DeliveryTime.ToString(StringLookup.afw(-606349193)).Replace('/', '-');
		string option = this.namingOption;
		if (option == StringLookup.afw(-606345358))
			return subject;
		if (option == StringLookup.afw(-606345408))
			return (subject + StringLookup.afw(-606339139) + shortDate + StringLookup.afw(-606339196)).Replace(':', '-');
		if (option == StringLookup.afw(-606349122))
			return (StringLookup.afw(-606339139) + shortDate + StringLookup.afw(-606349185) + subject).Replace(':', '-');
		if (option == StringLookup.afw(-606349153))
			return (sender + StringLookup.afw(-606349242) + subject + StringLookup.afw(-606339139) + longDate + StringLookup.afw(-606339196)).Replace(':', '-');
		if (option == StringLookup.afw(-606349117))
			return (sender + StringLookup.afw(-606349242) + subject + StringLookup.afw(-606339139) + shortDate + StringLookup.afw(-606339196)).Replace(':', '-');
		if (option == StringLookup.afw(-606349273))
			return (StringLookup.afw(-606339139) + longDate + StringLookup.afw(-606349185) + sender + StringLookup.afw(-606349242) + subject).Replace(':', '-');
		if (option == StringLookup.afw(-606349301))
			return (StringLookup.afw(-606339139) + shortDate + StringLookup.afw(-606349185) + sender + subject).Replace(':', '-');
		// -606349151 and any other option.
		return (subject + StringLookup.afw(-606339139) + longDate + StringLookup.afw(-606339196)).Replace(':', '-');
	}

	private void CloseWithOk()
	{
		this.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.Close();
	}

	private void InitializeComponent()
	{
		this.progBar = new System.Windows.Forms.ProgressBar();
		this.btnCancel = new System.Windows.Forms.Button();
		this.lblStatus = new System.Windows.Forms.Label();
		this.SuspendLayout();
		this.progBar.ForeColor = System.Drawing.Color.FromArgb(80, 216, 175);
		this.progBar.Location = new System.Drawing.Point(12, 51);
		this.progBar.Name = "progBar";
		this.progBar.Size = new System.Drawing.Size(491, 23);
		this.progBar.TabIndex = 0;
		this.btnCancel.BackColor = System.Drawing.Color.White;
		this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnCancel.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		this.btnCancel.Location = new System.Drawing.Point(205, 94);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(105, 31);
		this.btnCancel.TabIndex = 17;
		this.btnCancel.Text = "Cancel";
		this.btnCancel.UseVisualStyleBackColor = false;
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		this.lblStatus.AutoSize = true;
		this.lblStatus.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblStatus.Location = new System.Drawing.Point(12, 16);
		this.lblStatus.Name = "lblStatus";
		this.lblStatus.Size = new System.Drawing.Size(78, 18);
		this.lblStatus.TabIndex = 18;
		this.lblStatus.Text = "Please wait";
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(515, 137);
		this.Controls.Add(this.lblStatus);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.progBar);
		this.MaximizeBox = false;
		this.MaximumSize = new System.Drawing.Size(531, 176);
		this.MinimizeBox = false;
		this.MinimumSize = new System.Drawing.Size(531, 176);
		this.Name = "ExportDialog";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Export";
		this.Load += new System.EventHandler(this.ExportDialog_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
