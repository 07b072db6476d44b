// Stand-in for the outside Aspose.Email library: the MAPI message, its attachments and conversions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using Aspose.Email.Outlook.Pst.Xml;

namespace Aspose.Email.Outlook
{
	[Flags]
	public enum MapiMessageFlags
	{
		MSGFLAG_READ = 0x1,
		MSGFLAG_HASATTACH = 0x10,
	}

	public sealed class MapiMessage : IMapiMessageItem
	{
		string bodyHtml, bodyRtf, messageClass;
		MapiMessageFlags flags;
		// Named properties (contacts, calendar, notes, tasks, journal), as the store keeps them.
		internal readonly Dictionary<string, string> Properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public MapiMessage() { }
		public string Subject { get; set; } = string.Empty;
		public string SenderName { get; set; } = string.Empty;
		public string SenderEmailAddress { get; set; } = string.Empty;
		public string DisplayTo { get; set; } = string.Empty;
		public string DisplayCc { get; set; } = string.Empty;
		public string DisplayBcc { get; set; } = string.Empty;
		public DateTime DeliveryTime { get; set; }
		public string Body { get; set; } = string.Empty;

		// The stored HTML body, else the text body as HTML.
		public string BodyHtml
		{
			get { return string.IsNullOrEmpty(this.bodyHtml) ? "<html><body><pre>" + WebUtility.HtmlEncode(this.Body ?? string.Empty) + "</pre></body></html>" : this.bodyHtml; }
			set { this.bodyHtml = value; }
		}

		// The stored RTF body, else the text body as a minimal RTF document.
		public string BodyRtf
		{
			get { return string.IsNullOrEmpty(this.bodyRtf) ? ToRtf(this.Body ?? string.Empty) : this.bodyRtf; }
			set { this.bodyRtf = value; }
		}

		public MapiMessageFlags Flags
		{
			get { return this.Attachments.Count > 0 ? this.flags | MapiMessageFlags.MSGFLAG_HASATTACH : this.flags; }
			set { this.flags = value; }
		}

		public string MessageClass
		{
			get { return string.IsNullOrEmpty(this.messageClass) ? "IPM.Note" : this.messageClass; }
			set { this.messageClass = value; }
		}

		public MapiAttachmentCollection Attachments { get; } = new MapiAttachmentCollection();

		// Writes an Outlook .msg file.
		public void Save(string path)
		{
			// Only the sender, recipients, subject, text and HTML bodies, delivery time and
			// attachments reach the .msg file here. The message class, flags, RTF body and named
			// properties are dropped, whereas Aspose.Email saves the message's full set of MAPI
			// properties.
			using (MsgKit.Email email = new MsgKit.Email(new MsgKit.Sender(this.SenderEmailAddress ?? string.Empty, this.SenderName ?? string.Empty), this.Subject ?? string.Empty))
			{
				foreach (string name in SplitNames(this.DisplayTo))
					email.Recipients.AddTo(AddressOf(name), name);
				foreach (string name in SplitNames(this.DisplayCc))
					email.Recipients.AddCc(AddressOf(name), name);
				foreach (string name in SplitNames(this.DisplayBcc))
					email.Recipients.AddBcc(AddressOf(name), name);
				email.BodyText = this.Body ?? string.Empty;
				email.BodyHtml = this.BodyHtml;
				if (this.DeliveryTime != default(DateTime))
					email.SentOn = email.ReceivedOn = this.DeliveryTime;
				foreach (MapiAttachment attachment in this.Attachments)
					email.Attachments.Add(new MemoryStream(attachment.BinaryData ?? new byte[0]), attachment.FileName ?? "attachment");
				email.Save(path);
			}
		}

		/// <summary>
		/// The options are ignored here, so ConvertAsTnef has no effect, whereas Aspose.Email
		/// converts to TNEF when it is set. The result also points back to this very message, so
		/// later changes to it show up when the result is saved or written; Aspose.Email builds a
		/// separate MailMessage instead.
		/// </summary>
		public Aspose.Email.Mail.MailMessage ToMailMessage(MailConversionOptions options)
		{
			return new Aspose.Email.Mail.MailMessage { Source = this, Body = this.Body };
		}

		// A contact, calendar item, note, task or journal entry by message class; the message itself
		// for any other class.
		public IMapiMessageItem ToMapiMessageItem()
		{
			if (this.IsClass("IPM.Contact"))
				return new MapiContact(this);
			if (this.IsClass("IPM.Appointment"))
				return new MapiCalendar { Subject = this.Subject, Location = this.Property("Location"), StartDate = this.DateProperty("StartDate"), EndDate = this.DateProperty("EndDate"), Body = this.Body };
			if (this.IsClass("IPM.StickyNote"))
				return new MapiNote { Subject = this.Subject, BodyHtml = this.BodyHtml, CreationDate = this.DateProperty("CreationDate") };
			if (this.IsClass("IPM.Task"))
			{
				MapiTaskStatus status;
				MapiSensitivity sensitivity;
				double percent;
				Enum.TryParse(this.Property("Status"), true, out status);
				Enum.TryParse(this.Property("Sensitivity"), true, out sensitivity);
				double.TryParse(this.Property("PercentComplete"), NumberStyles.Float, CultureInfo.InvariantCulture, out percent);
				return new MapiTask { Subject = this.Subject, StartDate = this.DateProperty("StartDate"), DueDate = this.DateProperty("DueDate"), Status = status, Sensitivity = sensitivity, PercentComplete = percent };
			}
			if (this.IsClass("IPM.Activity"))
			{
				int duration;
				int.TryParse(this.Property("Duration"), NumberStyles.Integer, CultureInfo.InvariantCulture, out duration);
				return new MapiJournal { Subject = this.Subject, Type = this.Property("Type"), StartTime = this.DateProperty("StartTime"), EndTime = this.DateProperty("EndTime"), Duration = duration };
			}
			return this;
		}

		bool IsClass(string name)
		{
			string value = this.MessageClass;
			return value.Equals(name, StringComparison.OrdinalIgnoreCase) || value.StartsWith(name + ".", StringComparison.OrdinalIgnoreCase);
		}

		internal string Property(string name)
		{
			string value;
			return this.Properties.TryGetValue(name, out value) && value != null ? value : string.Empty;
		}

		internal DateTime DateProperty(string name)
		{
			return ParseDate(this.Property(name));
		}

		static DateTime ParseDate(string text)
		{
			DateTime value;
			DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
			return value;
		}

		internal static IEnumerable<string> SplitNames(string names)
		{
			foreach (string name in (names ?? string.Empty).Split(';'))
				if (name.Trim().Length > 0)
					yield return name.Trim();
		}

		// The e-mail address inside a display name ("Ann <ann@x.org>" or "ann@x.org"), else empty.
		internal static string AddressOf(string name)
		{
			int open = name.LastIndexOf('<'), close = name.LastIndexOf('>');
			if (open >= 0 && close > open)
				name = name.Substring(open + 1, close - open - 1).Trim();
			return name.Contains("@") && !name.Contains(" ") ? name : string.Empty;
		}

		static string ToRtf(string text)
		{
			StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 ");
			foreach (char ch in text.Replace("\r\n", "\n"))
			{
				if (ch == '\\' || ch == '{' || ch == '}')
					rtf.Append('\\').Append(ch);
				else if (ch == '\n')
					rtf.Append("\\par\r\n");
				else if (ch > 127)
					rtf.Append("\\u").Append((int)(short)ch).Append('?');
				else
					rtf.Append(ch);
			}
			return rtf.Append('}').ToString();
		}

		internal static MapiMessage FromStore(StoreMessage stored)
		{
			MapiMessage message = new MapiMessage
			{
				Subject = stored.Subject ?? string.Empty,
				SenderName = stored.SenderName ?? string.Empty,
				SenderEmailAddress = stored.SenderEmailAddress ?? string.Empty,
				DisplayTo = stored.DisplayTo ?? string.Empty,
				DisplayCc = stored.DisplayCc ?? string.Empty,
				DisplayBcc = stored.DisplayBcc ?? string.Empty,
				DeliveryTime = ParseDate(stored.DeliveryTime),
				Body = stored.Body ?? string.Empty,
				bodyHtml = stored.BodyHtml,
				bodyRtf = stored.BodyRtf,
				flags = (MapiMessageFlags)stored.Flags,
				messageClass = stored.MessageClass,
			};
			foreach (StoreValue attachment in stored.Attachments)
				message.Attachments.Add(new MapiAttachment { FileName = attachment.FileName ?? string.Empty, BinaryData = Convert.FromBase64String(attachment.Value ?? string.Empty) });
			foreach (StoreValue property in stored.Properties)
				if (property.Name != null)
					message.Properties[property.Name] = property.Value ?? string.Empty;
			return message;
		}

		// An empty text is left out of the file.
		static string Stored(string text)
		{
			return string.IsNullOrEmpty(text) ? null : text;
		}

		internal StoreMessage ToStore()
		{
			StoreMessage stored = new StoreMessage
			{
				MessageClass = this.MessageClass,
				Flags = (int)this.Flags,
				Subject = Stored(this.Subject),
				SenderName = Stored(this.SenderName),
				SenderEmailAddress = Stored(this.SenderEmailAddress),
				DisplayTo = Stored(this.DisplayTo),
				DisplayCc = Stored(this.DisplayCc),
				DisplayBcc = Stored(this.DisplayBcc),
				DeliveryTime = this.DeliveryTime == default(DateTime) ? null : this.DeliveryTime.ToString("s", CultureInfo.InvariantCulture),
				Body = Stored(this.Body),
				BodyHtml = Stored(this.bodyHtml),
				BodyRtf = Stored(this.bodyRtf),
			};
			foreach (MapiAttachment attachment in this.Attachments)
				stored.Attachments.Add(new StoreValue { FileName = attachment.FileName, Value = Convert.ToBase64String(attachment.BinaryData ?? new byte[0]) });
			foreach (KeyValuePair<string, string> property in this.Properties)
				stored.Properties.Add(new StoreValue { Name = property.Key, Value = property.Value });
			return stored;
		}
	}

	public sealed class MapiAttachmentCollection : List<MapiAttachment> { }

	public sealed class MapiAttachment
	{
		public string FileName { get; set; }
		public byte[] BinaryData { get; set; }

		public void Save(string path)
		{
			File.WriteAllBytes(path, this.BinaryData ?? new byte[0]);
		}
	}

	public sealed class MailConversionOptions
	{
		public bool ConvertAsTnef { get; set; }
	}

	public sealed class MailMessageInterpretorFactory
	{
		public static MailMessageInterpretorFactory Instance { get; } = new MailMessageInterpretorFactory();

		/// <summary>
		/// The message class is ignored here, and every class gets the same interpretor, which just
		/// calls ToMailMessage. In Aspose.Email the factory picks the interpretor by message class.
		/// </summary>
		public MailMessageInterpretor GetIntepretor(string messageClass)
		{
			return new MailMessageInterpretor();
		}
	}

	public sealed class MailMessageInterpretor
	{
		public Aspose.Email.Mail.MailMessage Interpret(MapiMessage message)
		{
			return message.ToMailMessage(new MailConversionOptions());
		}
	}
}
