// Stand-in for the folder classes of the Redemption library (Outlook/MAPI through COM, which no
// registry serves and which needs Outlook). A folder is a folder on disk, and its contact items
// are .msg files in it.
using System;
using System.IO;

namespace Redemption
{
	/// <summary>
	/// A folder of a store.
	/// </summary>
	public class RDOFolder
	{
		internal RDOFolder(RDOStore store, RDOFolder parent, string name, string diskPath)
		{
			Store = store;
			Parent = parent;
			Name = name;
			DiskPath = diskPath;
			Folders = new RDOFolders(this);
			Items = new RDOItems(this);
		}

		public string Name { get; private set; }

		/// <summary>
		/// The folder above; null for the store's root.
		/// </summary>
		public RDOFolder Parent { get; private set; }

		public RDOStore Store { get; private set; }

		public RDOFolders Folders { get; private set; }

		public RDOItems Items { get; private set; }

		internal string DiskPath { get; private set; }
	}

	/// <summary>
	/// The subfolders of a folder.
	/// </summary>
	public class RDOFolders
	{
		private RDOFolder m_Parent;

		internal RDOFolders(RDOFolder parent)
		{
			m_Parent = parent;
		}

		/// <summary>
		/// Makes a subfolder; throws when it exists already.
		/// </summary>
		public RDOFolder Add(string name, rdoDefaultFolders type)
		{
			string path = Path.Combine(m_Parent.DiskPath, name);
			if (Directory.Exists(path))
			{
				throw new IOException("The folder exists already: " + name);
			}
			Directory.CreateDirectory(path);
			return new RDOFolder(m_Parent.Store, m_Parent, name, path);
		}

		/// <summary>
		/// The subfolder with the name; throws when there is none.
		/// </summary>
		internal RDOFolder this[string name]
		{
			get
			{
				string path = Path.Combine(m_Parent.DiskPath, name);
				if (!Directory.Exists(path))
				{
					throw new DirectoryNotFoundException("No such folder: " + name);
				}
				return new RDOFolder(m_Parent.Store, m_Parent, name, path);
			}
		}
	}

	/// <summary>
	/// The items of a folder.
	/// </summary>
	public class RDOItems
	{
		private RDOFolder m_Folder;

		internal RDOItems(RDOFolder folder)
		{
			m_Folder = folder;
		}

		/// <summary>
		/// A new contact item, which Save writes as a new .msg file in the folder.
		/// </summary>
		public RDOMail Add(string messageClass)
		{
			return new RDOContactItem(Path.Combine(m_Folder.DiskPath, Guid.NewGuid().ToString("N") + ".msg"));
		}
	}
}
