using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace vCardConverter
{
	/// <summary>
	/// list of phone numbers that are supported by the vCard.
	/// </summary>
	public class PhoneNumberCollection : System.Collections.IEnumerable
	{
		#region Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PhoneNumberCollection(vCard owner)
		{
			// The list is filled once from the owner's TEL items; later changes made straight to
			// owner.Items do not show here.
			m_Owner = owner;
			m_PhoneNumbers = new List<PhoneNumber>();

			foreach (Item i in owner.Items.Get("TEL"))
			{
				m_PhoneNumbers.Add(new PhoneNumber(i));
			}
		}
		#endregion

		#region Internal Fields
		/// <summary>
		/// The list of phone numbers.
		/// </summary>
		private List<PhoneNumber> m_PhoneNumbers;

		/// <summary>
		/// Owner of the phone numbers.
		/// </summary>
		private vCard m_Owner;
		#endregion

		#region Public API
		/// <summary>
		/// Adds a new phone number to the vCard.
		/// </summary>
		/// <param name="type">The type of phone number to add.</param>
		/// <param name="number">The phone number value.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(PhoneNumberType_enum type, string number)
		{
			// The card item is created first and then wrapped; unlike the email collection,
			// nothing is returned.
			Item i = m_Owner.Items.Add("TEL", PhoneNumber.ToString(type), number);
			m_PhoneNumbers.Add(new PhoneNumber(i, type, number));
		}

		/// <summary>
		/// Removes a phone number from the vCard.
		/// </summary>
		/// <param name="item">The phone number to be removed.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Remove(PhoneNumber item)
		{
			// Both the card item and the wrapper must go, or the card and this list fall out of
			// step.
			m_Owner.Items.Remove(item.Item);
			m_PhoneNumbers.Remove(item);
		}

		/// <summary>
		/// Clears all the phone numbers from the vCard.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			// The loop only reads m_PhoneNumbers, so it can run before the list is cleared.
			foreach (PhoneNumber pn in m_PhoneNumbers)
			{
				m_Owner.Items.Remove(pn.Item);
			}

			m_PhoneNumbers.Clear();
		}

		/// <summary>
		/// The number of phone numbers.
		/// </summary>
		public int Count
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_PhoneNumbers.Count;
			}
		}

		/// <summary>
		/// Enumerator implementation.
		/// </summary>
		/// <returns>A special enumerator that will help to enumerate through the collection.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Collections.IEnumerator GetEnumerator()
		{
			// Items come back as object and need a cast to PhoneNumber.
			return m_PhoneNumbers.GetEnumerator();
		}
		#endregion
	}
}
