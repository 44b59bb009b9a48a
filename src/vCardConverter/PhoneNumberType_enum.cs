namespace vCardConverter
{
	/// <summary>
	/// The types a phone number of a vCard can have. The names are the vCard type names, so the
	/// parameter text maps onto them in any case.
	/// </summary>
	[System.Flags]
	public enum PhoneNumberType_enum
	{
		/// <summary>
		/// No type is given.
		/// </summary>
		NotSpecified = 0,

		/// <summary>
		/// The preferred number (PREF).
		/// </summary>
		Pref = 1,

		/// <summary>
		/// A home number (HOME).
		/// </summary>
		Home = 2,

		/// <summary>
		/// A work number (WORK).
		/// </summary>
		Work = 4,

		/// <summary>
		/// A voice number (VOICE).
		/// </summary>
		Voice = 8,

		/// <summary>
		/// A fax number (FAX).
		/// </summary>
		Fax = 16,

		/// <summary>
		/// A number with voice messaging (MSG).
		/// </summary>
		Msg = 32,

		/// <summary>
		/// A mobile number (CELL).
		/// </summary>
		Cell = 64,

		/// <summary>
		/// A pager number (PAGER).
		/// </summary>
		Pager = 128,

		/// <summary>
		/// A bulletin board number (BBS).
		/// </summary>
		Bbs = 256,

		/// <summary>
		/// A modem number (MODEM).
		/// </summary>
		Modem = 512,

		/// <summary>
		/// A car phone number (CAR).
		/// </summary>
		Car = 1024,

		/// <summary>
		/// An ISDN number (ISDN).
		/// </summary>
		Isdn = 2048,

		/// <summary>
		/// A video phone number (VIDEO).
		/// </summary>
		Video = 4096,

		/// <summary>
		/// A personal communication services number (PCS).
		/// </summary>
		Pcs = 8192
	}
}
