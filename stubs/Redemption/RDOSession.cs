// Stand-in for the session and store classes of the Redemption library (Outlook/MAPI through
// COM, which no registry serves and which needs Outlook). A store is a folder on disk: a PST
// store is a folder named like the .pst file (no served package writes PST), and the default
// Outlook profile's mailbox is the folder that the OUTLOOK_PROFILE_DIR environment variable
// names, by default OutlookProfile under the user's local application data.
using System;
using System.IO;
using System.Windows.Forms;

namespace Redemption
{
	/// <summary>
	/// A session, logged on to one store at a time.
	/// </summary>
	public class RDOSessionClass
	{
		private RDOStore m_Store;

		/// <summary>
		/// Opens the default profile's mailbox, "Mailbox", with its Contacts folder.
		/// </summary>
		public void Logon(object profileName, object password, object showDialog, object newSession, object parentWindowHandle, object noMailbox)
		{
			string folder = Environment.GetEnvironmentVariable("OUTLOOK_PROFILE_DIR");
			if (string.IsNullOrEmpty(folder))
			{
				folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "OutlookProfile");
			}
			Directory.CreateDirectory(Path.Combine(folder, "Contacts"));
			m_Store = new RDOStore("Mailbox", folder);
		}

		/// <summary>
		/// Makes the store's folder at path and logs on to it.
		/// </summary>
		public RDOStore LogonPstStore(string path, int format, string displayName, string password, int encryption)
		{
			Directory.CreateDirectory(path);
			m_Store = new RDOPstStore(displayName, path);
			return m_Store;
		}

		public bool LoggedOn
		{
			get { return m_Store != null; }
		}

		public void Logoff()
		{
			m_Store = null;
		}

		/// <summary>
		/// Finds a folder of the logged-on store by a path such as @"\\Store\A\B"; "\\Store"
		/// alone is the store's IPM_SUBTREE. An unknown store or folder throws.
		/// </summary>
		public RDOFolder GetFolderFromPath(string path)
		{
			string[] names = path.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
			if (m_Store == null || names.Length == 0 || names[0] != m_Store.Name)
			{
				throw new ArgumentException("No such folder: " + path);
			}
			RDOFolder folder = m_Store.IpmSubtree;
			for (int i = 1; i < names.Length; i++)
			{
				folder = folder.Folders[names[i]];
			}
			return folder;
		}

		/// <summary>
		/// Lets the user choose a folder of the logged-on store; null when cancelled or when the
		/// choice lies outside the store.
		/// </summary>
		public RDOFolder PickFolder(string a, string caption, string b, string c, string d)
		{
			string root = Path.GetFullPath(m_Store.IpmSubtree.DiskPath).TrimEnd(Path.DirectorySeparatorChar);
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.Description = caption;
				dialog.SelectedPath = root;
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return null;
				}
				string chosen = Path.GetFullPath(dialog.SelectedPath).TrimEnd(Path.DirectorySeparatorChar);
				if (chosen != root && !chosen.StartsWith(root + Path.DirectorySeparatorChar))
				{
					return null;
				}
				RDOFolder folder = m_Store.IpmSubtree;
				foreach (string name in chosen.Substring(root.Length).Split(new char[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries))
				{
					folder = folder.Folders[name];
				}
				return folder;
			}
		}

		/// <summary>
		/// A new contact item that Save writes to path.
		/// </summary>
		public RDOMail CreateMessageFromMsgFile(string path, string messageClass, rdoSaveAsType format)
		{
			return new RDOContactItem(path);
		}
	}

	/// <summary>
	/// A store: a root folder that holds IPM_SUBTREE, the store's folder on disk.
	/// </summary>
	public class RDOStore
	{
		internal RDOStore(string name, string path)
		{
			Name = name;
			IpmSubtree = new RDOFolder(this, new RDOFolder(this, null, "", null), "IPM_SUBTREE", path);
		}

		public string Name { get; private set; }

		internal RDOFolder IpmSubtree { get; private set; }
	}

	/// <summary>
	/// A store logged on from a PST file.
	/// </summary>
	public class RDOPstStore : RDOStore
	{
		internal RDOPstStore(string name, string path) : base(name, path)
		{
		}
	}
}
