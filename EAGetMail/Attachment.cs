using System;
using System.IO;

namespace EAGetMail
{
	/// <summary>
	/// A body part of a message that is not its text or html body.
	/// </summary>
	public class Attachment
	{
		internal byte[] m_data = new byte[0];
		internal HeaderCollection m_headerCollection = new HeaderCollection();
		internal int m_startIndex;
		internal int m_len;
		internal int m_index;

		public HeaderCollection Headers
		{
			get { return m_headerCollection; }
		}

		/// <summary>
		/// The part's body, decoded by its Content-Transfer-Encoding (base64, quoted-printable,
		/// uuencode; anything else as it stands).
		/// </summary>
		public byte[] Content
		{
			get
			{
				ByteCursor part = new ByteCursor(m_data, m_startIndex);
				int end = Math.Min(m_startIndex + m_len, m_data.Length);
				ByteCursor body = part.FindBodyStart();
				int start = body == null || body.Index > end ? end : body.Index;
				// The line break before the next delimiter line belongs to the delimiter.
				if (end < m_data.Length && end - start >= 2 && m_data[end - 2] == '\r' && m_data[end - 1] == '\n')
				{
					end -= 2;
				}
				byte[] raw = new byte[end - start];
				Buffer.BlockCopy(m_data, start, raw, 0, raw.Length);

				string encoding = m_headerCollection.GetValueOfKey("Content-Transfer-Encoding").Trim().ToLowerInvariant();
				switch (encoding)
				{
					case "base64":
						return DecodeBase64(raw);
					case "quoted-printable":
						return DecodeQuotedPrintable(raw);
					case "uuencode":
					case "x-uuencode":
						return DecodeUuencode(raw);
				}
				return raw;
			}
		}

		/// <summary>
		/// Decodes base64, passing over line breaks and anything else outside its alphabet.
		/// </summary>
		internal static byte[] DecodeBase64(byte[] data)
		{
			MemoryStream output = new MemoryStream();
			int bits = 0;
			int count = 0;
			foreach (byte b in data)
			{
				int value = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/".IndexOf((char)b);
				if (value == -1)
				{
					continue;
				}
				bits = (bits << 6) | value;
				count += 6;
				if (count >= 8)
				{
					count -= 8;
					output.WriteByte((byte)(bits >> count));
				}
			}
			return output.ToArray();
		}

		internal static byte[] DecodeQuotedPrintable(byte[] data)
		{
			MemoryStream output = new MemoryStream();
			for (int i = 0; i < data.Length; i++)
			{
				if (data[i] != '=')
				{
					output.WriteByte(data[i]);
				}
				else if (i + 1 < data.Length && data[i + 1] == '\n')
				{
					i += 1;
				}
				else if (i + 2 < data.Length && data[i + 1] == '\r' && data[i + 2] == '\n')
				{
					i += 2;
				}
				else if (i + 2 < data.Length && Uri.IsHexDigit((char)data[i + 1]) && Uri.IsHexDigit((char)data[i + 2]))
				{
					output.WriteByte((byte)Convert.ToInt32(ByteCursor.Latin1.GetString(data, i + 1, 2), 16));
					i += 2;
				}
				else
				{
					output.WriteByte(data[i]);
				}
			}
			return output.ToArray();
		}

		/// <summary>
		/// Decodes uuencoded lines; a "begin" line is passed over and an "end" line ends the data.
		/// </summary>
		internal static byte[] DecodeUuencode(byte[] data)
		{
			MemoryStream output = new MemoryStream();
			foreach (string line in ByteCursor.Latin1.GetString(data).Split('\n'))
			{
				string text = line.TrimEnd('\r');
				if (text.StartsWith("begin "))
				{
					continue;
				}
				if (text == "end")
				{
					break;
				}
				if (text.Length == 0)
				{
					continue;
				}
				int length = (text[0] - ' ') & 63;
				for (int i = 1, written = 0; written < length; i += 4)
				{
					int bits = 0;
					for (int j = 0; j < 4; j++)
					{
						bits = (bits << 6) | (i + j < text.Length ? (text[i + j] - ' ') & 63 : 0);
					}
					for (int j = 2; j >= 0 && written < length; j--, written++)
					{
						output.WriteByte((byte)(bits >> (8 * j)));
					}
				}
			}
			return output.ToArray();
		}
	}
}
