/*
 * Stores one contact's fields as independent read-write auto-properties with no constructor,
 * validation or logic, so callers fill and read each value directly. Every string property starts
 * as null until a caller assigns it.
 */
namespace vCardConverter
{
    // Represents a vCard entry
    public class vCardLinkList
    {
        public string strfilepath { get; set; }

        public string strPFirst { get; set; }

        public string strPMiddle { get; set; }

        public string strPLast { get; set; }

        public string strPTitle { get; set; }

        public string strPDisplay { get; set; }

        public string strPNickname { get; set; }

        public string strPBirthday { get; set; }

        /// <summary>
        /// The list has no initializer, so it is null on a new instance. Calling Add before
        /// assigning a list throws NullReferenceException.
        /// </summary>
        public System.Collections.Generic.List<string> strPEmail { get; set; }

        public string strHStreet { get; set; }

        public string strHCity { get; set; }

        public string strHState { get; set; }

        public string strHCountry { get; set; }

        public string strHZipcode { get; set; }

        public string strHPhone { get; set; }

        public string strHFax { get; set; }

        public string strHMobile { get; set; }

        public string strHWebpage { get; set; }

        public string strWStreet { get; set; }

        public string strWCity { get; set; }

        public string strWState { get; set; }

        public string strWZipcode { get; set; }

        public string strWCountry { get; set; }

        public string strWWebpage { get; set; }

        public string strWCompanyName { get; set; }

        public string strWJobtitle { get; set; }

        public string strWDepartment { get; set; }

        public string strWPhone { get; set; }

        public string strWOffice { get; set; }

        public string strWFax { get; set; }

        public string strWPager { get; set; }

        public string strNotes { get; set; }

        /// <summary>
        /// The S-prefixed properties are backed separately from the str-prefixed ones. For example,
        /// setting SEmail leaves strPEmail unchanged, and each pair must be kept in step by whoever
        /// writes them.
        /// </summary>
        public string SName { get; set; }

        public string SEmail { get; set; }

        public string Shomephone { get; set; }

        public string Spager { get; set; }

        public string Smobile { get; set; }

        public string Soffice { get; set; }

        public string SBusinesswebpage { get; set; }

        public string Spersonalwebpage { get; set; }

        public string Sbusinessphone { get; set; }

        public string SBusinessFax { get; set; }

        public string SJobtitle { get; set; }

        public string SDepartment { get; set; }

        public string SCompanyName { get; set; }

        /// <summary>
        /// Image implements IDisposable, and this class never disposes it, so releasing it is left
        /// to code outside this class.
        /// </summary>
        public System.Drawing.Image Photo { get; set; }
    }
}
