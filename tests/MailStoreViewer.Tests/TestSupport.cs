using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Shared test helpers: store files written as a person writes them, private members reached by
/// name, and one answerer for the modal dialogs and message boxes the code shows.
/// </summary>
internal static class TestSupport
{
	private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

	public static string NewDirectory()
	{
		string dir = Path.Combine(Path.GetTempPath(), "msv-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	/// <summary>Writes a store file holding the given top-level folder elements; returns its path.</summary>
	public static string WriteStore(params string[] folders)
	{
		string path = Path.Combine(NewDirectory(), "mailbox.pst");
		File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<PersonalStorage DisplayName=\"mailbox\">" + string.Concat(folders) + "</PersonalStorage>");
		return path;
	}

	public static string Folder(string name, params string[] content)
	{
		return "<Folder DisplayName=\"" + name + "\">" + string.Concat(content) + "</Folder>";
	}

	/// <summary>A mail item; extra is inner XML (attachments, properties, bodies).</summary>
	public static string Mail(string subject, string sender = "Ann", string to = "Bob", string date = "2024-05-01T10:00:00", string extra = "", string messageClass = "IPM.Note", int flags = 1)
	{
		return "<Message MessageClass=\"" + messageClass + "\" Flags=\"" + flags + "\"><Subject>" + subject + "</Subject><SenderName>" + sender + "</SenderName><SenderEmailAddress>" + sender.ToLowerInvariant() + "@example.com</SenderEmailAddress><DisplayTo>" + to + "</DisplayTo><DeliveryTime>" + date + "</DeliveryTime><Body>Body of " + subject + "</Body>" + extra + "</Message>";
	}

	public static string Property(string name, string value)
	{
		return "<Property Name=\"" + name + "\">" + value + "</Property>";
	}

	public static T Get<T>(object owner, string name)
	{
		for (Type t = owner.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo field = t.GetField(name, Any);
			if (field != null)
				return (T)field.GetValue(owner);
			PropertyInfo property = t.GetProperty(name, Any);
			if (property != null)
				return (T)property.GetValue(owner);
		}
		throw new MissingMemberException(owner.GetType().Name, name);
	}

	public static void Set(object owner, string name, object value)
	{
		owner.GetType().GetField(name, Any).SetValue(owner, value);
	}

	public static object Call(object owner, string name, params object[] args)
	{
		return owner.GetType().GetMethod(name, Any).Invoke(owner, args);
	}

	/// <summary>Clicks a control or tool strip item held in a field, as a user's click raises it.</summary>
	public static void Click(object owner, string name)
	{
		object item = Get<object>(owner, name);
		item.GetType().GetMethod("OnClick", Any, null, new[] { typeof(EventArgs) }, null).Invoke(item, new object[] { EventArgs.Empty });
	}

	/// <summary>Pumps messages until the condition holds (worker threads marshal through Invoke).</summary>
	public static void PumpUntil(Func<bool> condition, int milliseconds = 20000)
	{
		DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
		while (!condition())
		{
			Assert.True(DateTime.Now < end, "timed out");
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}

	/// <summary>
	/// Opens the store in a shown main window as a user does (Open, then ImportForm) and waits for
	/// its folder tree.
	/// </summary>
	public static void Open(MainForm main, string path)
	{
		using (new DialogAnswerer(form =>
		{
			Get<TextBox>(form, "fileTextBox").Text = path;
			Click(form, "importButton");
			return true;
		}))
			Click(main, "openToolButton");
		TreeView tree = Get<TreeView>(main, "folderTreeView");
		PumpUntil(() => tree.Nodes.Count > 0);
	}

	/// <summary>The main window as Program creates it, shown, with the store open.</summary>
	public static MainForm OpenInMainWindow(string path)
	{
		MainForm main = new MainForm();
		main.Show();
		Open(main, path);
		return main;
	}

	/// <summary>The text a form shows: a message box's message, else the form's caption.</summary>
	public static string TextOf(Form form)
	{
		FieldInfo message = form.GetType().GetField("msgbox_text", Any);
		return message != null ? (string)message.GetValue(form) : form.Text;
	}
}

/// <summary>
/// While it lives, answers every form that opens (modal dialogs and message boxes, on any thread):
/// each is handed to the handler on its own thread, and closed unless the handler returns true.
/// Seen keeps each form's type name and text, in the order they opened.
/// </summary>
internal sealed class DialogAnswerer : IDisposable
{
	private readonly Func<Form, bool> handler;
	private readonly HashSet<Form> known;
	private readonly System.Threading.Timer timer;

	public readonly List<string> Seen = new List<string>();

	public DialogAnswerer(Func<Form, bool> handler = null)
	{
		this.handler = handler ?? (form => false);
		known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
		timer = new System.Threading.Timer(Poll, null, 100, 100);
	}

	private void Poll(object state)
	{
		Form[] open;
		try
		{
			open = Application.OpenForms.Cast<Form>().ToArray();
		}
		catch (InvalidOperationException)
		{
			return;
		}
		foreach (Form form in open)
		{
			lock (known)
			{
				if (!form.IsHandleCreated || !form.Visible || !known.Add(form))
					continue;
				Seen.Add(form.GetType().Name + ": " + TestSupport.TextOf(form));
			}
			form.BeginInvoke(new MethodInvoker(() =>
			{
				if (!handler(form))
					form.Close();
			}));
		}
	}

	public void Dispose()
	{
		timer.Dispose();
	}
}
