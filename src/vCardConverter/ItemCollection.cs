using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace vCardConverter
{
	/// <summary>
	/// Container class that houses the property items of a vCard, in the order they were read.
	/// </summary>
	public class ItemCollection
	{
		#region Constructor
		/// <summary>
		/// The default constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ItemCollection()
		{
			m_Items = new List<Item>();
		}
		#endregion

		#region Internal Fields
		/// <summary>
		/// The list of items.
		/// </summary>
		private List<Item> m_Items;
		#endregion

		#region Public API
		/// <summary>
		/// Adds an item to the vCard.
		/// </summary>
		/// <param name="name">The property name, for example "TEL".</param>
		/// <param name="parameters">The parameter text, for example "HOME,FAX".</param>
		/// <param name="value">The value.</param>
		/// <returns>The new item.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Item Add(string name, string parameters, string value)
		{
			Item item = new Item(name, parameters, value);
			m_Items.Add(item);
			return item;
		}

		/// <summary>
		/// Removes an item from the vCard.
		/// </summary>
		/// <param name="item">The item to be removed.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Remove(Item item)
		{
			m_Items.Remove(item);
		}

		/// <summary>
		/// Gets the items with the given property name, in their order on the card.
		/// </summary>
		/// <param name="name">The property name, in any case.</param>
		/// <returns>The matching items; an empty array when there are none.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Item[] Get(string name)
		{
			return m_Items.FindAll(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase)).ToArray();
		}
		#endregion
	}
}
