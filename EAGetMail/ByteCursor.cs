using System;
using System.Text;

namespace EAGetMail
{
	/// <summary>
	/// A position in a byte buffer. Text is read and written one byte per character
	/// (ISO-8859-1), so offsets in a string made by ToString are offsets in the buffer.
	/// </summary>
	internal class ByteCursor
	{
		internal static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");

		private readonly byte[] m_buffer;
		private readonly int m_index;

		public ByteCursor(byte[] buffer, int index)
		{
			m_buffer = buffer;
			m_index = Math.Max(0, Math.Min(index, buffer.Length));
		}

		public static explicit operator ByteCursor(byte[] data)
		{
			return new ByteCursor(data, 0);
		}

		public static explicit operator ByteCursor(string text)
		{
			return new ByteCursor(Latin1.GetBytes(text), 0);
		}

		public int Index
		{
			get { return m_index; }
		}

		public byte[] Buffer
		{
			get { return m_buffer; }
		}

		public int Remaining
		{
			get { return m_buffer.Length - m_index; }
		}

		public bool IsEnd
		{
			get { return m_index >= m_buffer.Length; }
		}

		/// <summary>
		/// The byte at the cursor as a character; '\0' at the end.
		/// </summary>
		public char Current
		{
			get { return IsEnd ? '\0' : (char)m_buffer[m_index]; }
		}

		public ByteCursor Copy()
		{
			return new ByteCursor(m_buffer, m_index);
		}

		public static ByteCursor Advance(ByteCursor cursor, int count)
		{
			return new ByteCursor(cursor.m_buffer, cursor.m_index + count);
		}

		public static ByteCursor Next(ByteCursor cursor)
		{
			return Advance(cursor, 1);
		}

		public ByteCursor Skip(int count)
		{
			return Advance(this, count);
		}

		/// <summary>
		/// a.Index - b.Index: the length from b up to a.
		/// </summary>
		public static int Distance(ByteCursor a, ByteCursor b)
		{
			return a.m_index - b.m_index;
		}

		/// <summary>
		/// The byte at the cursor, or -1 at the end.
		/// </summary>
		public int PeekByte()
		{
			return IsEnd ? -1 : m_buffer[m_index];
		}

		/// <summary>
		/// The first place at or after the cursor where text starts (case-sensitive), or null.
		/// </summary>
		public static ByteCursor Find(ByteCursor cursor, string text)
		{
			for (int i = cursor.m_index; i + text.Length <= cursor.m_buffer.Length; i++)
			{
				if (CompareExact(new ByteCursor(cursor.m_buffer, i), text, text.Length) == 0)
				{
					return new ByteCursor(cursor.m_buffer, i);
				}
			}
			return null;
		}

		public ByteCursor IndexOf(char c)
		{
			return IndexOfAny(c.ToString());
		}

		public ByteCursor IndexOfAny(string chars)
		{
			for (int i = m_index; i < m_buffer.Length; i++)
			{
				if (chars.IndexOf((char)m_buffer[i]) != -1)
				{
					return new ByteCursor(m_buffer, i);
				}
			}
			return null;
		}

		public ByteCursor LastIndexOf(char c)
		{
			for (int i = m_buffer.Length - 1; i >= m_index; i--)
			{
				if (m_buffer[i] == c)
				{
					return new ByteCursor(m_buffer, i);
				}
			}
			return null;
		}

		/// <summary>
		/// The start of the next line (which may be the end of the buffer), or null on the last line.
		/// </summary>
		public ByteCursor NextLine()
		{
			ByteCursor end = IndexOf('\n');
			return end == null ? null : Next(end);
		}

		/// <summary>
		/// The start of the blank line that ends the header lines, or null when there is none.
		/// </summary>
		public ByteCursor FindHeaderEnd()
		{
			for (ByteCursor line = Copy(); line != null && !line.IsEnd; line = line.NextLine())
			{
				if (line.Current == '\n' || (line.Current == '\r' && line.Skip(1).Current == '\n'))
				{
					return line;
				}
			}
			return null;
		}

		/// <summary>
		/// The first byte after the blank line that ends the header lines, or null.
		/// </summary>
		public ByteCursor FindBodyStart()
		{
			ByteCursor blank = FindHeaderEnd();
			return blank == null ? null : blank.NextLine();
		}

		public static int CompareIgnoreCase(ByteCursor cursor, string text, int length)
		{
			return Compare(cursor, text, length, true);
		}

		public static int CompareExact(ByteCursor cursor, string text, int length)
		{
			return Compare(cursor, text, length, false);
		}

		private static int Compare(ByteCursor cursor, string text, int length, bool ignoreCase)
		{
			if (cursor.Remaining < length)
			{
				return 1;
			}
			return string.Compare(cursor.ToString(length), 0, text, 0, length, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
		}

		/// <summary>
		/// A cursor at index of the buffer: the delimiter line of a body part.
		/// </summary>
		public static ByteCursor FindAtt(ByteCursor cursor, int index)
		{
			return new ByteCursor(cursor.m_buffer, index);
		}

		/// <summary>
		/// Where the part whose delimiter line is at the cursor starts: the line after it, or null.
		/// </summary>
		public ByteCursor nextPart()
		{
			return NextLine();
		}

		public override string ToString()
		{
			return ToString(Remaining);
		}

		public string ToString(int length)
		{
			return Latin1.GetString(m_buffer, m_index, Math.Max(0, Math.Min(length, Remaining)));
		}
	}
}
