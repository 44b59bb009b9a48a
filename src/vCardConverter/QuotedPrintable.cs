using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;

namespace vCardConverter
{
	/// <summary>
	/// Class for encoding text as quoted printable
	/// </summary>
	public class QuotedPrintable
	{
		#region Constructor
		/// <summary>
		/// Private constructor.  No one should not be creating a Quoted Printable object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private QuotedPrintable()
		{
		}
		#endregion

		#region Public Static Methods

		/// <summary>
		/// This method encodes a string as a quoted printable string with default
		/// soft break after 75 characters.
		/// </summary>
		/// <param name="textToEncode">Text we are encoding</param>
		/// <returns>Fully encoded string</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string Encode(string textToEncode)
		{
			if (textToEncode == null)	{ throw new ArgumentNullException(); }

			// Each line then carries at most 75 characters plus the trailing "=", 76 in all.
			return Encode(textToEncode, 75);
		}

		/// <summary>
		/// This method encodes a string as a quoted printable string.
		/// </summary>
		/// <param name="textToEncode">Text we are encoding</param>
		/// <param name="crlfSoftBreak">How long succussive lines are before soft break</param>
		/// <returns>Fully encoded string</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string Encode(string textToEncode, int crlfSoftBreak)
		{
			if (textToEncode == null)	{ throw new ArgumentNullException(); }
			// Zero or a negative length would never equal the counter in Break, so no soft breaks
			// would be added.
			if (crlfSoftBreak <= 0)		{ throw new ArgumentOutOfRangeException(); }

			//final string to return
			string lineSoftBreak = QuotedPrintable.EncodeString(textToEncode);

			// Breaking runs after encoding, so the length counts encoded characters; "=C3" counts
			// as three.
			return Break(lineSoftBreak, crlfSoftBreak);
		}

		/// <summary>
		/// This method converts a string to a quoted printable encoded string.
		/// </summary>
		/// <param name="textToEncode">Text we are encoding</param>
		/// <returns>Encoded string</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string EncodeString(string textToEncode)
		{
			if (textToEncode == null) { throw new ArgumentNullException(); }

			//A String Builder object for holding the encoded text we will return
			StringBuilder encodedText = new StringBuilder();

			//Get the bytes for the text we are going to return
			byte[] bytes = Encoding.UTF8.GetBytes(textToEncode);

			//Iterate through the bytes and convert them to their string representation
			foreach (byte b in bytes)
			{
				//Zero bytes are skipped
				if (b == 0)
				{
					// Dropping zero bytes means the output never holds "=00".
					continue;
				}

				// Non-printable? Sure, as per standard, rule # 1:
				// http://www.ietf.org/rfc/rfc2045.txt
				if (b < 32 || b > 126)
				{
					// Bytes outside printable ASCII become "=" plus two uppercase hex digits; "é"
					// is UTF-8 C3 A9 and becomes "=C3=A9". A literal "=" becomes "=3D" below, so
					// every "=" in the output starts an escape or a soft break.
					encodedText.Append(String.Format("={0}", b.ToString("X2")));
				}
				else
				{
					// Control chars? Just, no. As per standard, rule #3:
					// http://www.ietf.org/rfc/rfc2045.txt
					switch (b)
					{
						//These do not need to be encoded
						case 13: encodedText.Append("\r"); break;
						case 10: encodedText.Append("\n"); break;

						//This does need to be converted to its quoted printable value
						case 61: encodedText.Append("=3D"); break;

						//For everything else we just encode it as an ASCII value
						default: encodedText.Append(Convert.ToChar(b)); break;
					}
				}
			}
			return encodedText.ToString();
		}

		#endregion

		#region Private Static Methods
		/// <summary>
		/// This method encodes a string as a quoted printable string.
		/// </summary>
		/// <param name="encoded">Text to Break</param>
		/// <param name="crlfSoftBreak">How long succussive lines are before soft break</param>
		/// <returns>Broken Text</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string Break(string encoded, int crlfSoftBreak)
		{
			if (encoded == null)		{ throw new ArgumentNullException(); }

			StringBuilder temp = new StringBuilder();

			char[] chArray = encoded.ToCharArray();
			int cnt = 0;
			foreach (char c in chArray)
			{
				// An escape is kept whole: when "=XX" would pass the line's end, the soft break
				// comes before it.
				if (c == '=' && cnt + 3 > crlfSoftBreak)
				{
					temp.AppendLine("=");
					cnt = 0;
				}
				temp.Append(c);
				cnt++;

				// A "=" and a newline follow every crlfSoftBreak characters; with 75, 150
				// characters without escapes give two lines, each ending in "=".
				if (cnt == crlfSoftBreak)
				{
					// AppendLine uses Environment.NewLine, which is CRLF on Windows.
					temp.AppendLine("=");
					cnt = 0;
				}
			}

			return temp.ToString();
		}

		/// <summary>
		/// This method is used to convert a regular expression match
		/// into ASCII characters for the purpose of decoding quoted printable
		/// text.
		/// </summary>
		/// <param name="matchedValue"></param>
		/// <returns>Decoded text</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string DecodeMatchEvaluator(Match matchedValue)
		{
			//Check to see if we even have a value
			if (String.IsNullOrEmpty(matchedValue.Value))
			{
				return null;
			}

			//Collection of all the captures found
			CaptureCollection captures = matchedValue.Groups[2].Captures;
			// One byte for each "=XX" in the run.
			byte[] bytes = new byte[captures.Count];

			for (int i = 0; i < captures.Count; i++)
			{
				// Base-16 parsing accepts either case, matching the IgnoreCase pattern.
				bytes[i] = Convert.ToByte(captures[i].Value, 16);
			}

			//return the result
			return Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// This method decodes a string that is in quoted printable format.
		/// </summary>
		/// <param name="encodedText">Text we are decoding</param>
		/// <returns>Decoded quoted printable text</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string DecodeString(string encodedText)
		{
			// The pattern takes a whole run of adjacent escapes as one match, so a multi-byte
			// UTF-8 character such as "=C3=A9" is decoded as one unit. Group 2 captures each hex
			// pair.
			if (encodedText == null) { throw new ArgumentNullException(); }

			//use regular expression to break it down
			Regex reg = new Regex("(=([0-9A-F][0-9A-F]))+", RegexOptions.IgnoreCase);

			//Replace the matched value
			return reg.Replace(encodedText, new MatchEvaluator(DecodeMatchEvaluator));
		}
		#endregion

		#region Public API
		/// <summary>
		/// This method decodes a quoted printable string to a regular string.
		/// </summary>
		/// <param name="encodedText">Quoted printable encoded text</param>
		/// <returns>Decoded Text</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string Decode(string encodedText)
		{
			if (encodedText == null)			{ throw new ArgumentNullException(); }

			//If the string is empty we just return an empty string
			if (encodedText == "")
			{
				return "";
			}

			//Decode the text
			using (StringReader reader = new StringReader(encodedText))
			{
				// Lines are joined before escapes are decoded, so an escape split by a soft break,
				// such as "=C" and "3", is still decoded whole.
				StringBuilder text = new StringBuilder();
				string line;
				// ReadLine strips the line ending, whether CR, LF or CRLF.
				while ((line = reader.ReadLine()) != null)
				{
					// A trailing "=" marks a soft break: it is dropped and the next line joins
					// this one. Any other line break is a hard one and is kept, unless it ends
					// the text.
					if (line.EndsWith("="))
					{
						text.Append(line.Substring(0, line.Length - 1));
					}
					else
					{
						text.Append(line);
						if (reader.Peek() != -1)
						{
							text.AppendLine();
						}
					}
				}

				//Return the complete decoded message
				return DecodeString(text.ToString());
			}
		}
		#endregion
	}
}
