/*
 * Drives the export form through each mode: plain text, a PST store, an Outlook profile folder and
 * one file per card. Each run checks its mode's radio button, puts the target path straight into
 * the private m_path field and calls the export handler itself, inside Dialogs.Dismissing so that
 * no modal box blocks it. Afterwards the progress bar must be full and the button must read
 * "Close". The tests then inspect the written files. Holds searches them for text in UTF-16 and
 * UTF-8.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace vCardConverter.Tests
{
	public class ExportvCardTests
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so each test writes into its own GUID-named
		/// temp folder.
		/// </summary>
		private readonly string m_Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

		/// <summary>
		/// Two cards from an existing file, and one whose file is gone.
		/// </summary>
		private List<vCardLinkList> Cards()
		{
			// The empty cards.vcf gives the first two cards a file that exists. gone.vcf is never
			// created, so the PST and Outlook modes must skip the third card.
			Directory.CreateDirectory(m_Folder);
			string file = Path.Combine(m_Folder, "cards.vcf");
			File.WriteAllText(file, "");
			return new List<vCardLinkList>
			{
				new vCardLinkList { strfilepath = file, SName = "Anna Smith", strPFirst = "Anna", strPLast = "Smith", strPEmail = new List<string> { "anna@acme.example" } },
				new vCardLinkList { strfilepath = file, SName = "Bo Lee", strPFirst = "Bo", strPLast = "Lee", strPEmail = new List<string>() },
				new vCardLinkList { strfilepath = Path.Combine(m_Folder, "gone.vcf"), SName = "Cy Gone", strPFirst = "Cy", strPLast = "Gone", strPEmail = new List<string>() }
			};
		}

		/// <summary>
		/// Picks the mode's radio button and the path as the dialog would, then runs the export.
		/// </summary>
		private static void Export(string radio, string path, List<vCardLinkList> cards)
		{
			// The form is shown so that its controls exist before the export reaches them by name.
			using (var export = new ExportvCard())
			{
				export.vCardAll = cards;
				export.Show();
				Dialogs.Dismissing(() =>
				{
					((RadioButton)export.Controls[radio]).Checked = true;
					typeof(ExportvCard).GetField("m_path", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(export, path);
					export.ExportvCardTo(null, null);
				});
				var bar = (ProgressBar)export.Controls["progressBar1"];
				// A full progress bar and a button reading "Close" are what mark a finished
				// export.
				Assert.Equal(bar.Maximum, bar.Value);
				Assert.Equal("Close", export.Controls["button1"].Text);
			}
		}

		/// <summary>
		/// Decoding from byte 1 catches UTF-16 text that starts at an odd offset, which decoding
		/// from byte 0 would garble.
		/// </summary>
		private static bool Holds(string file, string text)
		{
			// .msg files hold their strings as UTF-16, at even or odd offsets.
			byte[] bytes = File.ReadAllBytes(file);
			return new[] { Encoding.Unicode.GetString(bytes), Encoding.Unicode.GetString(bytes, 1, bytes.Length - 1), Encoding.UTF8.GetString(bytes) }.Any(s => s.Contains(text));
		}

		[Fact]
		public void TextWritesTheHeaderAndOneLinePerCardInTheCodesOrder()
		{
			// Take(2) leaves out the card whose file is gone.
			var cards = Cards().Take(2).ToList();
			// Each string property except the file path is set to its own name, so the output row
			// shows which field lands in each column.
			foreach (PropertyInfo property in typeof(vCardLinkList).GetProperties().Where(p => p.PropertyType == typeof(string) && p.Name != "strfilepath"))
			{
				property.SetValue(cards[0], property.Name);
			}
			// Only email1 and email2 appear in the expected row, so the third address must be
			// dropped.
			cards[0].strPEmail = new List<string> { "email1", "email2", "email3" };

			Export("TEXT", m_Folder, cards);

			string[] lines = File.ReadAllLines(Path.Combine(m_Folder, "vCardOutput.txt"));
			Assert.Equal(3, lines.Length);
			Assert.StartsWith("\tFull Name\t\t\t\t\tFirst Name\tM.I\tLast Name\t", lines[0]);
			// In the data row the fields are joined by double tabs and wrapped in single tabs. For
			// example, the row begins "\tSName\t\tstrPFirst\t\t".
			string[] order = { "SName", "strPFirst", "strPMiddle", "strPLast", "strPTitle", "strPNickname", "email1", "email2",
				"strHStreet", "strHCity", "strHState", "strHCountry", "strHZipcode", "strHPhone", "strHFax", "strHMobile", "strHWebpage",
				"strWStreet", "strWCity", "strWState", "strWZipcode", "strWCountry", "strWWebpage", "strWCompanyName", "strWJobtitle",
				"strWDepartment", "strWPhone", "strWFax", "strWPager", "strNotes" };
			Assert.Equal("\t" + string.Join("\t\t", order) + "\t", lines[1]);
			// The second card's row keeps the same layout, with SName then strPFirst.
			Assert.StartsWith("\tBo Lee\t\tBo\t", lines[2]);
		}

		[Fact]
		public void PstMakesADatedStoreWithAVcardFolderOfContactsAndSkipsCardsWhoseFileIsGone()
		{
			// The culture is set back in finally, so a failed export cannot leave the invariant
			// culture in place for later tests.
			var culture = CultureInfo.CurrentCulture;
			// The invariant culture writes dates with '/', which a file name can't hold.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			try
			{
				Export("rbPst", m_Folder, Cards());
			}
			finally
			{
				CultureInfo.CurrentCulture = culture;
			}

			// The store is a directory, not a single file, and exactly one must match
			// NewPST-*.pst.
			string store = Directory.GetDirectories(m_Folder, "NewPST-*.pst").Single();
			string[] contacts = Directory.GetFiles(Path.Combine(store, "vcard"), "*.msg");
			// Two, not three, because the card whose file is gone is skipped.
			Assert.Equal(2, contacts.Length);
			Assert.Contains(contacts, f => Holds(f, "Anna Smith") && Holds(f, "anna@acme.example"));
			Assert.Contains(contacts, f => Holds(f, "Bo Lee"));
		}

		[Fact]
		public void OutlookAddsTheContactsToTheChosenFolderOfTheProfile()
		{
			// The profile directory is taken from this environment variable, so the mailbox path's
			// Contacts folder resolves under the test folder.
			Environment.SetEnvironmentVariable("OUTLOOK_PROFILE_DIR", Path.Combine(m_Folder, "profile"));

			Export("OL", @"\\Mailbox\Contacts", Cards());

			string[] contacts = Directory.GetFiles(Path.Combine(m_Folder, "profile", "Contacts"), "*.msg");
			Assert.Equal(2, contacts.Length);
			Assert.Contains(contacts, f => Holds(f, "Bo Lee"));
		}

		/// <summary>
		/// Each file mode names its files from the card name with spaces removed, an underscore and
		/// the card's index. The RTF mode writes .txt.
		/// </summary>
		[Theory]
		[InlineData("rbFile", ".msg")]
		[InlineData("HTML", ".html")]
		[InlineData("RTF", ".txt")]
		public void FileModesWriteOneFilePerCardNamedAfterIt(string radio, string extension)
		{
			string output = Path.Combine(m_Folder, "out");

			Export(radio, output, Cards().Take(2).ToList());

			// The names are sorted before the comparison, so the order in which files are written
			// does not matter.
			Assert.Equal(new[] { "AnnaSmith_0" + extension, "BoLee_1" + extension }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
			Assert.True(Holds(Path.Combine(output, "AnnaSmith_0" + extension), "anna@acme.example"));
		}
	}
}
