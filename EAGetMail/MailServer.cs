/*
 * Holds a mail server's address and account settings, which cannot change after construction. The
 * constructor picks the port from the protocol and the SSL flag.
 */
namespace EAGetMail
{
	/// <summary>
	/// A mail server and the account on it. The port follows the protocol and SSL.
	/// </summary>
	public class MailServer
	{
		private string m_server;
		private string m_user;
		private string m_password;
		private bool m_ssl;
		private ServerAuthType m_authType;
		private ServerProtocol m_protocol;
		private int m_port;

		public MailServer(string server, string user, string password, bool ssl, ServerAuthType authType, ServerProtocol protocol)
		{
			m_server = server;
			m_user = user;
			m_password = password;
			m_ssl = ssl;
			m_authType = authType;
			m_protocol = protocol;
			// Imap4 gets 993 with SSL and 143 without. Every other protocol value gets 995 or 110,
			// so a POP3 account without SSL uses 110.
			if (protocol == ServerProtocol.Imap4)
			{
				m_port = ssl ? 993 : 143;
			}
			else
			{
				m_port = ssl ? 995 : 110;
			}
		}

		public string Server
		{
			get { return m_server; }
		}

		public string User
		{
			get { return m_user; }
		}

		public string Password
		{
			// The password is returned exactly as it was given, as plain text.
			get { return m_password; }
		}

		public bool SSLConnection
		{
			get { return m_ssl; }
		}

		public ServerAuthType AuthType
		{
			get { return m_authType; }
		}

		public ServerProtocol Protocol
		{
			get { return m_protocol; }
		}

		public int Port
		{
			get { return m_port; }
		}
	}
}
