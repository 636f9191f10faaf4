using System;
using System.Collections.Generic;
using System.Text;

namespace EAGetMail
{
	/// <summary>
	/// One header: "Key: value", the value kept as written, folded lines included.
	/// </summary>
	public class HeaderItem
	{
		private string m_key = "";
		private string m_value = "";

		public HeaderItem(string header)
		{
			int colon = header.IndexOf(':');
			m_key = header.Substring(0, colon).Trim();
			m_value = header.Substring(colon + 1).TrimStart(' ', '\t');
		}

		public string HeaderKey
		{
			get { return m_key; }
			set { m_key = value; }
		}

		public string HeaderValue
		{
			get { return m_value; }
			set { m_value = value; }
		}
	}

	/// <summary>
	/// The headers of a message or a body part, in their order.
	/// </summary>
	public class HeaderCollection : List<HeaderItem>
	{
		/// <summary>
		/// Adds a raw header line such as "Content-Type: text/plain".
		/// </summary>
		public void Add(string header)
		{
			Add(new HeaderItem(header));
		}

		/// <summary>
		/// The value of the first header of that name, any case; "" when there is none.
		/// </summary>
		public string GetValueOfKey(string key)
		{
			HeaderItem item = Find(h => string.Compare(h.HeaderKey, key, true) == 0);
			return item == null ? "" : item.HeaderValue;
		}

		/// <summary>
		/// Sets the value of the header of that name, adding the header when there is none.
		/// </summary>
		public void ReplaceHeader(string key, string value)
		{
			HeaderItem item = Find(h => string.Compare(h.HeaderKey, key, true) == 0);
			if (item == null)
			{
				Add(key + ": " + value);
			}
			else
			{
				item.HeaderValue = value;
			}
		}

		public HeaderCollection Copy()
		{
			HeaderCollection copy = new HeaderCollection();
			ForEach(h => copy.Add(h.HeaderKey + ": " + h.HeaderValue));
			return copy;
		}

		/// <summary>
		/// The header lines, each ended by CRLF.
		/// </summary>
		public override string ToString()
		{
			StringBuilder text = new StringBuilder();
			ForEach(h => text.Append(h.HeaderKey).Append(": ").Append(h.HeaderValue).Append("\r\n"));
			return text.ToString();
		}
	}
}
