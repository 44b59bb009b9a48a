using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace vCardConverter
{
	/// <summary>
	/// Container class that houses the email addresses for the vCard.
	/// </summary>
	public class EmailAddressCollection : System.Collections.IEnumerable
	{
		#region Constructor
		/// <summary>
		/// The default constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EmailAddressCollection(vCard owner)
		{
			// The list is filled once from the owner's EMAIL items; later changes made straight to
			// owner.Items do not show here.
			m_Owner = owner;
			m_EmailAddresses = new List<EmailAddress>();

			foreach (Item i in owner.Items.Get("EMAIL"))
			{
				m_EmailAddresses.Add(new EmailAddress(i));
			}
		}
		#endregion

		#region Internal Fields
		/// <summary>
		/// A list of email addresses.
		/// </summary>
		private List<EmailAddress> m_EmailAddresses;

		/// <summary>
		/// Owner of the email addresses.
		/// </summary>
		private vCard m_Owner;
		#endregion

		#region Public API
		/// <summary>
		/// Adds an email address to the vCard.
		/// </summary>
		/// <param name="type">The type of email address to add.</param>
		/// <param name="email">The email address value.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EmailAddress Add(EmailAddressType_enum type, string email)
		{
			// The item is added to the card first and then wrapped, so the card and this list stay
			// in step.
			Item i = m_Owner.Items.Add("EMAIL", EmailAddress.ToString(type), email);
			EmailAddress newEmailAddres = new EmailAddress(i, type, email);
			m_EmailAddresses.Add(newEmailAddres);
			return newEmailAddres;
		}

		/// <summary>
		/// Removes an email address from the vCard.
		/// </summary>
		/// <param name="item">The email address to be removed.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Remove(EmailAddress item)
		{
			// Both the card item and the wrapper must go; removing only one would leave them out
			// of step.
			m_Owner.Items.Remove(item.Item);
			m_EmailAddresses.Remove(item);
		}

		/// <summary>
		/// Clears all the email addresses from the vCard.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			// The loop only reads m_EmailAddresses, so it can run before the list is cleared.
			foreach (EmailAddress ea in m_EmailAddresses)
			{
				m_Owner.Items.Remove(ea.Item);
			}

			m_EmailAddresses.Clear();
		}

		/// <summary>
		/// The number of email addresses for the owner.
		/// </summary>
		public int Count
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_EmailAddresses.Count;
			}
		}

		/// <summary>
		/// Enumerator implementaton.
		/// </summary>
		/// <returns>A special enumerator that will help to enumerate through the collection.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Collections.IEnumerator GetEnumerator()
		{
			// Items come back as object and need a cast to EmailAddress.
			return m_EmailAddresses.GetEnumerator();
		}
		#endregion

		/// <summary>
		/// Accesses an email address by index.
		/// </summary>
		public EmailAddress this[int index]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
				return m_EmailAddresses[index];
			}
		}
	}
}
