// Stand-in for the outside Aspose.Email library: mboxrd writing.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Email.Mail;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using MimeKit;

namespace Aspose.Email.Formats.Mbox
{
	public abstract class MboxStorageWriter : IDisposable
	{
		public abstract void WriteMessage(MailMessage message);
		public abstract void Dispose();
	}

	public sealed class MboxrdStorageWriter : MboxStorageWriter
	{
		static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
		readonly object sync = new object();
		Stream stream;

		public MboxrdStorageWriter(string path, bool leaveOpen)
		{
			this.stream = new FileStream(path, FileMode.Create, FileAccess.Write);
		}

		// "From <sender> <asctime date>", then the MIME text with every line that matches
		// ^>*From  quoted with one more '>', then an empty line.
		public override void WriteMessage(MailMessage message)
		{
			MapiMessage source = message.Source;
			string sender = MapiMessage.AddressOf(source.SenderEmailAddress ?? string.Empty);
			DateTime date = source.DeliveryTime == default(DateTime) ? DateTime.Now : source.DeliveryTime;
			StringBuilder text = new StringBuilder("From ").Append(sender.Length > 0 ? sender : "MAILER-DAEMON").Append(' ')
				.Append(date.ToString("ddd MMM ", CultureInfo.InvariantCulture)).Append(date.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2))
				.Append(date.ToString(" HH:mm:ss yyyy", CultureInfo.InvariantCulture)).Append('\n');
			FormatOptions format = FormatOptions.Default.Clone();
			format.NewLineFormat = NewLineFormat.Unix;
			MemoryStream mime = new MemoryStream();
			message.ToMime(false).WriteTo(format, mime);
			foreach (string line in Latin1.GetString(mime.ToArray()).TrimEnd('\n').Split('\n'))
				text.Append(Regex.IsMatch(line, "^>*From ") ? ">" : string.Empty).Append(line).Append('\n');
			byte[] bytes = Latin1.GetBytes(text.Append('\n').ToString());
			lock (this.sync)
				this.stream.Write(bytes, 0, bytes.Length);
		}

		public override void Dispose()
		{
			lock (this.sync)
			{
				if (this.stream == null)
					return;
				this.stream.Flush();
				this.stream.Dispose();
				this.stream = null;
			}
		}
	}

	public static class MailboxConverter
	{
		// Writes every message of every folder, then flushes and closes the writer.
		public static void ConvertPersonalStorageToMbox(PersonalStorage storage, MboxStorageWriter writer, MailConversionOptions options)
		{
			try
			{
				Write(storage.RootFolder, writer, options);
			}
			finally
			{
				writer.Dispose();
			}
		}

		static void Write(FolderInfo folder, MboxStorageWriter writer, MailConversionOptions options)
		{
			foreach (MapiMessage message in folder.EnumerateMapiMessages())
				writer.WriteMessage(message.ToMailMessage(options));
			foreach (FolderInfo sub in folder.GetSubFolders())
				Write(sub, writer, options);
		}
	}
}
