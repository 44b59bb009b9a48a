// Stand-in for the item classes of the Redemption library (Outlook/MAPI through COM, which no
// registry serves and which needs Outlook). Save writes a real Outlook .msg file through the
// MsgKit package; SaveAs writes the contact's fields as an HTML page or as plain text.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;

namespace Redemption
{
	/// <summary>
	/// An item of a folder or of a .msg file.
	/// </summary>
	public class RDOMail
	{
	}

	/// <summary>
	/// A contact item.
	/// </summary>
	public class RDOContactItem : RDOMail
	{
		private string m_FileName;

		internal RDOContactItem(string fileName)
		{
			m_FileName = fileName;
		}

		public string FullName { get; set; }
		public string FirstName { get; set; }
		public string MiddleName { get; set; }
		public string LastName { get; set; }
		public string Title { get; set; }
		public string NickName { get; set; }
		public string HomeAddressStreet { get; set; }
		public string HomeAddressCity { get; set; }
		public string HomeAddressState { get; set; }
		public string HomeAddressCountry { get; set; }
		public string HomeAddressPostalCode { get; set; }
		public string HomeTelephoneNumber { get; set; }
		public string HomeFaxNumber { get; set; }
		public string MobileTelephoneNumber { get; set; }
		public string PersonalHomePage { get; set; }
		public string BusinessAddressStreet { get; set; }
		public string BusinessAddressCity { get; set; }
		public string BusinessAddressState { get; set; }
		public string BusinessAddressPostalCode { get; set; }
		public string BusinessAddressCountry { get; set; }
		public string BusinessHomePage { get; set; }
		public string CompanyName { get; set; }
		public string JobTitle { get; set; }
		public string Department { get; set; }
		public string BusinessTelephoneNumber { get; set; }
		public string BusinessFaxNumber { get; set; }
		public string PagerNumber { get; set; }
		public string Body { get; set; }
		public string Email1Address { get; set; }
		public string Email2Address { get; set; }
		public string Email3Address { get; set; }

		/// <summary>
		/// Writes the contact as an Outlook .msg file.
		/// </summary>
		public void Save()
		{
			// In this stub Save writes a .msg file through MsgKit, to the name given to the
			// constructor, whereas Redemption's Save commits the item's changes to its store; the
			// Title property is never written here, since contact.Title takes JobTitle.
			using (MsgKit.Contact contact = new MsgKit.Contact(new MsgKit.Sender("", ""), FullName ?? ""))
			{
				contact.GivenName = FirstName;
				contact.MiddleName = MiddleName;
				contact.SurName = LastName;
				contact.NickName = NickName;
				contact.Title = JobTitle;
				contact.DepartmentName = Department;
				contact.CompanyMain = new MsgKit.ContactCompanyMain { Name = CompanyName };
				contact.Home = new MsgKit.ContactHome
				{
					Street = HomeAddressStreet,
					City = HomeAddressCity,
					State = HomeAddressState,
					PostalCode = HomeAddressPostalCode,
					Country = HomeAddressCountry,
					TelephoneNumber = HomeTelephoneNumber,
					FaxNumber = HomeFaxNumber
				};
				contact.Business = new MsgKit.ContactBusiness
				{
					Street = BusinessAddressStreet,
					City = BusinessAddressCity,
					State = BusinessAddressState,
					PostalCode = BusinessAddressPostalCode,
					Country = BusinessAddressCountry,
					TelephoneNumber = BusinessTelephoneNumber,
					FaxNumber = BusinessFaxNumber,
					HomePage = BusinessHomePage
				};
				contact.MobileTelephoneNumber = MobileTelephoneNumber;
				contact.PagerTelephoneNumber = PagerNumber;
				contact.PersonalHomePage = PersonalHomePage;
				contact.Email1 = Address(Email1Address);
				contact.Email2 = Address(Email2Address);
				contact.Email3 = Address(Email3Address);
				contact.BodyText = Body;
				contact.Save(m_FileName);
			}
		}

		/// <summary>
		/// Writes the contact's non-empty fields to path, as an HTML page (olHTML) or as plain
		/// text (olTXT).
		/// </summary>
		public void SaveAs(string path, rdoSaveAsType type)
		{
			StringBuilder text = new StringBuilder();
			if (type == rdoSaveAsType.olHTML)
			{
				text.AppendLine("<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(FullName) + "</title></head><body><table>");
			}
			foreach (KeyValuePair<string, string> field in Fields())
			{
				if (type == rdoSaveAsType.olHTML)
				{
					text.AppendLine("<tr><th>" + field.Key + "</th><td>" + WebUtility.HtmlEncode(field.Value) + "</td></tr>");
				}
				else
				{
					text.AppendLine(field.Key + ":\t" + field.Value);
				}
			}
			if (type == rdoSaveAsType.olHTML)
			{
				text.AppendLine("</table></body></html>");
			}
			File.WriteAllText(path, text.ToString());
		}

		private MsgKit.Address Address(string email)
		{
			return string.IsNullOrEmpty(email) ? null : new MsgKit.Address(email, FullName ?? email);
		}

		private IEnumerable<KeyValuePair<string, string>> Fields()
		{
			foreach (PropertyInfo property in GetType().GetProperties())
			{
				string value = property.GetValue(this) as string;
				if (!string.IsNullOrEmpty(value))
				{
					yield return new KeyValuePair<string, string>(property.Name, value);
				}
			}
		}
	}
}
