// Stand-in for the product's hidden string table, which the first commit does not hold. It
// decodes nothing and holds no text: Get(n) gives the number n itself, so each string shows as
// its number.
namespace StringTable
{
	/// <summary>
	/// The stand-in string table.
	/// </summary>
	internal static class LookupStrings
	{
		/// <summary>
		/// Gives the number as text, in place of the hidden string it stands for.
		/// </summary>
		public static string Get(int number)
		{
			return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
