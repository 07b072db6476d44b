// Stand-in for the outside Aspose.Email library: the mail store, kept as one plain XML file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Aspose.Email.Outlook.Pst.Xml;

namespace Aspose.Email.Outlook.Pst.Xml
{
	// The file layout. The root element <PersonalStorage> has the shape of a folder.
	public class StoreFolder
	{
		[XmlAttribute] public string DisplayName;
		[XmlAttribute] public string EntryId;
		[XmlElement("Message")] public List<StoreMessage> Messages = new List<StoreMessage>();
		[XmlElement("Folder")] public List<StoreFolder> Folders = new List<StoreFolder>();
	}

	public class StoreMessage
	{
		[XmlAttribute] public string MessageClass;
		[XmlAttribute] public int Flags;
		[XmlAttribute] public string EntryId;
		public string Subject, SenderName, SenderEmailAddress, DisplayTo, DisplayCc, DisplayBcc, DeliveryTime, Body, BodyHtml, BodyRtf;
		[XmlElement("Attachment")] public List<StoreValue> Attachments = new List<StoreValue>();
		[XmlElement("Property")] public List<StoreValue> Properties = new List<StoreValue>();
	}

	// An attachment (FileName, base64 text) or a named property (Name, text).
	public class StoreValue
	{
		[XmlAttribute] public string FileName;
		[XmlAttribute] public string Name;
		[XmlText] public string Value;
	}
}

namespace Aspose.Email.Outlook.Pst
{
	using Aspose.Email.Outlook;

	public enum FileFormatVersion { Unicode }

	public enum FileFormat { Pst }

	public sealed class StorageProcessedEventArgs : EventArgs
	{
		public string FileName { get; internal set; }
	}

	public sealed class ItemMovedEventArgs : EventArgs { }

	public delegate void StorageProcessedEventHandler(object sender, StorageProcessedEventArgs e);

	public delegate void ItemMovedEventHandler(object sender, ItemMovedEventArgs e);

	public sealed class PersonalStorage : IDisposable
	{
		static readonly XmlSerializer FileSerializer = new XmlSerializer(typeof(StoreFolder), new XmlRootAttribute("PersonalStorage"));
		static readonly XmlSerializer MessageSerializer = new XmlSerializer(typeof(StoreMessage), new XmlRootAttribute("Message"));
		string path;
		StoreFolder root = new StoreFolder { EntryId = NewId() };
		FolderInfo rootFolder;

		public static PersonalStorage FromFile(string path)
		{
			StoreFolder root;
			using (XmlReader reader = XmlReader.Create(path))
				root = (StoreFolder)FileSerializer.Deserialize(reader);
			if (root.DisplayName == null)
				root.DisplayName = Path.GetFileNameWithoutExtension(path);
			FixIds(root, new HashSet<string>());
			return new PersonalStorage { path = path, root = root };
		}

		public static PersonalStorage Create(string path, FileFormatVersion version)
		{
			PersonalStorage storage = new PersonalStorage { path = path };
			storage.root.DisplayName = Path.GetFileNameWithoutExtension(path);
			storage.Save();
			return storage;
		}

		public FolderInfo RootFolder
		{
			get { lock (this) return this.rootFolder ?? (this.rootFolder = new FolderInfo(this, this.root)); }
		}

		public MessageStore Store
		{
			get { return new MessageStore { storage = this }; }
		}

		public event StorageProcessedEventHandler StorageProcessed;
		public event ItemMovedEventHandler ItemMoved;

		/// <summary>
		/// The format argument is ignored: the file gets the same XML layout as the store, not the
		/// PST file that Aspose.Email writes.
		/// </summary>
		public void SaveAs(string path, FileFormat format)
		{
			lock (this)
				Write(path, this.root);
		}

		// Parts are named "<store file name>_partN.pst": inside directory when it is an existing
		// directory, else directory is used as a plain prefix of the part's path.
		public void SplitInto(long size, string directory)
		{
			List<KeyValuePair<int[], StoreMessage>> items = new List<KeyValuePair<int[], StoreMessage>>();
			StoreFolder shape;
			lock (this)
			{
				shape = Shape(this.root);
				Collect(this.root, new List<int>(), items);
			}
			string name = Path.GetFileNameWithoutExtension(this.path ?? shape.DisplayName);
			int part = 0;
			long used = 0;
			StoreFolder current = null;
			foreach (KeyValuePair<int[], StoreMessage> item in items)
			{
				StringWriter text = new StringWriter();
				MessageSerializer.Serialize(text, item.Value);
				// Here size is measured against the UTF-8 byte count of each message's XML alone,
				// not the size of a PST file as in Aspose.Email. Folder elements are not counted,
				// so a written part can exceed size, and a single message larger than size still
				// gets a part of its own.
				long itemSize = Encoding.UTF8.GetByteCount(text.ToString());
				if (current != null && used + itemSize > size)
				{
					this.WritePart(current, directory, name, ++part);
					current = null;
				}
				if (current == null)
				{
					current = Shape(shape);
					used = 0;
				}
				StoreFolder folder = current;
				foreach (int index in item.Key)
					folder = folder.Folders[index];
				folder.Messages.Add(item.Value);
				used += itemSize;
				this.ItemMoved?.Invoke(this, new ItemMovedEventArgs());
			}
			if (current != null || part == 0)
				this.WritePart(current ?? Shape(shape), directory, name, ++part);
		}

		public void Dispose()
		{
			this.Save();
		}

		internal void Save()
		{
			lock (this)
			{
				if (this.path != null)
					Write(this.path, this.root);
			}
		}

		internal static string NewId()
		{
			return Guid.NewGuid().ToString("N");
		}

		void WritePart(StoreFolder partRoot, string directory, string name, int part)
		{
			string file = name + "_part" + part + ".pst";
			file = Directory.Exists(directory) ? Path.Combine(directory, file) : directory + file;
			Write(file, partRoot);
			this.StorageProcessed?.Invoke(this, new StorageProcessedEventArgs { FileName = file });
		}

		static void Write(string path, StoreFolder root)
		{
			XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
			namespaces.Add(string.Empty, string.Empty);
			XmlWriterSettings settings = new XmlWriterSettings { Indent = true, IndentChars = "\t", Encoding = new UTF8Encoding(false), NewLineHandling = NewLineHandling.Entitize };
			using (XmlWriter writer = XmlWriter.Create(path, settings))
				FileSerializer.Serialize(writer, root, namespaces);
		}

		static void FixIds(StoreFolder folder, HashSet<string> seen)
		{
			if (string.IsNullOrEmpty(folder.EntryId) || !seen.Add(folder.EntryId))
				seen.Add(folder.EntryId = NewId());
			foreach (StoreMessage message in folder.Messages)
				if (string.IsNullOrEmpty(message.EntryId) || !seen.Add(message.EntryId))
					seen.Add(message.EntryId = NewId());
			foreach (StoreFolder sub in folder.Folders)
				FixIds(sub, seen);
		}

		static StoreFolder Shape(StoreFolder folder)
		{
			StoreFolder copy = new StoreFolder { DisplayName = folder.DisplayName, EntryId = folder.EntryId };
			foreach (StoreFolder sub in folder.Folders)
				copy.Folders.Add(Shape(sub));
			return copy;
		}

		static void Collect(StoreFolder folder, List<int> at, List<KeyValuePair<int[], StoreMessage>> items)
		{
			foreach (StoreMessage message in folder.Messages)
				items.Add(new KeyValuePair<int[], StoreMessage>(at.ToArray(), message));
			for (int i = 0; i < folder.Folders.Count; i++)
			{
				at.Add(i);
				Collect(folder.Folders[i], at, items);
				at.RemoveAt(at.Count - 1);
			}
		}

		internal void ChangeDisplayName(string name)
		{
			lock (this)
				this.root.DisplayName = name;
			this.Save();
		}
	}

	public sealed class MessageStore
	{
		internal PersonalStorage storage;

		public void ChangeDisplayName(string name)
		{
			this.storage.ChangeDisplayName(name);
		}
	}

	public sealed class MessageInfo
	{
		public string Subject { get; internal set; }
		public string EntryIdString { get; internal set; }
	}

	public sealed class MessageInfoCollection : List<MessageInfo> { }

	public sealed class FolderInfoCollection : List<FolderInfo> { }

	public sealed class FolderInfo
	{
		readonly PersonalStorage storage;
		readonly StoreFolder data;

		public FolderInfo()
		{
			this.data = new StoreFolder { DisplayName = string.Empty, EntryId = PersonalStorage.NewId() };
		}

		internal FolderInfo(PersonalStorage storage, StoreFolder data)
		{
			this.storage = storage;
			this.data = data;
		}

		// Every read and change of a stored folder locks its store; a folder made with the public
		// constructor belongs to no store and locks itself.
		object Sync
		{
			get { return (object)this.storage ?? this.data; }
		}

		public string DisplayName
		{
			get { lock (this.Sync) return this.data.DisplayName ?? string.Empty; }
		}

		public string EntryIdString
		{
			get { return this.data.EntryId; }
		}

		public bool HasSubFolders
		{
			get { lock (this.Sync) return this.data.Folders.Count > 0; }
		}

		public int ContentCount
		{
			get { lock (this.Sync) return this.data.Messages.Count; }
		}

		public FolderInfoCollection GetSubFolders()
		{
			FolderInfoCollection folders = new FolderInfoCollection();
			lock (this.Sync)
				foreach (StoreFolder sub in this.data.Folders)
					folders.Add(new FolderInfo(this.storage, sub));
			return folders;
		}

		public FolderInfo GetSubFolder(string name)
		{
			lock (this.Sync)
			{
				StoreFolder sub = this.data.Folders.Find(f => string.Equals(f.DisplayName ?? string.Empty, name, StringComparison.OrdinalIgnoreCase));
				return sub == null ? null : new FolderInfo(this.storage, sub);
			}
		}

		public IEnumerable<FolderInfo> EnumerateFolders()
		{
			return this.GetSubFolders();
		}

		public FolderInfo AddSubFolder(string name)
		{
			StoreFolder sub = new StoreFolder { DisplayName = name, EntryId = PersonalStorage.NewId() };
			lock (this.Sync)
			{
				if (this.GetSubFolder(name) != null)
					throw new InvalidOperationException("A folder named '" + name + "' already exists.");
				this.data.Folders.Add(sub);
				this.storage?.Save();
			}
			return new FolderInfo(this.storage, sub);
		}

		/// <summary>
		/// This returns nothing, while Aspose.Email's AddMessage returns the new message's entry
		/// ID. Each call here also rewrites the whole store file.
		/// </summary>
		public void AddMessage(MapiMessage message)
		{
			StoreMessage stored = message.ToStore();
			stored.EntryId = PersonalStorage.NewId();
			lock (this.Sync)
			{
				this.data.Messages.Add(stored);
				this.storage?.Save();
			}
		}

		public MessageInfoCollection GetContents()
		{
			MessageInfoCollection contents = new MessageInfoCollection();
			lock (this.Sync)
				foreach (StoreMessage message in this.data.Messages)
					contents.Add(new MessageInfo { Subject = message.Subject ?? string.Empty, EntryIdString = message.EntryId });
			return contents;
		}

		// Returns new message objects made from a snapshot of the folder.
		public IEnumerable<MapiMessage> EnumerateMapiMessages()
		{
			List<MapiMessage> messages = new List<MapiMessage>();
			lock (this.Sync)
				foreach (StoreMessage message in this.data.Messages)
					messages.Add(MapiMessage.FromStore(message));
			return messages;
		}
	}
}
