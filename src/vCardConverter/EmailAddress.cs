using System;
using System.Runtime.CompilerServices;

namespace vCardConverter
{
	/// <summary>
	/// An email address of a vCard, read from and kept with its EMAIL item.
	/// </summary>
	public class EmailAddress
	{
		#region Constructor
		/// <summary>
		/// Reads the type and the address from an EMAIL item.
		/// </summary>
		/// <param name="item">The EMAIL item of the card.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EmailAddress(Item item)
		{
			m_Item = item;
			m_Email = item.Value;
			// Type names the enum does not know, such as X-custom types, are passed over.
			foreach (string type in item.GetTypes())
			{
				EmailAddressType_enum flag;
				if (Enum.TryParse(type, true, out flag)) { m_Type |= flag; }
			}
		}

		/// <summary>
		/// Wraps an item that was added with the given type and address.
		/// </summary>
		/// <param name="item">The EMAIL item of the card.</param>
		/// <param name="type">The type of the address.</param>
		/// <param name="email">The address.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EmailAddress(Item item, EmailAddressType_enum type, string email)
		{
			m_Item = item;
			m_Type = type;
			m_Email = email;
		}
		#endregion

		#region Internal Fields
		/// <summary>
		/// The EMAIL item of the card.
		/// </summary>
		private Item m_Item;

		/// <summary>
		/// The type of the address.
		/// </summary>
		private EmailAddressType_enum m_Type;

		/// <summary>
		/// The address.
		/// </summary>
		private string m_Email;
		#endregion

		#region Public API
		/// <summary>
		/// Gives the parameter text of a type, for example "INTERNET,HOME", or "" for none.
		/// </summary>
		/// <param name="type">The type of an address.</param>
		/// <returns>The parameter text for the EMAIL item.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ToString(EmailAddressType_enum type)
		{
			return type == EmailAddressType_enum.NotSpecified ? "" : type.ToString().ToUpperInvariant().Replace(" ", "");
		}

		/// <summary>
		/// The EMAIL item of the card that holds this address.
		/// </summary>
		public Item Item
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_Item;
			}
		}

		/// <summary>
		/// The type of the address.
		/// </summary>
		public EmailAddressType_enum EmailType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_Type;
			}
		}

		/// <summary>
		/// The address.
		/// </summary>
		public string Email
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_Email;
			}
		}
		#endregion
	}
}
