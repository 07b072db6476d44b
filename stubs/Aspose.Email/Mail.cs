// Stand-in for the outside Aspose.Email library: licence, and the MIME message with its writers.
using System;
using System.IO;
using System.Net;
using System.Text;
using Aspose.Email.Outlook;
using MimeKit;

namespace Aspose.Email
{
	// The stand-in has no evaluation mode: it keeps the name and checks nothing.
	public sealed class License
	{
		string name;

		/// <summary>
		/// Aspose.Email loads and validates the named license and throws when it cannot be found or
		/// is invalid. Here any name, null included, is accepted.
		/// </summary>
		public void SetLicense(string name)
		{
			this.name = name;
		}
	}
}

namespace Aspose.Email.Mail
{
	public enum AppointmentSaveFormat { Ics }

	public sealed class SaveOptions
	{
		public static SaveOptions DefaultEml { get; } = new SaveOptions();
		public static SaveOptions DefaultMhtml { get; } = new SaveOptions();
		public static SaveOptions DefaultHtml { get; } = new SaveOptions();
		public static SaveOptions DefaultMsg { get; } = new SaveOptions();
	}

	public sealed class MailMessage
	{
		// The message this one was made from.
		internal MapiMessage Source = new MapiMessage();

		public string Body { get; set; }

		// .eml (MIME), .mht (MIME multipart/related with the HTML body), an HTML file, or .msg.
		public void Save(string path, SaveOptions options)
		{
			if (options == SaveOptions.DefaultMsg)
			{
				this.Source.Save(path);
			}
			else if (options == SaveOptions.DefaultHtml)
			{
				MapiMessage m = this.Source;
				string header = "<div><b>From:</b> " + WebUtility.HtmlEncode(m.SenderName + " <" + m.SenderEmailAddress + ">") + "<br/><b>To:</b> " + WebUtility.HtmlEncode(m.DisplayTo) + "<br/><b>Subject:</b> " + WebUtility.HtmlEncode(m.Subject) + "</div><hr/>";
				string html = m.BodyHtml;
				int body = html.IndexOf("<body", StringComparison.OrdinalIgnoreCase);
				int at = body < 0 ? 0 : html.IndexOf('>', body) + 1;
				File.WriteAllText(path, html.Insert(at, header), new UTF8Encoding(false));
			}
			else
			{
				this.ToMime(options == SaveOptions.DefaultMhtml).WriteTo(path);
			}
		}

		internal MimeMessage ToMime(bool mhtml)
		{
			MapiMessage m = this.Source;
			MimeMessage mime = new MimeMessage();
			if (!string.IsNullOrEmpty(m.SenderName) || !string.IsNullOrEmpty(m.SenderEmailAddress))
				mime.From.Add(Address(m.SenderName, MapiMessage.AddressOf(m.SenderEmailAddress ?? string.Empty)));
			foreach (string name in MapiMessage.SplitNames(m.DisplayTo))
				mime.To.Add(Address(name, MapiMessage.AddressOf(name)));
			foreach (string name in MapiMessage.SplitNames(m.DisplayCc))
				mime.Cc.Add(Address(name, MapiMessage.AddressOf(name)));
			foreach (string name in MapiMessage.SplitNames(m.DisplayBcc))
				mime.Bcc.Add(Address(name, MapiMessage.AddressOf(name)));
			mime.Subject = m.Subject ?? string.Empty;
			if (m.DeliveryTime != default(DateTime))
				mime.Date = m.DeliveryTime;
			if (mhtml)
			{
				MultipartRelated related = new MultipartRelated();
				related.Add(new TextPart("html") { Text = m.BodyHtml });
				mime.Body = related;
			}
			else
			{
				BodyBuilder builder = new BodyBuilder { TextBody = this.Body ?? string.Empty, HtmlBody = m.BodyHtml };
				foreach (MapiAttachment attachment in m.Attachments)
					builder.Attachments.Add(string.IsNullOrEmpty(attachment.FileName) ? "attachment" : attachment.FileName, attachment.BinaryData ?? new byte[0]);
				mime.Body = builder.ToMessageBody();
			}
			mime.Prepare(EncodingConstraint.SevenBit);
			return mime;
		}

		// A name without an e-mail address becomes an empty group ("Bob:;").
		static InternetAddress Address(string name, string address)
		{
			name = (name ?? string.Empty).Split('<')[0].Trim().Trim('"');
			return address.Length > 0 ? (InternetAddress)new MailboxAddress(name == address ? string.Empty : name, address) : new GroupAddress(name);
		}
	}
}
