// Stand-in for the enums of the Redemption library (Outlook/MAPI through COM, which no registry
// serves and which needs Outlook). The values are Outlook's.
namespace Redemption
{
	/// <summary>
	/// The kinds of default folder; only contacts folders are made here.
	/// </summary>
	public enum rdoDefaultFolders
	{
		olFolderContacts = 10
	}

	/// <summary>
	/// The formats an item can be saved in.
	/// </summary>
	public enum rdoSaveAsType
	{
		olTXT = 0,
		olMSG = 3,
		olHTML = 5
	}
}
