using System.Collections.Generic;

namespace EAGetMail
{
	/// <summary>
	/// An address with its display name, from "Name &lt;address&gt;", "\"Name\" &lt;address&gt;"
	/// or a bare address; the closing bracket may be missing.
	/// </summary>
	public class MailAddress
	{
		private string m_name = "";
		private string m_address = "";

		public MailAddress(string address)
		{
			string text = address.Trim(" \t\r\n".ToCharArray());
			int open = text.LastIndexOf('<');
			if (open != -1)
			{
				int close = text.IndexOf('>', open);
				m_address = text.Substring(open + 1, (close == -1 ? text.Length : close) - open - 1).Trim();
				m_name = text.Substring(0, open).Trim(" \t\r\n\"".ToCharArray());
			}
			else
			{
				m_address = text;
			}
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public string Address
		{
			get { return m_address; }
			set { m_address = value; }
		}

		public MailAddress Copy()
		{
			MailAddress copy = new MailAddress("");
			copy.m_name = m_name;
			copy.m_address = m_address;
			return copy;
		}
	}

	/// <summary>
	/// The addresses of a header value, split at commas and semicolons outside quotes.
	/// </summary>
	public class AddressList : List<MailAddress>
	{
		public AddressList(string addresses)
		{
			bool quoted = false;
			int start = 0;
			for (int i = 0; i <= addresses.Length; i++)
			{
				if (i < addresses.Length && addresses[i] == '"')
				{
					quoted = !quoted;
				}
				else if (i == addresses.Length || (!quoted && (addresses[i] == ',' || addresses[i] == ';')))
				{
					MailAddress address = new MailAddress(addresses.Substring(start, i - start));
					if (address.Address.Length > 0)
					{
						Add(address);
					}
					start = i + 1;
				}
			}
		}
	}
}
