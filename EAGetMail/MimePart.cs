using System.Collections.Generic;

namespace EAGetMail
{
	/// <summary>
	/// A body part: from its delimiter line (or the message start) over m_len bytes, with its
	/// headers and, for a multipart, the parts inside it.
	/// </summary>
	internal class MimePart
	{
		internal HeaderCollection m_headerCollection = new HeaderCollection();
		internal int m_startIndex;
		internal int m_len;
		internal MimePartList m_parts = new MimePartList();
		internal string m_boundary = "";

		public HeaderCollection Headers
		{
			get { return m_headerCollection; }
		}

		public MimePartList Parts
		{
			get { return m_parts; }
		}

		/// <summary>
		/// The part's text, decoded by its transfer encoding and its charset.
		/// </summary>
		public string GetMimeBody(byte[] data)
		{
			Attachment body = new Attachment();
			body.m_data = data;
			body.m_headerCollection = m_headerCollection;
			body.m_startIndex = m_startIndex;
			body.m_len = m_len;
			string charset = "";
			MailUtil.GetParameter((ByteCursor)m_headerCollection.GetValueOfKey("Content-Type"), "charset", ref charset);
			return MailUtil.GetEncoding(charset).GetString(body.Content);
		}
	}

	internal class MimePartList : List<MimePart>
	{
	}
}
