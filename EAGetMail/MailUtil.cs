using System;
using System.Text;
using System.Text.RegularExpressions;

namespace EAGetMail
{
	/// <summary>
	/// Header parsing, RFC 2047 decoding, content types and the licence check.
	/// </summary>
	internal static class MailUtil
	{
		private const string TrialCode = "TryIt";

		private static readonly Regex EncodedWord = new Regex(
			@"=\?([^?*]+)(\*[^?]*)?\?([BbQq])\?([^?]*)\?=(\s+(?==\?))?");

		/// <summary>
		/// No licence code has been issued for this build, so none is accepted.
		/// </summary>
		public static bool ValidateLicense(string licenseCode, string productId, bool allStepsDone)
		{
			return false;
		}

		/// <summary>
		/// Without a valid licence, only the trial code may run.
		/// </summary>
		public static bool ValidateRuntimeLicense(string licenseCode, Type type)
		{
			return licenseCode == TrialCode;
		}

		public static string GetTrialNotice(string text)
		{
			return "(Trial Version)" + text;
		}

		/// <summary>
		/// Decodes the RFC 2047 encoded words of a header value; other text is read in charset,
		/// or the system's default when it is empty. usedCharset gets the encoded words' charset.
		/// </summary>
		public static string DecodeHeader(ByteCursor header, string charset, ref string usedCharset)
		{
			string text = header.ToString().Replace("\r\n", "").Replace("\n", "");
			StringBuilder decoded = new StringBuilder();
			int last = 0;
			string found = usedCharset;
			foreach (Match word in EncodedWord.Matches(text))
			{
				decoded.Append(DecodeRaw(text.Substring(last, word.Index - last), charset));
				Encoding encoding = GetEncoding(word.Groups[1].Value);
				byte[] data = char.ToUpperInvariant(word.Groups[3].Value[0]) == 'B'
					? Attachment.DecodeBase64(ByteCursor.Latin1.GetBytes(word.Groups[4].Value))
					: Attachment.DecodeQuotedPrintable(ByteCursor.Latin1.GetBytes(word.Groups[4].Value.Replace('_', ' ')));
				decoded.Append(encoding.GetString(data));
				found = word.Groups[1].Value;
				last = word.Index + word.Length;
			}
			decoded.Append(DecodeRaw(text.Substring(last), charset));
			usedCharset = found;
			return decoded.ToString();
		}

		private static string DecodeRaw(string text, string charset)
		{
			return GetEncoding(charset).GetString(ByteCursor.Latin1.GetBytes(text));
		}

		/// <summary>
		/// The encoding of a charset name; the system's default for an empty or unknown name.
		/// </summary>
		public static Encoding GetEncoding(string charset)
		{
			try
			{
				return charset.Length == 0 ? Encoding.Default : Encoding.GetEncoding(charset.Trim('"', ' '));
			}
			catch (ArgumentException)
			{
				return Encoding.Default;
			}
		}

		public static bool FindHeader(ByteCursor block, string name, ref string value, ref int start, ref int end)
		{
			return EnumHeader(block, name, ref value, ref start, ref end);
		}

		/// <summary>
		/// Finds the header name in the header block at the cursor, which ends at a blank line.
		/// value gets its unfolded value; start and end (past the line break of its last folded
		/// line) are offsets from the cursor.
		/// </summary>
		public static bool EnumHeader(ByteCursor block, string name, ref string value, ref int start, ref int end)
		{
			ByteCursor line = block.Copy();
			while (line != null && !line.IsEnd && line.Current != '\r' && line.Current != '\n')
			{
				ByteCursor next = line.NextLine();
				while (next != null && (next.Current == ' ' || next.Current == '\t'))
				{
					next = next.NextLine();
				}
				if (ByteCursor.CompareIgnoreCase(line, name + ":", name.Length + 1) == 0)
				{
					int length = (next == null ? line.Remaining : ByteCursor.Distance(next, line)) - name.Length - 1;
					value = ByteCursor.Advance(line, name.Length + 1).ToString(length).Replace("\r\n", "").Replace("\n", "").Trim();
					start = ByteCursor.Distance(line, block);
					end = next == null ? block.Remaining : ByteCursor.Distance(next, block);
					return true;
				}
				line = next;
			}
			return false;
		}

		/// <summary>
		/// Reads a parameter of a header value such as 'text/plain; charset="utf-8"'.
		/// </summary>
		public static bool GetParameter(ByteCursor header, string name, ref string value)
		{
			Match parameter = Regex.Match(header.ToString(),
				@";\s*" + Regex.Escape(name) + @"\s*=\s*(""(?<v>[^""]*)""|(?<v>[^;\s]*))",
				RegexOptions.IgnoreCase);
			if (!parameter.Success)
			{
				return false;
			}
			value = parameter.Groups["v"].Value;
			return true;
		}

		/// <summary>
		/// The MIME type for a file name, by its extension.
		/// </summary>
		public static string GetContentType(string fileName)
		{
			switch (System.IO.Path.GetExtension(fileName).ToLowerInvariant())
			{
				case ".txt":
					return "text/plain";
				case ".htm":
				case ".html":
					return "text/html";
				case ".rtf":
					return "text/rtf";
				case ".ics":
					return "text/calendar";
				case ".eml":
					return "message/rfc822";
				case ".gif":
					return "image/gif";
				case ".jpg":
				case ".jpeg":
					return "image/jpeg";
				case ".png":
					return "image/png";
				case ".pdf":
					return "application/pdf";
				case ".zip":
					return "application/zip";
				case ".doc":
					return "application/msword";
				case ".xls":
					return "application/vnd.ms-excel";
				case ".ppt":
					return "application/vnd.ms-powerpoint";
			}
			return "application/octet-stream";
		}
	}
}
