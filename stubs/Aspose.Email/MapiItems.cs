// Stand-in for the outside Aspose.Email library: contact, calendar, note, task and journal items.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Aspose.Email.Outlook
{
	public interface IMapiMessageItem { }

	public enum ContactSaveFormat { VCard }

	public sealed class MapiContact : IMapiMessageItem
	{
		public MapiContact() { }

		internal MapiContact(MapiMessage message)
		{
			this.NameInfo.GivenName = message.Property("GivenName");
			this.NameInfo.MiddleName = message.Property("MiddleName");
			this.NameInfo.Surname = message.Property("Surname");
			string name = message.Property("DisplayName");
			if (name.Length == 0)
				name = (this.NameInfo.GivenName + " " + this.NameInfo.Surname).Trim();
			this.NameInfo.DisplayName = name.Length == 0 ? message.Subject : name;
			this.Telephones.PrimaryTelephoneNumber = message.Property("PrimaryTelephoneNumber");
			this.Telephones.MobileTelephoneNumber = message.Property("MobileTelephoneNumber");
			this.Telephones.HomeTelephoneNumber = message.Property("HomeTelephoneNumber");
			this.Telephones.BusinessTelephoneNumber = message.Property("BusinessTelephoneNumber");
			this.PhysicalAddresses.HomeAddress.Address = message.Property("HomeAddress");
			this.PhysicalAddresses.WorkAddress.Address = message.Property("WorkAddress");
			this.PhysicalAddresses.OtherAddress.Address = message.Property("OtherAddress");
			this.ElectronicAddresses.DefaultEmailAddress.EmailAddress = message.Property("EmailAddress");
		}

		public MapiContactNamePropertySet NameInfo { get; } = new MapiContactNamePropertySet();
		public MapiContactTelephonePropertySet Telephones { get; } = new MapiContactTelephonePropertySet();
		public MapiContactPhysicalAddressPropertySet PhysicalAddresses { get; } = new MapiContactPhysicalAddressPropertySet();
		public MapiContactElectronicAddressPropertySet ElectronicAddresses { get; } = new MapiContactElectronicAddressPropertySet();

		// Writes a vCard 3.0.
		public void Save(string path, ContactSaveFormat format)
		{
			MapiContactNamePropertySet n = this.NameInfo;
			StringBuilder card = new StringBuilder("BEGIN:VCARD\r\nVERSION:3.0\r\n");
			Text.Line(card, "FN", Text.Escape(n.DisplayName), true);
			Text.Line(card, "N", Text.Escape(n.Surname) + ";" + Text.Escape(n.GivenName) + ";" + Text.Escape(n.MiddleName) + ";;", true);
			Text.Line(card, "TEL;TYPE=PREF,VOICE", this.Telephones.PrimaryTelephoneNumber, false);
			Text.Line(card, "TEL;TYPE=CELL", this.Telephones.MobileTelephoneNumber, false);
			Text.Line(card, "TEL;TYPE=HOME", this.Telephones.HomeTelephoneNumber, false);
			Text.Line(card, "TEL;TYPE=WORK", this.Telephones.BusinessTelephoneNumber, false);
			Text.Line(card, "EMAIL;TYPE=INTERNET", this.ElectronicAddresses.DefaultEmailAddress.EmailAddress, false);
			Text.Line(card, "ADR;TYPE=HOME", Address(this.PhysicalAddresses.HomeAddress.Address), false);
			Text.Line(card, "ADR;TYPE=WORK", Address(this.PhysicalAddresses.WorkAddress.Address), false);
			Text.Line(card, "ADR", Address(this.PhysicalAddresses.OtherAddress.Address), false);
			File.WriteAllText(path, card.Append("END:VCARD\r\n").ToString(), new UTF8Encoding(false));
		}

		// The whole address as the street part of ADR.
		static string Address(string address)
		{
			return string.IsNullOrEmpty(address) ? null : ";;" + Text.Escape(address) + ";;;;";
		}
	}

	public sealed class MapiContactNamePropertySet
	{
		public string DisplayName { get; set; } = string.Empty;
		public string GivenName { get; set; } = string.Empty;
		public string MiddleName { get; set; } = string.Empty;
		public string Surname { get; set; } = string.Empty;
	}

	public sealed class MapiContactTelephonePropertySet
	{
		public string PrimaryTelephoneNumber { get; set; } = string.Empty;
		public string MobileTelephoneNumber { get; set; } = string.Empty;
		public string HomeTelephoneNumber { get; set; } = string.Empty;
		public string BusinessTelephoneNumber { get; set; } = string.Empty;
	}

	public sealed class MapiContactPhysicalAddressPropertySet
	{
		public MapiContactPhysicalAddress HomeAddress { get; } = new MapiContactPhysicalAddress();
		public MapiContactPhysicalAddress WorkAddress { get; } = new MapiContactPhysicalAddress();
		public MapiContactPhysicalAddress OtherAddress { get; } = new MapiContactPhysicalAddress();
	}

	public sealed class MapiContactPhysicalAddress
	{
		public string Address { get; set; } = string.Empty;
	}

	public sealed class MapiContactElectronicAddressPropertySet
	{
		public MapiContactElectronicAddress DefaultEmailAddress { get; } = new MapiContactElectronicAddress();
	}

	public sealed class MapiContactElectronicAddress
	{
		public string EmailAddress { get; set; } = string.Empty;
	}

	public sealed class MapiCalendar : IMapiMessageItem
	{
		internal string Body;
		public string Subject { get; set; } = string.Empty;
		public string Location { get; set; } = string.Empty;
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }

		// Writes an iCalendar file with one VEVENT (floating local times).
		public void Save(string path, Aspose.Email.Mail.AppointmentSaveFormat format)
		{
			StringBuilder ics = new StringBuilder("BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//Mail store stand-in//EN\r\nBEGIN:VEVENT\r\n");
			Text.Line(ics, "UID", Guid.NewGuid().ToString("N"), false);
			Text.Line(ics, "DTSTAMP", DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture), false);
			Text.Line(ics, "DTSTART", this.StartDate.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture), false);
			Text.Line(ics, "DTEND", this.EndDate.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture), false);
			Text.Line(ics, "SUMMARY", Text.Escape(this.Subject), false);
			Text.Line(ics, "LOCATION", Text.Escape(this.Location), false);
			Text.Line(ics, "DESCRIPTION", Text.Escape(this.Body), false);
			File.WriteAllText(path, ics.Append("END:VEVENT\r\nEND:VCALENDAR\r\n").ToString(), new UTF8Encoding(false));
		}
	}

	public sealed class MapiNote : IMapiMessageItem
	{
		public string Subject { get; set; } = string.Empty;
		public string BodyHtml { get; set; } = string.Empty;
		public DateTime CreationDate { get; set; }
	}

	public enum MapiTaskStatus { NotStarted, InProgress, Complete, Waiting, Deferred }

	public enum MapiSensitivity { None, Personal, Private, CompanyConfidential }

	public sealed class MapiTask : IMapiMessageItem
	{
		public string Subject { get; set; } = string.Empty;
		public DateTime StartDate { get; set; }
		public DateTime DueDate { get; set; }
		public MapiTaskStatus Status { get; set; }
		public MapiSensitivity Sensitivity { get; set; }
		public double PercentComplete { get; set; }
	}

	public sealed class MapiJournal : IMapiMessageItem
	{
		public string Subject { get; set; } = string.Empty;
		public string Type { get; set; } = string.Empty;
		public DateTime StartTime { get; set; }
		public DateTime EndTime { get; set; }
		public int Duration { get; set; }
	}

	// vCard / iCalendar text lines.
	static class Text
	{
		internal static string Escape(string value)
		{
			return (value ?? string.Empty).Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\n").Replace("\n", "\\n");
		}

		// Appends "NAME:value", folded at 75 characters; an empty value is left out unless always.
		internal static void Line(StringBuilder text, string name, string value, bool always)
		{
			if (string.IsNullOrEmpty(value) && !always)
				return;
			string line = name + ":" + value;
			for (int i = 0; i < line.Length; i += 74)
				text.Append(i == 0 ? string.Empty : " ").Append(line, i, Math.Min(74, line.Length - i)).Append("\r\n");
		}
	}
}
