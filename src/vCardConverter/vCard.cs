using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace vCardConverter
{
	/// <summary>
	/// One contact card read from a .vcf file: its property items, email addresses and phone
	/// numbers.
	/// </summary>
	public class vCard
	{
		#region Constructor
		/// <summary>
		/// The default constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal vCard()
		{
			m_Items = new ItemCollection();
		}
		#endregion

		#region Internal Fields
		/// <summary>
		/// The property items of the card.
		/// </summary>
		private ItemCollection m_Items;

		/// <summary>
		/// The email addresses, built from the items on first use.
		/// </summary>
		private EmailAddressCollection m_EmailAddresses;

		/// <summary>
		/// The phone numbers, built from the items on first use.
		/// </summary>
		private PhoneNumberCollection m_PhoneNumbers;
		#endregion

		#region Public API
		/// <summary>
		/// Reads every card (BEGIN:VCARD ... END:VCARD) of the text of a .vcf file, vCard 2.1 or
		/// 3.0. Folded lines are joined, quoted-printable values are decoded, soft line breaks
		/// included, BASE64 values are kept as base64 text, and group prefixes such as "item1."
		/// are dropped from the names.
		/// </summary>
		/// <param name="text">The text of the file.</param>
		/// <returns>The cards in their order in the text; an empty list when it holds none.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<vCard> Parse(string text)
		{
			// Unfolded lines: a line that starts with a space or tab continues the one before, a
			// quoted-printable line that ends in "=" goes on in the next line, and a vCard 2.1
			// BASE64 value goes on until a blank line.
			List<string> lines = new List<string>();
			foreach (string line in text.Replace("\r\n", "\n").Split('\n', '\r'))
			{
				string last = lines.Count > 0 ? lines[lines.Count - 1] : null;
				string lastName = last == null ? "" : last.Split(':')[0].ToUpperInvariant();
				if (last != null && lastName.Contains("QUOTED-PRINTABLE") && last.EndsWith("="))
				{
					lines[lines.Count - 1] = last + "\r\n" + line;
				}
				else if (last != null && (line.StartsWith(" ") || line.StartsWith("\t")))
				{
					lines[lines.Count - 1] = last + line.Substring(1);
				}
				else if (last != null && lastName.Contains("BASE64") && line.Trim() != "" && !line.Contains(":"))
				{
					lines[lines.Count - 1] = last + line;
				}
				else
				{
					lines.Add(line);
				}
			}

			List<vCard> cards = new List<vCard>();
			vCard card = null;
			foreach (string line in lines)
			{
				int colon = line.IndexOf(':');
				if (colon < 0)
				{
					continue;
				}
				string[] nameParameters = line.Substring(0, colon).Split(new char[] { ';' }, 2);
				string name = nameParameters[0].Substring(nameParameters[0].IndexOf('.') + 1).Trim().ToUpperInvariant();
				string parameters = nameParameters.Length > 1 ? nameParameters[1] : "";
				string value = line.Substring(colon + 1);
				if (name == "BEGIN" && value.Trim().ToUpperInvariant() == "VCARD")
				{
					card = new vCard();
				}
				else if (name == "END" && value.Trim().ToUpperInvariant() == "VCARD" && card != null)
				{
					cards.Add(card);
					card = null;
				}
				else if (card != null)
				{
					string encoding = parameters.ToUpperInvariant();
					if (encoding.Contains("QUOTED-PRINTABLE"))
					{
						value = QuotedPrintable.Decode(value);
					}
					else if (encoding.Contains("BASE64") || Regex.IsMatch(encoding, @"ENCODING=B\b"))
					{
						value = Regex.Replace(value, @"\s", "");
					}
					card.Items.Add(name, parameters, value);
				}
			}
			return cards;
		}

		/// <summary>
		/// The property items of the card.
		/// </summary>
		public ItemCollection Items
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_Items;
			}
		}

		/// <summary>
		/// The email addresses of the card; adding or removing one here changes the items too.
		/// </summary>
		public EmailAddressCollection EmailAddresses
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (m_EmailAddresses == null)
				{
					m_EmailAddresses = new EmailAddressCollection(this);
				}
				return m_EmailAddresses;
			}
		}

		/// <summary>
		/// The phone numbers of the card; adding or removing one here changes the items too.
		/// </summary>
		public PhoneNumberCollection PhoneNumbers
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (m_PhoneNumbers == null)
				{
					m_PhoneNumbers = new PhoneNumberCollection(this);
				}
				return m_PhoneNumbers;
			}
		}
		#endregion
	}
}
