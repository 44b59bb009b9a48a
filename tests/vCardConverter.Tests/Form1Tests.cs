/*
 * Builds a temp folder holding a two-card file, a nested 3.0 card with escapes, addresses, typed
 * phones, URLs and a generated photo, and a file with no card. LoadFolder must map every card into
 * vCardAll. The test checks where each vCard property lands, including the S-prefixed field that
 * mirrors many str fields.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace vCardConverter.Tests
{
	public class Form1Tests
	{
		[Fact]
		public void LoadingAFolderMapsEveryCardOfEveryFile()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			// The "sub" folder checks that loading also descends into subfolders.
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			File.WriteAllText(Path.Combine(folder, "two.vcf"), CardModelTests.TwoCards);
			string photo;
			// A 4 by 3 PNG is made at run time, and its size is checked again after the ENCODING=b
			// photo is decoded.
			using (var bitmap = new Bitmap(4, 3))
			using (var stream = new MemoryStream())
			{
				bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
				photo = Convert.ToBase64String(stream.ToArray());
			}
			string third = Path.Combine(folder, "sub", "one.vcf");
			// "\\," must become a comma and "\\n" a line break. The ADR components follow the
			// vCard order: post box, extended, street, city, region, postal code, country.
			File.WriteAllText(third, "BEGIN:VCARD\r\nVERSION:3.0\r\nN:Lee;Bo;;;\r\nFN:Bo Lee\r\nNICKNAME:Bobo\r\nBDAY:1990-05-01\r\n" +
				"ORG:Acme\\, Inc.;Sales\r\nTITLE:Manager\r\nNOTE:line one\\nline two\r\n" +
				"ADR;TYPE=HOME:;;1 Main St;Springfield;IL;62701;USA\r\nADR;TYPE=WORK:;;2 Market Rd;Metropolis;NY;10001;USA\r\n" +
				"TEL;TYPE=CELL:555-0111\r\nTEL;TYPE=PAGER:555-0222\r\nTEL;TYPE=WORK,VOICE:555-0333\r\n" +
				"URL:http://bo.example\r\nURL;TYPE=WORK:http://acme.example\r\nPHOTO;ENCODING=b;TYPE=PNG:" + photo + "\r\nEND:VCARD\r\n");
			// Text with no BEGIN:VCARD yields no card.
			File.WriteAllText(Path.Combine(folder, "none.vcf"), "no card here\r\n");

			using (var form = new Form1())
			{
				form.LoadFolder(folder);

				// Two cards from two.vcf, one from sub/one.vcf and none from none.vcf make 3.
				Assert.Equal(3, form.vCardAll.Count);
				var john = form.vCardAll.Single(c => c.strPLast == "Doe");
				// N's components Doe;John;Q;Dr. fill last, first, middle and title.
				Assert.Equal(new[] { "John", "Q", "Dr.", "John Doe", "John Doe" }, new[] { john.strPFirst, john.strPMiddle, john.strPTitle, john.strPDisplay, john.SName });
				// TEL;HOME;VOICE fills the home phone pair, and TEL;WORK;FAX fills the business
				// fax pair.
				Assert.Equal(new[] { "555-0100", "555-0100", "555-0199", "555-0199" }, new[] { john.strHPhone, john.Shomephone, john.strWFax, john.SBusinessFax });
				Assert.Equal(new[] { "john@example.com" }, john.strPEmail);
				Assert.Equal("john@example.com", john.SEmail);
				Assert.Equal("Café and a long note, softly broken", john.strNotes);
				// Anna's TYPE=HOME,FAX number goes to the home fax.
				Assert.Equal("555-0200", form.vCardAll.Single(c => c.strPLast == "Smith").strHFax);

				var bo = form.vCardAll.Single(c => c.strPLast == "Lee");
				Assert.Equal(third, bo.strfilepath);
				Assert.Empty(bo.strPEmail);
				// A card with no EMAIL gets an empty list but a null SEmail.
				Assert.Null(bo.SEmail);
				// ORG splits on the unescaped ';' into company and department, while the escaped
				// comma stays in the company.
				Assert.Equal(new[] { "Bobo", "1990-05-01", "Acme, Inc.", "Acme, Inc.", "Sales", "Sales", "Manager", "Manager", "line one" + Environment.NewLine + "line two" },
					new[] { bo.strPNickname, bo.strPBirthday, bo.strWCompanyName, bo.SCompanyName, bo.strWDepartment, bo.SDepartment, bo.strWJobtitle, bo.SJobtitle, bo.strNotes });
				Assert.Equal(new[] { "1 Main St", "Springfield", "IL", "62701", "USA" }, new[] { bo.strHStreet, bo.strHCity, bo.strHState, bo.strHZipcode, bo.strHCountry });
				Assert.Equal(new[] { "2 Market Rd", "Metropolis", "NY", "10001", "USA" }, new[] { bo.strWStreet, bo.strWCity, bo.strWState, bo.strWZipcode, bo.strWCountry });
				// CELL maps to mobile, PAGER to pager, and WORK,VOICE to the business phone.
				Assert.Equal(new[] { "555-0111", "555-0111", "555-0222", "555-0222", "555-0333", "555-0333" }, new[] { bo.strHMobile, bo.Smobile, bo.strWPager, bo.Spager, bo.strWPhone, bo.Sbusinessphone });
				// A URL with no TYPE goes to the home webpage, and TYPE=WORK goes to the work
				// webpage.
				Assert.Equal(new[] { "http://bo.example", "http://bo.example", "http://acme.example", "http://acme.example" }, new[] { bo.strHWebpage, bo.Spersonalwebpage, bo.strWWebpage, bo.SBusinesswebpage });
				Assert.Equal(new Size(4, 3), bo.Photo.Size);
				// No property in the card fills the office, so it stays null.
				Assert.Null(bo.strWOffice);
			}
		}
	}
}
