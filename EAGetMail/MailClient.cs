using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace EAGetMail
{
	/// <summary>
	/// A folder of an IMAP4 mailbox, with the folders under it.
	/// </summary>
	public class Imap4Folder
	{
		internal string m_serverPath;
		internal List<Imap4Folder> m_subFolders = new List<Imap4Folder>();

		internal Imap4Folder(string serverPath, string name)
		{
			m_serverPath = serverPath;
			Name = name;
		}

		public string Name { get; private set; }

		public Imap4Folder[] SubFolders
		{
			get { return m_subFolders.ToArray(); }
		}
	}

	/// <summary>
	/// A message found on the server, by the UID of the folder it was found in.
	/// </summary>
	public class MailInfo
	{
		internal string m_uid;
	}

	/// <summary>
	/// An IMAP4 client (RFC 3501). A NO or BAD answer throws MailServerException with the
	/// server's text.
	/// </summary>
	public class MailClient
	{
		private readonly string m_licenseCode;
		private TcpClient m_client;
		private Stream m_stream;
		private int m_tag;

		private class Response
		{
			public string Text;
			public List<byte[]> Literals = new List<byte[]>();
		}

		public MailClient(string licenseCode)
		{
			m_licenseCode = licenseCode;
		}

		/// <summary>
		/// Connects over TCP, then SSL when the server asks for it (its certificate is taken as
		/// it is), reads the greeting and logs in with LOGIN.
		/// </summary>
		public void Connect(MailServer server)
		{
			Close();
			m_client = new TcpClient(server.Server, server.Port);
			m_stream = m_client.GetStream();
			if (server.SSLConnection)
			{
				SslStream ssl = new SslStream(m_stream, false, (sender, certificate, chain, errors) => true);
				ssl.AuthenticateAsClient(server.Server);
				m_stream = ssl;
			}
			Response greeting = ReadResponse();
			if (!greeting.Text.StartsWith("* OK", StringComparison.OrdinalIgnoreCase))
			{
				throw new MailServerException("", greeting.Text);
			}
			Command("LOGIN " + Quote(server.User) + " " + Quote(server.Password));
		}

		/// <summary>
		/// The folders of the mailbox as a tree: the top-level folders, each with its SubFolders.
		/// </summary>
		public Imap4Folder[] Imap4Folders
		{
			get
			{
				Regex list = new Regex("^\\* LIST \\([^)]*\\) (NIL|\"((?:[^\"\\\\]|\\\\.)*)\") (.*)$", RegexOptions.IgnoreCase);
				List<Imap4Folder> top = new List<Imap4Folder>();
				Dictionary<string, Imap4Folder> byPath = new Dictionary<string, Imap4Folder>();
				foreach (Response line in Command("LIST \"\" \"*\""))
				{
					Match match = list.Match(line.Text);
					if (!match.Success)
					{
						continue;
					}
					string delimiter = match.Groups[1].Value == "NIL" ? "" : Unquote("\"" + match.Groups[2].Value + "\"");
					string path = line.Literals.Count > 0 ? Encoding.UTF8.GetString(line.Literals[0]) : Unquote(match.Groups[3].Value);
					AddFolder(top, byPath, path, delimiter);
				}
				return top.ToArray();
			}
		}

		private static Imap4Folder AddFolder(List<Imap4Folder> top, Dictionary<string, Imap4Folder> byPath, string path, string delimiter)
		{
			Imap4Folder folder;
			if (byPath.TryGetValue(path, out folder))
			{
				return folder;
			}
			int last = delimiter.Length == 0 ? -1 : path.LastIndexOf(delimiter, StringComparison.Ordinal);
			folder = new Imap4Folder(path, last == -1 ? path : path.Substring(last + delimiter.Length));
			byPath[path] = folder;
			if (last == -1)
			{
				top.Add(folder);
			}
			else
			{
				AddFolder(top, byPath, path.Substring(0, last), delimiter).m_subFolders.Add(folder);
			}
			return folder;
		}

		public void SelectFolder(Imap4Folder folder)
		{
			Command("SELECT " + Quote(folder.m_serverPath));
		}

		/// <summary>
		/// Searches the selected folder with an IMAP search condition as given, such as "ALL" or
		/// "SINCE 1-Dec-2026".
		/// </summary>
		public MailInfo[] SearchMail(string condition)
		{
			List<MailInfo> infos = new List<MailInfo>();
			foreach (Response line in Command("UID SEARCH " + condition))
			{
				if (line.Text.StartsWith("* SEARCH", StringComparison.OrdinalIgnoreCase))
				{
					foreach (string uid in line.Text.Substring("* SEARCH".Length).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
					{
						infos.Add(new MailInfo() { m_uid = uid });
					}
				}
			}
			return infos.ToArray();
		}

		/// <summary>
		/// The whole message, loaded into a Mail made with this client's licence code.
		/// </summary>
		public Mail GetMail(MailInfo info)
		{
			foreach (Response line in Command("UID FETCH " + info.m_uid + " BODY.PEEK[]"))
			{
				if (line.Literals.Count > 0)
				{
					Mail mail = new Mail(m_licenseCode);
					mail.Load(line.Literals[0]);
					return mail;
				}
			}
			throw new MailServerException("", "The server returned no message for UID " + info.m_uid);
		}

		public void Quit()
		{
			Command("LOGOUT");
		}

		public void Close()
		{
			if (m_stream != null)
			{
				m_stream.Close();
				m_stream = null;
			}
			if (m_client != null)
			{
				m_client.Close();
				m_client = null;
			}
		}

		/// <summary>
		/// Sends a tagged command and gives the untagged answers once the tagged one is OK.
		/// </summary>
		private List<Response> Command(string command)
		{
			string tag = "A" + (++m_tag).ToString("D4");
			byte[] data = Encoding.UTF8.GetBytes(tag + " " + command + "\r\n");
			m_stream.Write(data, 0, data.Length);
			List<Response> answers = new List<Response>();
			while (true)
			{
				Response response = ReadResponse();
				if (!response.Text.StartsWith(tag + " "))
				{
					answers.Add(response);
					continue;
				}
				string[] status = response.Text.Split(new[] { ' ' }, 3);
				if (string.Compare(status[1], "OK", true) != 0)
				{
					throw new MailServerException(status[1], status.Length > 2 ? status[2] : status[1]);
				}
				return answers;
			}
		}

		/// <summary>
		/// One answer: a line, and for each literal {n} that ends a line, its n bytes and the rest
		/// of the answer after them.
		/// </summary>
		private Response ReadResponse()
		{
			Response response = new Response();
			StringBuilder text = new StringBuilder();
			while (true)
			{
				string line = ReadLine();
				text.Append(line);
				Match literal = Regex.Match(line, "\\{(\\d+)\\+?\\}$");
				if (!literal.Success)
				{
					response.Text = text.ToString();
					return response;
				}
				byte[] data = new byte[int.Parse(literal.Groups[1].Value)];
				for (int read = 0; read < data.Length; )
				{
					int count = m_stream.Read(data, read, data.Length - read);
					if (count == 0)
					{
						throw new IOException("The server closed the connection.");
					}
					read += count;
				}
				response.Literals.Add(data);
			}
		}

		private string ReadLine()
		{
			MemoryStream line = new MemoryStream();
			int b;
			while ((b = m_stream.ReadByte()) != '\n')
			{
				if (b == -1)
				{
					throw new IOException("The server closed the connection.");
				}
				line.WriteByte((byte)b);
			}
			return Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
		}

		private static string Quote(string text)
		{
			return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
		}

		private static string Unquote(string text)
		{
			if (text.Length < 2 || text[0] != '"')
			{
				return text;
			}
			return Regex.Replace(text.Substring(1, text.Length - 2), "\\\\(.)", "$1");
		}
	}
}
