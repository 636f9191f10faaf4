using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace EAGetMail
{
	/// <summary>
	/// Reads a TNEF stream (winmail.dat): its attached files, its compressed RTF body and the
	/// appointment that it describes.
	/// </summary>
	internal class TnefParser
	{
		private const uint Signature = 0x223E9F78;
		private const int LevelMessage = 1;
		private const int AttSubject = 0x00018004;
		private const int AttDateStart = 0x00030006;
		private const int AttDateEnd = 0x00030007;
		private const int AttAttachData = 0x0006800F;
		private const int AttAttachTitle = 0x00018010;
		private const int AttAttachRendData = 0x00069002;
		private const int AttMsgProps = 0x00069003;
		private const int AttAttachment = 0x00069005;
		private const int PropRtfCompressed = 0x1009;
		private const int PropAttachLongFilename = 0x3707;

		/// <summary>
		/// The dictionary that compressed RTF starts with.
		/// </summary>
		private const string RtfPrebuffer = "{\\rtf1\\ansi\\mac\\deff0\\deftab720{\\fonttbl;}{\\f0\\fnil \\froman \\fswiss \\fmodern \\fscript \\fdecor MS Sans SerifSymbolArialTimes New RomanCourier{\\colortbl\\red0\\green0\\blue0\r\n\\par \\pard\\plain\\f0\\fs20\\b\\i\\u\\tab\\tx";

		private class TnefAttribute
		{
			public int Level;
			public int Id;
			public byte[] Data;
		}

		/// <summary>
		/// The attached files, and with includeRTFBody the decompressed RTF body as body.rtf.
		/// </summary>
		public Attachment[] Parse(byte[] data, bool includeRTFBody)
		{
			List<Attachment> attachments = new List<Attachment>();
			string name = null;
			byte[] content = null;
			byte[] rtf = null;
			foreach (TnefAttribute attribute in ReadAttributes(data))
			{
				switch (attribute.Id)
				{
					case AttAttachRendData:
						AddFile(attachments, name, content);
						name = null;
						content = null;
						break;
					case AttAttachTitle:
						name = Encoding.Default.GetString(attribute.Data).TrimEnd('\0');
						break;
					case AttAttachData:
						content = attribute.Data;
						break;
					case AttAttachment:
						object longName;
						if (ReadProperties(attribute.Data).TryGetValue(PropAttachLongFilename, out longName))
						{
							name = (string)longName;
						}
						break;
					case AttMsgProps:
						object body;
						if (ReadProperties(attribute.Data).TryGetValue(PropRtfCompressed, out body))
						{
							rtf = (byte[])body;
						}
						break;
				}
			}
			AddFile(attachments, name, content);
			if (includeRTFBody && rtf != null)
			{
				attachments.Add(MakeAttachment("body.rtf", DecompressRtf(rtf)));
			}
			return attachments.ToArray();
		}

		/// <summary>
		/// An iCalendar attachment (meeting.ics) holding a VEVENT with the appointment's start, end
		/// and subject, the attendee lines and the description.
		/// </summary>
		public Attachment BuildCalendar(byte[] data, string attendeeLines, string description)
		{
			string subject = "";
			DateTime start = DateTime.MinValue;
			DateTime end = DateTime.MinValue;
			foreach (TnefAttribute attribute in ReadAttributes(data))
			{
				if (attribute.Level != LevelMessage)
				{
					continue;
				}
				switch (attribute.Id)
				{
					case AttSubject:
						subject = Encoding.Default.GetString(attribute.Data).TrimEnd('\0');
						break;
					case AttDateStart:
						start = ReadDate(attribute.Data);
						break;
					case AttDateEnd:
						end = ReadDate(attribute.Data);
						break;
				}
			}
			StringBuilder calendar = new StringBuilder();
			calendar.Append("BEGIN:VCALENDAR\r\nPRODID:-//TNEF Calendar//EN\r\nVERSION:2.0\r\nMETHOD:REQUEST\r\nBEGIN:VEVENT\r\n");
			calendar.Append(attendeeLines);
			calendar.Append(FormatLine("UID:" + Guid.NewGuid().ToString()));
			calendar.Append(FormatLine("DTSTAMP:" + DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss'Z'")));
			calendar.Append(FormatLine("DTSTART:" + start.ToString("yyyyMMdd'T'HHmmss")));
			calendar.Append(FormatLine("DTEND:" + end.ToString("yyyyMMdd'T'HHmmss")));
			calendar.Append(FormatLine("SUMMARY:" + EscapeText(subject)));
			calendar.Append(FormatLine("DESCRIPTION:" + EscapeText(description)));
			calendar.Append("END:VEVENT\r\nEND:VCALENDAR\r\n");
			return MakeAttachment("meeting.ics", Encoding.UTF8.GetBytes(calendar.ToString()));
		}

		/// <summary>
		/// Folds an iCalendar content line after 75 characters, each further line starting with a
		/// space, and ends it with CRLF.
		/// </summary>
		public static string FormatLine(string line)
		{
			StringBuilder folded = new StringBuilder(line.Substring(0, Math.Min(75, line.Length)));
			for (int i = 75; i < line.Length; i += 74)
			{
				folded.Append("\r\n ").Append(line.Substring(i, Math.Min(74, line.Length - i)));
			}
			return folded.Append("\r\n").ToString();
		}

		private static string EscapeText(string text)
		{
			return text.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n");
		}

		private static void AddFile(List<Attachment> attachments, string name, byte[] content)
		{
			if (content != null)
			{
				attachments.Add(MakeAttachment(name ?? "attachment.dat", content));
			}
		}

		/// <summary>
		/// An attachment whose buffer is its own headers followed by the content as it stands.
		/// </summary>
		private static Attachment MakeAttachment(string name, byte[] content)
		{
			Attachment attachment = new Attachment();
			attachment.Headers.Add(string.Format("Content-Type: {0};\r\n\tname=\"{1}\"", MailUtil.GetContentType(name), name));
			attachment.Headers.Add(string.Format("Content-Disposition: attachment;\r\n\tfilename=\"{0}\"", name));
			byte[] headers = ByteCursor.Latin1.GetBytes(attachment.Headers.ToString() + "\r\n");
			attachment.m_data = new byte[headers.Length + content.Length];
			Buffer.BlockCopy(headers, 0, attachment.m_data, 0, headers.Length);
			Buffer.BlockCopy(content, 0, attachment.m_data, headers.Length, content.Length);
			attachment.m_len = attachment.m_data.Length;
			return attachment;
		}

		/// <summary>
		/// The attributes after the signature and key: level, id, length, data and checksum each.
		/// </summary>
		private static List<TnefAttribute> ReadAttributes(byte[] data)
		{
			BinaryReader reader = new BinaryReader(new MemoryStream(data));
			if (data.Length < 6 || reader.ReadUInt32() != Signature)
			{
				throw new Exception("Invalid TNEF data!");
			}
			reader.ReadUInt16();
			List<TnefAttribute> attributes = new List<TnefAttribute>();
			while (reader.BaseStream.Length - reader.BaseStream.Position >= 11)
			{
				TnefAttribute attribute = new TnefAttribute();
				attribute.Level = reader.ReadByte();
				attribute.Id = reader.ReadInt32();
				attribute.Data = reader.ReadBytes(reader.ReadInt32());
				reader.ReadUInt16();
				attributes.Add(attribute);
			}
			return attributes;
		}

		/// <summary>
		/// DTR: year, month, day, hour, minute, second and day of week, 16 bits each.
		/// </summary>
		private static DateTime ReadDate(byte[] data)
		{
			BinaryReader reader = new BinaryReader(new MemoryStream(data));
			int year = reader.ReadUInt16();
			int month = reader.ReadUInt16();
			int day = reader.ReadUInt16();
			return new DateTime(year, month, day, reader.ReadUInt16(), reader.ReadUInt16(), reader.ReadUInt16());
		}

		/// <summary>
		/// The first value of each MAPI property: strings as text, anything else as its bytes.
		/// </summary>
		private static Dictionary<int, object> ReadProperties(byte[] data)
		{
			Dictionary<int, object> properties = new Dictionary<int, object>();
			BinaryReader reader = new BinaryReader(new MemoryStream(data));
			int count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				int type = reader.ReadUInt16();
				int id = reader.ReadUInt16();
				if (id >= 0x8000)
				{
					reader.ReadBytes(16);
					if (reader.ReadInt32() == 0)
					{
						reader.ReadInt32();
					}
					else
					{
						reader.ReadBytes(Padded(reader.ReadInt32()));
					}
				}
				bool multiple = (type & 0x1000) != 0;
				type &= 0x0FFF;
				bool variable = type == 0x1E || type == 0x1F || type == 0x102 || type == 0x0D;
				int values = multiple || variable ? reader.ReadInt32() : 1;
				object first = null;
				for (int j = 0; j < values; j++)
				{
					byte[] value;
					if (variable)
					{
						int length = reader.ReadInt32();
						value = reader.ReadBytes(length);
						reader.ReadBytes(Padded(length) - length);
					}
					else
					{
						value = reader.ReadBytes(FixedSize(type));
					}
					if (j == 0)
					{
						first = type == 0x1E ? Encoding.Default.GetString(value).TrimEnd('\0')
							: type == 0x1F ? Encoding.Unicode.GetString(value).TrimEnd('\0')
							: (object)value;
					}
				}
				properties[id] = first;
			}
			return properties;
		}

		private static int Padded(int length)
		{
			return (length + 3) & ~3;
		}

		private static int FixedSize(int type)
		{
			switch (type)
			{
				case 0x05:
				case 0x06:
				case 0x07:
				case 0x14:
				case 0x40:
					return 8;
				case 0x48:
					return 16;
			}
			return 4;
		}

		/// <summary>
		/// Compressed RTF: a header (compressed size, raw size, type, CRC), then runs of eight
		/// items after a control byte whose bits, lowest first, tell a literal byte (0) from a
		/// 12-bit offset and 4-bit length into a 4096-byte dictionary (1); a reference to the
		/// current write position ends the data. Type "MELA" holds the text uncompressed.
		/// </summary>
		private static byte[] DecompressRtf(byte[] data)
		{
			BinaryReader reader = new BinaryReader(new MemoryStream(data));
			reader.ReadUInt32();
			int rawSize = reader.ReadInt32();
			uint type = reader.ReadUInt32();
			reader.ReadUInt32();
			if (type == 0x414C454D)
			{
				return reader.ReadBytes(rawSize);
			}
			byte[] dictionary = new byte[4096];
			Encoding.ASCII.GetBytes(RtfPrebuffer, 0, RtfPrebuffer.Length, dictionary, 0);
			int write = RtfPrebuffer.Length;
			MemoryStream output = new MemoryStream();
			while (reader.BaseStream.Position < reader.BaseStream.Length)
			{
				int control = reader.ReadByte();
				for (int bit = 0; bit < 8 && reader.BaseStream.Position < reader.BaseStream.Length; bit++)
				{
					if ((control & (1 << bit)) == 0)
					{
						byte literal = reader.ReadByte();
						output.WriteByte(literal);
						dictionary[write] = literal;
						write = (write + 1) % 4096;
						continue;
					}
					int reference = (reader.ReadByte() << 8) | reader.ReadByte();
					int offset = reference >> 4;
					if (offset == write)
					{
						return output.ToArray();
					}
					for (int i = 0; i < (reference & 0xF) + 2; i++)
					{
						byte b = dictionary[(offset + i) % 4096];
						output.WriteByte(b);
						dictionary[write] = b;
						write = (write + 1) % 4096;
					}
				}
			}
			return output.ToArray();
		}
	}
}
