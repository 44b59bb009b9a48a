using System;
using System.Runtime.CompilerServices;

namespace vCardConverter
{
	/// <summary>
	/// A phone number of a vCard, read from and kept with its TEL item.
	/// </summary>
	public class PhoneNumber
	{
		#region Constructor
		/// <summary>
		/// Reads the type and the number from a TEL item.
		/// </summary>
		/// <param name="item">The TEL item of the card.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PhoneNumber(Item item)
		{
			m_Item = item;
			m_Number = item.Value;
			// Type names the enum does not know, such as X-custom types, are passed over.
			foreach (string type in item.GetTypes())
			{
				PhoneNumberType_enum flag;
				if (Enum.TryParse(type, true, out flag)) { m_Type |= flag; }
			}
		}

		/// <summary>
		/// Wraps an item that was added with the given type and number.
		/// </summary>
		/// <param name="item">The TEL item of the card.</param>
		/// <param name="type">The type of the number.</param>
		/// <param name="number">The number.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PhoneNumber(Item item, PhoneNumberType_enum type, string number)
		{
			m_Item = item;
			m_Type = type;
			m_Number = number;
		}
		#endregion

		#region Internal Fields
		/// <summary>
		/// The TEL item of the card.
		/// </summary>
		private Item m_Item;

		/// <summary>
		/// The type of the number.
		/// </summary>
		private PhoneNumberType_enum m_Type;

		/// <summary>
		/// The number.
		/// </summary>
		private string m_Number;
		#endregion

		#region Public API
		/// <summary>
		/// Gives the parameter text of a type, for example "HOME,FAX", or "" for none.
		/// </summary>
		/// <param name="type">The type of a number.</param>
		/// <returns>The parameter text for the TEL item.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ToString(PhoneNumberType_enum type)
		{
			return type == PhoneNumberType_enum.NotSpecified ? "" : type.ToString().ToUpperInvariant().Replace(" ", "");
		}

		/// <summary>
		/// The TEL item of the card that holds this number.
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
		/// The type of the number.
		/// </summary>
		public PhoneNumberType_enum NumberType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_Type;
			}
		}

		/// <summary>
		/// The number.
		/// </summary>
		public string Number
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_Number;
			}
		}
		#endregion
	}
}
