namespace vCardConverter
{
	/// <summary>
	/// The types an email address of a vCard can have. The names are the vCard type names, so
	/// the parameter text maps onto them in any case.
	/// </summary>
	[System.Flags]
	public enum EmailAddressType_enum
	{
		/// <summary>
		/// No type is given.
		/// </summary>
		NotSpecified = 0,

		/// <summary>
		/// The preferred address (PREF).
		/// </summary>
		Pref = 1,

		/// <summary>
		/// An Internet address (INTERNET).
		/// </summary>
		Internet = 2,

		/// <summary>
		/// An X.400 address (X400).
		/// </summary>
		X400 = 4,

		/// <summary>
		/// A home address (HOME).
		/// </summary>
		Home = 8,

		/// <summary>
		/// A work address (WORK).
		/// </summary>
		Work = 16
	}
}
