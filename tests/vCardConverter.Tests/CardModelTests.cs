/*
 * Tests parsing vCard text into card objects, the quoted-printable codec, and the typed email and
 * phone collections, whose Add, Remove and Clear must keep the card's raw Items in step. TwoCards
 * is also written to disk by the folder-loading test.
 */
using System;
using System.Linq;
using Xunit;

namespace vCardConverter.Tests
{
	public class CardModelTests
	{
		/// <summary>
		/// The first card is version 2.1, with a quoted-printable NOTE split by a soft break and
		/// bare TEL type parameters. The second is 3.0, with FN folded onto a line led by two
		/// spaces, a grouped "item1." EMAIL and comma-separated TYPE= lists.
		/// </summary>
		internal const string TwoCards =
			"BEGIN:VCARD\r\nVERSION:2.1\r\nN:Doe;John;Q;Dr.;\r\nFN:John Doe\r\n" +
			"NOTE;ENCODING=QUOTED-PRINTABLE;CHARSET=UTF-8:Caf=C3=A9 and a long note, softly=\r\n broken\r\n" +
			"TEL;HOME;VOICE:555-0100\r\nTEL;WORK;FAX:555-0199\r\nEMAIL;INTERNET:john@example.com\r\nEND:VCARD\r\n" +
			"BEGIN:VCARD\r\nVERSION:3.0\r\nN:Smith;Anna;;;\r\nFN:Anna\r\n  Smith\r\n" +
			"item1.EMAIL;TYPE=INTERNET,WORK:anna@acme.example\r\nTEL;TYPE=HOME,FAX:555-0200\r\nEND:VCARD\r\n";

		[Fact]
		public void ParsesBothVersionsOfATwoCardFile()
		{
			var cards = vCard.Parse(TwoCards);

			Assert.Equal(2, cards.Count);
			// The escapes are decoded as UTF-8, following CHARSET, and the soft break "=\r\n"
			// joins the two lines.
			Assert.Equal("Café and a long note, softly broken", cards[0].Items.Get("NOTE")[0].Value);
			var john = cards[0].PhoneNumbers.Cast<PhoneNumber>().ToList();
			// Bare parameters such as HOME;VOICE combine into one flag value.
			Assert.Equal(PhoneNumberType_enum.Home | PhoneNumberType_enum.Voice, john[0].NumberType);
			Assert.Equal(PhoneNumberType_enum.Work | PhoneNumberType_enum.Fax, john[1].NumberType);
			// Unfolding drops the line break and one of the two leading spaces, giving "Anna
			// Smith".
			Assert.Equal("Anna Smith", cards[1].Items.Get("FN")[0].Value);
			var anna = cards[1].EmailAddresses[0];
			Assert.Equal("anna@acme.example", anna.Email);
			// The TYPE=INTERNET,WORK list is read as combined flags even behind the "item1." group
			// prefix.
			Assert.Equal(EmailAddressType_enum.Internet | EmailAddressType_enum.Work, anna.EmailType);
			Assert.Equal(PhoneNumberType_enum.Home | PhoneNumberType_enum.Fax, ((PhoneNumber)cards[1].PhoneNumbers.Cast<object>().Single()).NumberType);
		}

		[Fact]
		public void QuotedPrintableBreaksBeforeAnEscapeAndKeepsHardLineBreaks()
		{
			// "é" is two UTF-8 bytes, which encode as the six characters "=C3=A9". After 73
			// letters that would give 79, past the 76-character quoted-printable line limit, so a
			// soft break must come before the escape, not inside it.
			string text = new string('a', 73) + "é";

			Assert.Equal(new string('a', 73) + "=" + Environment.NewLine + "=C3=A9", QuotedPrintable.Encode(text));
			Assert.Equal(text, QuotedPrintable.Decode(QuotedPrintable.Encode(text)));
			// A CRLF with no '=' before it is a hard break and decodes to Environment.NewLine.
			Assert.Equal("one" + Environment.NewLine + "two", QuotedPrintable.Decode("one\r\ntwo"));
		}

		[Fact]
		public void Base64PhotoIsJoinedUntilTheBlankLine()
		{
			// The base64 value runs on over a line with no leading space, and only the blank line
			// ends it.
			var card = vCard.Parse("BEGIN:VCARD\r\nVERSION:2.1\r\nPHOTO;ENCODING=BASE64;TYPE=GIF:R0lG\r\nODlh\r\n\r\nEND:VCARD\r\n")[0];

			Assert.Equal("R0lGODlh", card.Items.Get("PHOTO")[0].Value);
		}

		[Fact]
		public void EmailAddressesAddRemoveAndClearKeepTheItemsInStep()
		{
			var card = vCard.Parse(TwoCards)[0];

			var added = card.EmailAddresses.Add(EmailAddressType_enum.Home | EmailAddressType_enum.Pref, "home@example.com");
			Assert.Equal(2, card.Items.Get("EMAIL").Length);
			// The parameter text that Add wrote is parsed again and must yield the same flags.
			var reread = vCard.Parse("BEGIN:VCARD\r\nEMAIL;" + added.Item.Parameters + ":x\r\nEND:VCARD")[0].EmailAddresses[0];
			Assert.Equal(added.EmailType, reread.EmailType);

			card.EmailAddresses.Remove(card.EmailAddresses[0]);
			// Remove drops the matching raw item, leaving only the added one.
			Assert.Equal(new[] { added.Item }, card.Items.Get("EMAIL"));

			card.EmailAddresses.Clear();
			Assert.Empty(card.Items.Get("EMAIL"));
			Assert.Equal(0, card.EmailAddresses.Count);
		}

		[Fact]
		public void PhoneNumbersAddRemoveAndClearKeepTheItemsInStep()
		{
			var card = vCard.Parse(TwoCards)[0];

			card.PhoneNumbers.Add(PhoneNumberType_enum.Home | PhoneNumberType_enum.Fax, "555-0300");
			var items = card.Items.Get("TEL");
			Assert.Equal(3, items.Length);
			// Phone flags are written as a bare comma list, with no TYPE= prefix.
			Assert.Equal("HOME,FAX", items[2].Parameters);

			card.PhoneNumbers.Remove(card.PhoneNumbers.Cast<PhoneNumber>().First());
			// Removing the first number, 555-0100, leaves the other raw items in their order.
			Assert.Equal(new[] { "555-0199", "555-0300" }, card.Items.Get("TEL").Select(i => i.Value));

			card.PhoneNumbers.Clear();
			Assert.Empty(card.Items.Get("TEL"));
			Assert.Equal(0, card.PhoneNumbers.Count);
		}
	}
}
