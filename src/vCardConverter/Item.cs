using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace vCardConverter
{
	/// <summary>
	/// One property line of a vCard, such as "TEL;HOME;VOICE:555-1234".
	/// </summary>
	public class Item
	{
		#region Constructor
		/// <summary>
		/// The default constructor.
		/// </summary>
		/// <param name="name">The property name without its group prefix, for example "TEL".</param>
		/// <param name="parameters">The parameter text after the name, for example "HOME;VOICE".</param>
		/// <param name="value">The decoded value.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Item(string name, string parameters, string value)
		{
			m_Name = name;
			m_Parameters = parameters;
			m_Value = value;
		}
		#endregion

		#region Internal Fields
		/// <summary>
		/// The property name.
		/// </summary>
		private string m_Name;

		/// <summary>
		/// The parameter text.
		/// </summary>
		private string m_Parameters;

		/// <summary>
		/// The decoded value.
		/// </summary>
		private string m_Value;
		#endregion

		#region Public API
		/// <summary>
		/// Gives the types that the parameters name, in upper case: both the items of TYPE= lists
		/// ("TYPE=HOME,WORK") and bare parameters ("HOME;VOICE"). Other NAME=value parameters,
		/// such as CHARSET or ENCODING, are not types.
		/// </summary>
		/// <returns>The type names, for example { "HOME", "VOICE" }.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string[] GetTypes()
		{
			List<string> types = new List<string>();
			foreach (string parameter in m_Parameters.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				// A bare parameter ("HOME" or "HOME,FAX") is a type list by itself.
				string[] nameValue = parameter.Split('=');
				if (nameValue.Length == 1 || nameValue[0].Trim().ToUpperInvariant() == "TYPE")
				{
					foreach (string type in nameValue[nameValue.Length - 1].Split(','))
					{
						types.Add(type.Trim().Trim('"').ToUpperInvariant());
					}
				}
			}
			return types.ToArray();
		}

		/// <summary>
		/// The property name, for example "EMAIL".
		/// </summary>
		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_Name;
			}
		}

		/// <summary>
		/// The parameter text, for example "TYPE=HOME,WORK"; empty when the item has none.
		/// </summary>
		public string Parameters
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_Parameters;
			}
		}

		/// <summary>
		/// The decoded value: quoted-printable text is decoded, and BASE64 data is kept as
		/// base64 text without white space.
		/// </summary>
		public string Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_Value;
			}
		}
		#endregion
	}
}
