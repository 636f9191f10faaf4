/*
 * Holds one raw email as a byte buffer and parses it lazily. Header-backed properties call
 * ProcessHeaders, which parses the header block once and fills the subject and the To and Cc
 * lists. Body-backed properties call ProcessBody, which ensures headers are parsed, reloads a
 * partially loaded file, rewrites a uuencoded body as MIME, splits the buffer into a part tree,
 * picks the text and HTML bodies and turns the remaining leaf parts into attachments that record
 * offsets into the shared buffer. Every Load and Clear resets the two "processed" flags, so new
 * content must go through them. The constructor runs license steps in a fixed order, and the
 * resulting flag decides whether ProcessHeaders appends a trial notice to the subject.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;

namespace EAGetMail
{
	/// <summary>
	/// Represents an email message
	/// </summary>
	public sealed class Mail {

		/// <summary>
		/// Lazy-parse guards: ProcessHeaders and ProcessBody return at once while these are true,
		/// and every Load or Clear sets both back to false.
		/// </summary>
		private bool m_headerProcessed;
		private bool m_bodyProcessed;
		private MailAddress m_from;
		private MailAddress m_replyTo;
		/// <summary>
		/// Recomputed by each license step; ProcessHeaders reads it to decide whether the subject
		/// gets a trial notice appended.
		/// </summary>
		private bool m_licenseValid;
		/// <summary>
		/// Each step flag is set by its matching CheckLicenseStep method, and ValidateLicense gets
		/// true as its last argument only once all five are set.
		/// </summary>
		private bool m_licenseStep1;
		private bool m_licenseStep2;
		private bool m_licenseStep3;
		private bool m_licenseStep4;
		private bool m_licenseStep5;
		private object m_tag;
		/// <summary>
		/// Whole message, or only the header block when a file was loaded with late body loading.
		/// </summary>
		private byte[] m_data = new byte[0];
		/// <summary>
		/// Together with m_mailLoaded: when m_mailLoaded is false and a path is stored, Content and
		/// ProcessBody read the full file again before using m_data.
		/// </summary>
		private string m_filePath = "";
		private bool m_mailLoaded = true;
		private HeaderCollection m_headerCollection = new HeaderCollection();
		private HeaderCollection m_bodyHeaderCollection = new HeaderCollection();
		private ArrayList m_to = new ArrayList();
		private ArrayList m_cc = new ArrayList();
		private ArrayList m_attachmentList = new ArrayList();
		/// <summary>
		/// Offset of the first top-level MIME part, or 0 when parsing produced no parts; set by
		/// ProcessBodyParts.
		/// </summary>
		internal int bodyStartIndex = -1;
		/// <summary>
		/// Last charset parameter from a body part that Encoding.GetEncoding accepted; starts as
		/// the system default encoding's name.
		/// </summary>
		private string m_piece_charset = Encoding.Default.HeaderName;
		/// <summary>
		/// Holds the parsed top-level part list until ProcessBody replaces it with the flattened
		/// list of leaf parts that became attachments.
		/// </summary>
		private MimePartList m_mimeParsedFromBuffer = new MimePartList();
		private string m_subject = "";
		private string m_textBody = "";
		private string m_htmlBody = "";
		private string m_licenseCode = "";
		private string m_productId = "{A04229E8-1449-4b6a-90D3-8D59B55DF1A1}";

		/// <summary>
		/// Steps run in order, each followed by VerifyLicense. m_licenseValid is overwritten at
		/// each step, so its final value comes from step 5, the first call where all five flags are
		/// true.
		/// </summary>
		public Mail(string licenseCode)
		{
			m_licenseCode = licenseCode;

			CheckLicenseStep1(true, null);
			VerifyLicense(null);
			CheckLicenseStep2(true, false, null);
			VerifyLicense(null);
			CheckLicenseStep3(true, false, true, null);
			VerifyLicense(null);
			CheckLicenseStep4(true, false, true, false, null);
			VerifyLicense(null);
			CheckLicenseStep5(true, false, true, false, true, null);
			VerifyLicense(null);
		}

		/// <summary>
        /// Store user user defined object in the property
		/// </summary>
		public object Tag
		{
			get
			{
				return m_tag;
			}
			set
			{
				m_tag = value;
			}
		}

		/// <summary>
		/// Sets the first step flag once, then recomputes m_licenseValid from the license code,
		/// product id and whether all five steps have run.
		/// </summary>
		private void CheckLicenseStep1(bool c, Exception v)
		{
			if (!m_licenseStep1)
			{
				m_licenseStep1 = true;
			}

			m_licenseValid = MailUtil.ValidateLicense(m_licenseCode, m_productId, m_licenseStep1 && m_licenseStep2 && m_licenseStep3 && m_licenseStep4 && m_licenseStep5);
		}

		/// <summary>
		/// Same as step 1 for the second flag.
		/// </summary>
		private void CheckLicenseStep2(bool c, bool v, Exception @as)
		{
			if (!m_licenseStep2)
			{
				m_licenseStep2 = true;
			}

			m_licenseValid = MailUtil.ValidateLicense(m_licenseCode, m_productId, m_licenseStep1 && m_licenseStep2 && m_licenseStep3 && m_licenseStep4 && m_licenseStep5);
		}

		/// <summary>
		/// Same as step 1 for the third flag.
		/// </summary>
		private void CheckLicenseStep3(bool c, bool v, bool @as, Exception by)
		{
			if (!m_licenseStep3)
			{
				m_licenseStep3 = true;
			}

			m_licenseValid = MailUtil.ValidateLicense(m_licenseCode, m_productId, m_licenseStep1 && m_licenseStep2 && m_licenseStep3 && m_licenseStep4 && m_licenseStep5);
		}

		/// <summary>
		/// Same as step 1 for the fourth flag.
		/// </summary>
		private void CheckLicenseStep4(bool c, bool v, bool @as, bool by, Exception @do)
		{
			if (!m_licenseStep4)
			{
				m_licenseStep4 = true;
			}

			m_licenseValid = MailUtil.ValidateLicense(m_licenseCode, m_productId, m_licenseStep1 && m_licenseStep2 && m_licenseStep3 && m_licenseStep4 && m_licenseStep5);
		}

		/// <summary>
		/// Same as step 1 for the fifth flag; after the constructor this is the call that fixes
		/// m_licenseValid.
		/// </summary>
		private void CheckLicenseStep5(bool c, bool v, bool @as, bool by, bool @do, Exception dt)
		{
			if (!m_licenseStep5)
			{
				m_licenseStep5 = true;
			}

			m_licenseValid = MailUtil.ValidateLicense(m_licenseCode, m_productId, m_licenseStep1 && m_licenseStep2 && m_licenseStep3 && m_licenseStep4 && m_licenseStep5);
		}

		/// <summary>
		/// Returns false without the runtime check while any step flag is false or m_licenseValid
		/// is true; otherwise returns the result of MailUtil.ValidateRuntimeLicense for this type.
		/// </summary>
		private bool VerifyLicense(Exception c)
		{
			if (!m_licenseStep1 || !m_licenseStep2 || !m_licenseStep3 || !m_licenseStep4 || !m_licenseStep5 || m_licenseValid)
			{
				return false;
			}

			return MailUtil.ValidateRuntimeLicense(m_licenseCode, GetType());
		}

		/// <summary>
		/// Clear drops the buffer and empties every cached collection.
		/// </summary>
		~Mail()
		{
			Clear();
		}

		/// <summary>
		/// Converts a uuencoded message into a MIME multipart message
		/// </summary>
		private bool ConvertUuencodeToMime()
		{
			// Returns false with m_data unchanged unless the message has a header end, a body
			// start and a "\r\nbegin" at or after the body start.
			ByteCursor message = (ByteCursor)m_data;
			ByteCursor headerEnd = message.FindHeaderEnd();

			if (headerEnd == null)
			{
				return false;
			}

			ByteCursor bodyStart = message.FindBodyStart();

			if (bodyStart == null)
			{
				return false;
			}

			ByteCursor cursor = ByteCursor.Find(message, "\r\nbegin");

			if (cursor == null)
			{
				return false;
			}

			ByteCursor begin = cursor.Copy();

			// A match two bytes before the body start is a begin line sitting right at the body
			// start; advancing past its CRLF makes the index equal to bodyStart, so the check
			// below passes. A begin found only inside the headers returns false.
			if (cursor.Index + 2 == bodyStart.Index)
			{
				cursor = ByteCursor.Advance(cursor, 2);
			}

			if (cursor.Index < bodyStart.Index)
			{
				return false;
			}

			// Bytes from the body start up to here become the leading text/plain part of the new
			// message.
			ByteCursor firstBegin = cursor.Copy();

			ArrayList attachments = new ArrayList();

			ByteCursor end = null;

			Attachment attachment;

			string fileName;

			// Each pass handles one begin/end block. end is moved past its CRLF so it points at
			// "end", and the attachment data ends just before that keyword.
			while ((end = ByteCursor.Find(begin, "\r\nend")) != null)
			{
				end = ByteCursor.Advance(end, "\r\n".Length);
				begin = ByteCursor.Advance(begin, "\r\nbegin".Length);

				attachment = new Attachment();

				// Skips spaces after "begin" and then jumps to the next space or tab, passing the
				// mode field. For "begin 644 photo.jpg" the cursor goes from " 644 photo.jpg" to
				// "644 photo.jpg" to " photo.jpg", and the trimmed file name is "photo.jpg".
				for (; begin.Current == ' ';
				        begin = ByteCursor.Next(begin))
				{
					;
				}

				// If the line ends before any space or tab, the cursor stays put and the whole
				// rest of the line becomes the file name.
				cursor = begin.IndexOfAny(" \t\n");
				if (cursor != null && cursor.Current != '\n')
				{
					begin = cursor.Copy();
				}

				cursor = begin.IndexOf('\n');

				if (cursor == null)
				{
					return false;
				}

				fileName = begin.ToString(ByteCursor.Distance(cursor, begin)).Trim(" \r\n\t".ToCharArray());

				// Attachment data starts on the line after the begin line and runs up to end.
				cursor = ByteCursor.Next(cursor);
				begin = cursor.Copy();

				attachment.m_startIndex = begin.Index;
				attachment.m_len = ByteCursor.Distance(end, begin);

				// Synthesized part headers: a content type guessed from the file name, uuencode as
				// the transfer encoding, and an attachment disposition carrying the same name.
				attachment.Headers.Add(string.Format("Content-Type: {0};\r\n\tname=\"{1}\"", MailUtil.GetContentType(fileName), fileName));
				attachment.Headers.Add("Content-Transfer-Encoding: uuencode");
				attachment.Headers.Add(string.Format("Content-Disposition: attachment;\r\n\tfilename=\"{0}\"", fileName));

				attachments.Add(attachment);

				// Stops when the data start is already past the end marker found for this block.
				if (begin.Index > end.Index)
				{
					break;
				}

				// Later blocks must match "\r\nbegin " with a trailing space, searched from the
				// previous end.
				begin = ByteCursor.Find(end, "\r\nbegin ");

				if (begin == null)
				{
					break;
				}
			}

			int count = attachments.Count;

			// Reached when no "\r\nend" follows the first begin.
			if (count == 0)
			{
				return false;
			}

			// The output size is the sum of every piece written below, in the same order, so the
			// buffer is filled with no resizing; any piece added or changed here must be changed
			// in the writing code too.
			int length = 0;

			string boundary = "----=_NextMime_000_0009_02C3EE24.C3AC90B0";

			// The original header bytes up to the header end are kept as they are, before the new
			// MIME headers.
			length += headerEnd.Index;

			string mimeHeaders = string.Format("MIME-Version: 1.0\r\nX-UUConvertor: EAGetMail UU-MIME Convertor\r\nContent-Type: multipart/mixed;\r\n\tboundary=\"{0}\"\r\n\r\n", boundary);

			length += mimeHeaders.Length;

			string preamble = "This is a multi-part message in MIME format.\r\n";

			length += preamble.Length;

			string textPartHeaders = string.Format("\r\n--{0}\r\nContent-Type: text/plain\r\n\r\n", boundary);

			length += textPartHeaders.Length;

			length += ByteCursor.Distance(firstBegin, bodyStart);

			int i;

			Attachment item;

			for (i = 0; i < count; i++)
			{
				length += "\r\n--".Length;
				length += boundary.Length;
				length += "\r\n".Length;

				item = attachments[i] as Attachment;

				length += item.Headers.ToString().Length;
				length += "\r\n".Length;
				length += item.m_len;
			}

			length += "\r\n--".Length;
			length += boundary.Length;
			length += "--\r\n".Length;

			// Write order: original headers, MIME headers, preamble, text part headers, leading
			// text, then for each attachment a boundary line, its headers, a blank line and its
			// raw uuencoded lines, and finally the closing boundary.
			byte[] buffer = new byte[length];

			int offset = 0;

			Buffer.BlockCopy(m_data, 0, buffer, offset, headerEnd.Index);
			offset += headerEnd.Index;

			byte[] bytes = Encoding.Default.GetBytes(mimeHeaders);

			Buffer.BlockCopy(bytes, 0, buffer, offset, bytes.Length);
			offset += bytes.Length;

			bytes = Encoding.Default.GetBytes(preamble);

			Buffer.BlockCopy(bytes, 0, buffer, offset, bytes.Length);
			offset += bytes.Length;

			bytes = Encoding.Default.GetBytes(textPartHeaders);

			Buffer.BlockCopy(bytes, 0, buffer, offset, bytes.Length);
			offset += bytes.Length;

			Buffer.BlockCopy(m_data, bodyStart.Index, buffer, offset, ByteCursor.Distance(firstBegin, bodyStart));
			offset += ByteCursor.Distance(firstBegin, bodyStart);

			for (int j = 0; j < count; j++)
			{
				bytes = Encoding.Default.GetBytes(string.Format("\r\n--{0}\r\n", boundary));
				Buffer.BlockCopy(bytes, 0, buffer, offset, bytes.Length);
				offset += bytes.Length;

				Attachment part = attachments[j] as Attachment;

				bytes = ByteCursor.Latin1.GetBytes(part.Headers.ToString());
				Buffer.BlockCopy(bytes, 0, buffer, offset, bytes.Length);
				offset += bytes.Length;

				bytes = Encoding.Default.GetBytes("\r\n");
				Buffer.BlockCopy(bytes, 0, buffer, offset, bytes.Length);
				offset += bytes.Length;

				Buffer.BlockCopy(m_data, part.m_startIndex, buffer, offset, part.m_len);
				offset += part.m_len;
			}

			bytes = Encoding.Default.GetBytes(string.Format("\r\n--{0}--\r\n", boundary));
			Buffer.BlockCopy(bytes, 0, buffer, offset, bytes.Length);
			offset += bytes.Length;

			// The caller must re-parse headers after this swap; ProcessBody does so by clearing
			// m_headerProcessed.
			m_data = buffer;

			attachments.Clear();

			return true;
		}

		/// <summary>
		/// Parses the value of a date header
		/// </summary>
		private DateTime ParseDate(string value, ref bool parsed)
		{
			// The current local time is the default result; if any step throws, parsed stays false
			// and that time is returned. A failed regex match, for example, leaves empty groups,
			// and int.Parse("") throws.
			DateTime date = DateTime.Now;
			parsed = false;

			ByteCursor text = (ByteCursor)value;
			try
			{
				int day = date.Day;
				int month = date.Month;
				int year = date.Year;
				int hour = date.Hour;
				int minute = date.Minute;
				int second = date.Second;

				// Uses the text after the last ';' when there is one, then skips up to the first
				// ',' so a leading weekday is dropped, then skips spaces.
				ByteCursor cursor = text.LastIndexOf(';');

				if (cursor == null)
				{
					cursor = text.Copy();
				}
				else
				{
					cursor = ByteCursor.Next(cursor);
				}

				ByteCursor start = cursor.Copy();

				if ((cursor = start.IndexOf(',')) == null)
				{
					cursor = start.Copy();
				}
				else
				{
					cursor = ByteCursor.Next(cursor);
				}

				for (; cursor.Current == ' ';
				        cursor = ByteCursor.Next(cursor))
				{
					;
				}

				// Captures day, month name, year, hour, minute and second, separated by spaces,
				// tabs or dashes in the date part.
				string pattern = "([0-9]{1,2})[ \t-]+(Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec)[ \t-]+([0-9]{1,4})[ \t]+([0-9]{1,2})\\:([0-9]{1,2})\\:([0-9]{1,2})";

				Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
				Match match = regex.Match(cursor.ToString());

				GroupCollection groups = match.Groups;

				int number = 1;
				string field = "";
				field = groups[number].Value;

				number++;
				day = int.Parse(field);
				field = groups[number].Value;

				number++;

				string[] months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
				int m, matchEnd;
				bool hasZone;

				for (m = 1; m <= 12; m++)
				{
					if (string.Compare(months[m - 1], field, true) == 0)
					{
						month = m;
						break;
					}
				}

				field = groups[number].Value;

				number++;
				year = int.Parse(field);

				// Two-digit years are widened: 90 or less gets 2000 added and 91 to 99 get 1900.
				// Three- and four-digit years are kept as written.
				if (field.Length <= 2)
				{
					if (year <= 90)
					{
						year = year + 2000;
					}
					else
					{
						year = year + 1900;
					}
				}

				field = groups[number].Value;

				number++;
				hour = int.Parse(field);
				field = groups[number].Value;

				number++;
				minute = int.Parse(field);

				field = groups[number].Value;
				// matchEnd is where the seconds group ends within the string taken from cursor, so
				// advancing cursor by it lands just after the time.
				matchEnd = groups[number].Index + groups[number].Length;
				number++;
				second = int.Parse(field);

				date = new DateTime(year, month, day, hour, minute, second, new GregorianCalendar());
				cursor = ByteCursor.Advance(cursor, matchEnd);

				for (; cursor.Current == ' ';
				        cursor = ByteCursor.Next(cursor))
				{
					;
				}

				// Offsets are undone to reach UTC: "+0130" subtracts 1 hour and 30 minutes,
				// "-0500" adds 5 hours, and CDT and CST add 5 and 6 hours. Each two-digit field is
				// read only if at least two bytes remain.
				hasZone = true;
				if (cursor.Current == '+')
				{
					cursor = ByteCursor.Next(cursor);

					if (cursor.Remaining >= 2)
					{
						field = cursor.ToString(2);
						number = int.Parse(field);
						date = date.AddHours(-number);

						cursor = ByteCursor.Advance(cursor, 2);

						if (cursor.Remaining >= 2)
						{
							field = cursor.ToString(2);
							number = int.Parse(field);
							date = date.AddMinutes(-number);
						}
					}
				}
				else if (cursor.Current == '-')
				{
					cursor = ByteCursor.Next(cursor);
					if (cursor.Remaining >= 2)
					{
						field = cursor.ToString(2);
						number = int.Parse(field);
						date = date.AddHours(number);

						cursor = ByteCursor.Advance(cursor, 2);

						if (cursor.Remaining >= 2)
						{
							field = cursor.ToString(2);
							number = int.Parse(field);
							date = date.AddMinutes(number);
						}
					}
				}
				else if (ByteCursor.CompareIgnoreCase(cursor, "CDT", "CDT".Length) == 0)
				{
					date = date.AddHours(5);
				}
				else if (ByteCursor.CompareIgnoreCase(cursor, "CST", "CST".Length) == 0)
				{
					date = date.AddHours(6);
				}
				else
				{
					hasZone = false;
				}

				// The DateTime has no kind set, so ToLocalTime treats it as UTC. Without a
				// recognized zone the wall-clock time is returned as written.
				if (hasZone)
				{
					date = date.ToLocalTime();
				}

				parsed = true;
			}
			catch (Exception)
			{
			}

			return date;
		}

		/// <summary>
		/// Gets the email sent time
		/// </summary>
		public DateTime SentDate
		{
			get
			{
				// Returns the current time when the Date header is missing or cannot be parsed.
				string value = Headers.GetValueOfKey("Date");
				bool parsed = false;

				return ParseDate(value, ref parsed);
			}
		}

		/// <summary>
		/// Gets the email received time
		/// </summary>
		public DateTime ReceivedDate
		{
			get
			{
				// Uses the date from the Received value that GetValueOfKey returns and falls back
				// to SentDate when it cannot be parsed.
				string value = Headers.GetValueOfKey("Received");
				bool parsed = false;

				DateTime date = ParseDate(value, ref parsed);

				if (parsed)
				{
					return date;
				}

				return SentDate;
			}
		}


		/// <summary>
		/// Removes an attachment of the email
		/// </summary>
		/// <param name="att">An Attachment added to the Attachments collection of the email.</param>
		public void RemoveAttachment(Attachment att)
		{
			// An index of -1 marks an attachment that is not, or is no longer, in this message, so
			// nothing is done.
			if (att.m_index == -1)
			{
				return;
			}

			byte[] data = null;

			int found, i;
			Attachment item;

			// A part at a positive offset is cut out of the buffer and the attachment list is
			// patched in place. Offset 0 means the part is the whole message, so the body and
			// content headers are stripped and the message is reloaded.
			if (att.m_startIndex > 0)
			{
				data = Remove(m_data, att.m_startIndex, att.m_len);

				found = -1;

				for (i = 0; i < m_attachmentList.Count; i++)
				{
					item = m_attachmentList[i] as Attachment;

					if (item.m_startIndex == att.m_startIndex)
					{
						found = i;
					}

					// Every attachment is moved to the new buffer, later offsets are shifted back
					// by the removed length and higher indexes are reduced by one, so the list
					// stays consistent without a re-parse.
					item.m_data = data;

					if (item.m_startIndex > att.m_startIndex)
					{
						item.m_startIndex -= att.m_len;
					}

					if (item.m_index > att.m_index)
					{
						item.m_index--;
					}
				}

				if (found != -1)
				{
					m_attachmentList.RemoveAt(found);
				}

				att.m_index = -1;
				m_data = data;

				return;
			}
			else
			{
				// Drops everything after the header end, then deletes the first Content-ID,
				// Content-Type and Content-Transfer-Encoding header each, leaving a header-only
				// message; Load then resets all parse state.
				ByteCursor cursor = (ByteCursor)m_data;

				ByteCursor headerEnd = cursor.FindHeaderEnd();

				if (headerEnd != null)
				{
					data = Remove(m_data, headerEnd.Index, headerEnd.Remaining);
				}

				string value = "";
				int start = 0;
				int end = 0;

				string[] names = { "Content-ID", "Content-Type", "Content-Transfer-Encoding" };
				int j;

				for (j = 0; j < names.Length; j++)
				{
					cursor = (ByteCursor)data;

					if (MailUtil.FindHeader(cursor, names[j], ref value, ref start, ref end))
					{
						data = Remove(data, start, end - start);
					}
				}

				att.m_index = -1;
				Load(data);
			}
		}

		/// <summary>
		/// Returns a new array without the range [startIndex, startIndex + length). For a 10-byte
		/// array, start 3 and length 4, bytes 0 to 2 and 7 to 9 form a 6-byte result. A length of 0
		/// or a start past the end returns the input, a length covering the whole array returns an
		/// empty array, and a negative start is clamped to 0.
		/// </summary>
		private byte[] Remove(byte[] data, int startIndex, int length)
		{
			if (length == 0)
			{
				return data;
			}

			if (length >= data.Length)
			{
				return new byte[0];
			}

			if (startIndex <= 0)
			{
				startIndex = 0;
			}

			if (startIndex >= data.Length)
			{
				return data;
			}

			byte[] result = new byte[data.Length - length];

			if (startIndex > 0)
			{
				Buffer.BlockCopy(data, 0, result, 0, startIndex);
			}

			if (startIndex + length < data.Length)
			{
				Buffer.BlockCopy(data, startIndex + length, result, startIndex, data.Length - (startIndex + length));
			}

			return result;
		}

		/// <summary>
		/// Gets the raw contents of the email to fill in a mail message body
		/// </summary>
		public byte[] Content
		{
			// When only the headers were read from a file, the full file is loaded first, so this
			// always returns the complete message.
			get
			{
				if (!m_mailLoaded && m_filePath.Length > 0)
				{
					Load(m_filePath, false);
				}

				return m_data;
			}
		}


		/// <summary>
		/// Save mail block into file
		/// </summary>
		public void SaveAs(string fileName, bool overwrite)
		{
			VerifyLicense(null);

			// With overwrite false, FileMode.CreateNew throws if the file already exists.
			FileStream stream = overwrite ? new FileStream(fileName, FileMode.Create, FileAccess.Write) :
			                 new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);

			try
			{
				// Content may read the whole source file here when the body was late-loaded.
				byte[] data = Content;

				stream.Write(data, 0, data.Length);
				stream.Close();
			}
			catch (Exception ex)
			{
				stream.Close();
				throw ex;
			}
		}



		/// <summary>
		/// Gets the subject of the email
		/// </summary>
		public string Subject
		{
			get
			{
				// The subject is decoded once in ProcessHeaders, with the trial notice already
				// appended when needed.
				ProcessHeaders();
				return m_subject;
			}
		}

		/// <summary>
		/// Gets the address of the email sender
		/// </summary>
		public MailAddress From
		{
			get
			{
				// Cached until the next Load or Clear; the display name goes through DecodeHeader
				// to decode encoded words.
				ProcessHeaders();

				if (m_from == null)
				{
					m_from = new MailAddress(Headers.GetValueOfKey("From"));

					string charset = "";
					m_from.Name = MailUtil.DecodeHeader((ByteCursor)m_from.Name, "", ref charset);
				}

				return m_from;
			}
		}

		/// <summary>
		/// Gets the priority of the email
		/// </summary>
		public MailPriority Priority
		{
			get
			{
				ProcessHeaders();

				// Only the first character of X-Priority counts, with 3 as the default: "1
				// (Highest)" gives High and "5" gives Low. A non-digit makes int.Parse throw,
				// which is caught, so the value stays 3 and the result is Normal.
				int priority = 3;
				try
				{
					string value = m_headerCollection.GetValueOfKey("X-Priority").Trim();

					if (value.Length == 0)
					{
						return MailPriority.Normal;
					}

					priority = int.Parse(value.Substring(0, 1));
				}
				catch (Exception)
				{
				}

				if (priority < 3)
				{
					return MailPriority.High;
				}

				if (priority > 3)
				{
					return MailPriority.Low;
				}

				return MailPriority.Normal;
			}
		}


		/// <summary>
		/// Gets the plain text body of the email.
		/// </summary>
		public string TextBody
		{
			get
			{
				// The text body may have been derived from the HTML body in ProcessBody.
				ProcessBody();
				return m_textBody;
			}
		}

		/// <summary>
		/// Gets the html body of the email.
		/// </summary>
		public string HtmlBody
		{
			get
			{
				// The HTML body may have been built from the text body in ProcessBody.
				ProcessBody();
				return m_htmlBody;
			}
		}

		/// <summary>
		/// Gets the reply-to address of the email
		/// </summary>
		public MailAddress ReplyTo
		{
			get
			{
				// Cached; when Reply-To gives no address, a copy of From is used, so changes to
				// the copy do not reach From.
				if (m_replyTo == null)
				{
					m_replyTo = new MailAddress(Headers.GetValueOfKey("Reply-To"));

					if (m_replyTo.Address.Length > 0)
					{
						string charset = "";
						m_replyTo.Name = MailUtil.DecodeHeader((ByteCursor)m_replyTo.Name, "", ref charset);
					}
					else
					{
						m_replyTo = From.Copy();
					}
				}

				return m_replyTo;
			}
		}

		/// <summary>
		/// Gets all the attachments of the email
		/// </summary>
		public Attachment[] Attachments
		{
			get
			{
				// Returns a new array each call, but its elements are the same Attachment objects
				// kept in the list.
				ProcessBody();

				Attachment[] attachments = new Attachment[m_attachmentList.Count];

				for (int count = m_attachmentList.Count, i = 0; i < count; i++)
				{
					attachments[i] = m_attachmentList[i] as Attachment;
				}

				return attachments;
			}
		}

		/// <summary>
		/// Reloads an email from a buffer of email message. 
		/// </summary>
		public void Load(byte[] data)
		{
			// Resets the cached results and flags; no parsing happens until a property is read.
			m_from = null;
			m_replyTo = null;

			m_attachmentList.Clear();
			m_headerCollection.Clear();
			m_to.Clear();
			m_cc.Clear();

			m_subject = "";
			m_textBody = "";
			m_htmlBody = "";
			m_filePath = "";
			m_mailLoaded = true;

			m_headerProcessed = false;
			m_bodyProcessed = false;

			m_data = data;

			VerifyLicense(null);
		}

		/// <summary>
		/// Extracts the Attachment object of the TNEF file
		/// </summary> 
		public static Attachment[] ParseTNEF(byte[] data, bool includeRTFBody)
		{
			// Static: the TNEF data is parsed on its own, without any message state.
			TnefParser parser = new TnefParser();
			return parser.Parse(data, includeRTFBody);
		}

		/// <summary>
		/// This function can generate ICS or VCS Calendar message format from outlook appointment tnef attachement in the EML. 
		/// </summary>
		public Attachment ParseTNEFVCAL(byte[] data, string description)
		{
			// Builds one ATTENDEE line per To, Cc and Bcc recipient and hands them, with the TNEF
			// data and description, to BuildCalendar. To and Cc use the address as the name when
			// the name is empty; Bcc uses the name as given.
			string attendees = "";

			int count = To.Length;
			string line = "";

			int i;

			for (i = 0; i < count; i++)
			{
				line = To[i].Name;

				if (line.Length == 0)
				{
					line = To[i].Address;
				}

				line = string.Format("ATTENDEE;ROLE=REQ-PARTICIPANT;PARTSTAT=NEEDS-ACTION;RSVP=TRUE;CN={0}:MAILTO:{1}", line, To[i].Address);
				attendees += TnefParser.FormatLine(line);
			}

			count = Cc.Length;

			int j;

			for (j = 0; j < count; j++)
			{
				line = Cc[j].Name;
				if (line.Length == 0)
				{
					line = Cc[j].Address;
				}

				line = string.Format("ATTENDEE;ROLE=REQ-PARTICIPANT;PARTSTAT=NEEDS-ACTION;RSVP=TRUE;CN={0}:MAILTO:{1}", line, Cc[j].Address);
				attendees += TnefParser.FormatLine(line);
			}

			AddressList bcc = new AddressList(Headers.GetValueOfKey("Bcc"));
			count = bcc.Count;

			int k;
			MailAddress address;

			for (k = 0; k < count; k++)
			{
				address = bcc[k];
				line = address.Name;

				line = string.Format("ATTENDEE;ROLE=REQ-PARTICIPANT;PARTSTAT=NEEDS-ACTION;RSVP=TRUE;CN={0}:MAILTO:{1}", line, address.Address);
				attendees += TnefParser.FormatLine(line);
			}

			TnefParser parser = new TnefParser();
			return parser.BuildCalendar(data, attendees, description);
		}

		/// <summary>
		/// Loads the Mime format message from a file instead of mail properties.
		/// </summary>
		public void Load(string fileName, bool lateLoadBody)
		{
			m_from = null;
			m_replyTo = null;

			m_attachmentList.Clear();
			m_headerCollection.Clear();
			m_to.Clear();
			m_cc.Clear();

			m_subject = "";
			m_textBody = "";
			m_htmlBody = "";
			m_filePath = "";
			m_mailLoaded = false;

			m_headerProcessed = false;
			m_bodyProcessed = false;

			// Files under 4096 bytes are always read in full, whatever lateLoadBody says.
			FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);

			if (stream.Length < 4096)
			{
				lateLoadBody = false;
			}

			m_filePath = fileName;

			m_mailLoaded = !lateLoadBody;

			byte[] head;

			ByteCursor bodyStart;

			// Late loading reads the first 4096 bytes and looks for the body start. If none is
			// found and the file is larger than 1 MiB, it tries again with the first 1 MiB. If a
			// body start is found, only the header bytes are kept and the file is read again when
			// body data is needed.
			if (lateLoadBody)
			{
				head = new byte[4096];

				stream.Seek(0, SeekOrigin.Begin);
				stream.Read(head, 0, 4096);

				bodyStart = (ByteCursor)head;
				bodyStart = bodyStart.FindBodyStart();

				if (bodyStart == null)
				{
					if (stream.Length > 1048576)
					{
						head = new byte[1048576];

						stream.Seek(0, SeekOrigin.Begin);
						stream.Read(head, 0, 1048576);

						bodyStart = (ByteCursor)head;
						bodyStart = bodyStart.FindBodyStart();
					}
				}

				if (bodyStart != null)
				{
					m_data = new byte[bodyStart.Index];
					Buffer.BlockCopy(head, 0, m_data, 0, bodyStart.Index);

					m_mailLoaded = false;

					stream.Close();
					return;
				}
			}

			// Reached when late loading is off or no body start was found in the probed prefix;
			// the loop reads until the buffer is full or Read returns 0.
			byte[] data = new byte[stream.Length];
			stream.Seek(0, SeekOrigin.Begin);

			int left = (int)stream.Length;
			int offset = 0;
			int read = 0;

			do
			{
				read = 0;
				read = stream.Read(data, offset, left);
				offset += read;
				left -= read;
			}
			while (read > 0 && left > 0);

			stream.Close();

			m_data = data;
			m_filePath = fileName;

			m_mailLoaded = true;
		}

		/// <summary>
		/// Gets all the mail headers
		/// </summary>
		public HeaderCollection Headers
		{
			get
			{
				// Reading headers triggers ProcessHeaders, which also fills the subject and the To
				// and Cc lists.
				ProcessHeaders();
				return m_headerCollection;
			}
		}

		/// <summary>
		/// Gets all the mail body headers
		/// </summary>
		public HeaderCollection BodyHeaders
		{
			get
			{
				// Headers of the part chosen as the text or HTML body by ExtractBodies.
				ProcessBody();
				return m_bodyHeaderCollection;
			}
		}


		/// <summary>
		/// Checks if the mail is a signed mail
		/// </summary>
		public bool IsSigned
		{
			get
			{
				// Encryption takes precedence; the rest are substring tests on the lowercased
				// top-level Content-Type.
				if (IsEncrypted)
				{
					return false;
				}

				string contentType = Headers.GetValueOfKey("Content-Type").ToLower();

				if (contentType.IndexOf("multipart/signed") != -1)
				{
					return true;
				}

				if (contentType.IndexOf("signed-data") != -1)
				{
					return true;
				}

				if (contentType.IndexOf(".p7s") != -1)
				{
					return true;
				}

				if (contentType.IndexOf("pkcs7-signature") != -1)
				{
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Clears all the email properties and contents
		/// </summary>
		public void Clear()
		{
			// Also run by the finalizer.
			m_data = new byte[0];
			m_from = null;
			m_replyTo = null;

			m_attachmentList.Clear();
			m_headerCollection.Clear();
			m_to.Clear();
			m_cc.Clear();

			m_subject = "";
			m_textBody = "";
			m_htmlBody = "";

			m_filePath = "";
			m_mailLoaded = true;

			m_headerProcessed = false;
			m_bodyProcessed = false;
		}


		/// <summary>
		/// Checks if the mail is an encrypted mail
		/// </summary>
		public bool IsEncrypted
		{
			get
			{
				// Order matters: the signed-data test runs before the pkcs7-mime test, so
				// "application/pkcs7-mime; smime-type=signed-data" counts as not encrypted, and
				// IsSigned reports it as signed.
				string contentType = Headers.GetValueOfKey("Content-Type").ToLower();

				if (contentType.IndexOf("multipart/encrypted") != -1)
				{
					return true;
				}

				if (contentType.IndexOf("enveloped-data") != -1)
				{
					return true;
				}

				if (contentType.IndexOf("multipart/signed") != -1)
				{
					return false;
				}

				if (contentType.IndexOf("signed-data") != -1)
				{
					return false;
				}

				if (contentType.IndexOf(".p7m") != -1)
				{
					return true;
				}

				if (contentType.IndexOf("pkcs7-mime") != -1)
				{
					return true;
				}

				return false;
			}
		}


		/// <summary>
		/// Decrypts a Encrypted mail message
		/// </summary>
		public Mail Decrypt(Certificate cert)
		{
			// The first attachment left after body extraction is taken as the encrypted payload. A
			// null certificate passes IntPtr.Zero as the store. The decrypted bytes are loaded
			// into a new Mail with the same license code.
			ProcessBody();

			if (m_attachmentList.Count == 0)
			{
				throw new Exception("Bad Encrypted Message!");
			}

			Attachment att = m_attachmentList[0] as Attachment;
			IntPtr store = IntPtr.Zero;

			if (cert != null)
			{
				store = cert.Store;
			}

			byte[] buf = CryptoInterop.DecryptMessage(this, store, att.Content);

			Mail mail = new Mail(m_licenseCode);
			m_filePath = "";
			m_mailLoaded = true;

			mail.Load(buf);

			return mail;
		}

		/// <summary>
		/// Verifies the Email signature
		/// </summary>
		public Certificate VerifySignature()
		{
			// ProcessBody runs first so the parts and attachments are ready when the signature is
			// checked against this message.
			ProcessBody();

			if (!IsSigned)
			{
				throw new Exception("This is not a signed message.");
			}

			return CryptoInterop.VerifySignature(this);
		}

		/// <summary>
		/// Gets the to addresses of email recipients
		/// </summary>
		public MailAddress[] To
		{
			get
			{
				// Returns a new array each call, filled from the list that ProcessHeaders builds.
				ProcessHeaders();

				int count = m_to.Count;

				MailAddress[] addresses = new MailAddress[count];

				for (int i = 0; i < count; i++)
				{
					addresses[i] = m_to[i] as MailAddress;
				}

				return addresses;
			}
		}

		/// <summary>
		/// Gets the cc addresses of email recipients
		/// </summary>
		public MailAddress[] Cc
		{
			get
			{
				// Same as To, for the Cc list.
				ProcessHeaders();

				int count = m_cc.Count;

				MailAddress[] addresses = new MailAddress[count];

				for (int i = 0; i < count; i++)
				{
					addresses[i] = m_cc[i] as MailAddress;
				}

				return addresses;
			}
		}

		/// <summary>
		/// Parses header lines starting at the offset start. The header region is copied into its
		/// own block so line scanning ends at the body start, and the copy is capped at 1 MiB.
		/// Lines starting with a space or tab continue the previous header, so folded headers
		/// arrive as one item. Lines without a colon, or starting with one, are skipped.
		/// </summary>
		private HeaderCollection ParseHeaders(byte[] data, int start)
		{
			HeaderCollection headers = new HeaderCollection();

			ByteCursor cursor = (ByteCursor)data;
			cursor = ByteCursor.Advance(cursor, start);

			ByteCursor next = cursor.FindBodyStart();

			byte[] block = null;

			int maxLength = 1048576;
			int length;

			if (next != null)
			{
				length = ByteCursor.Distance(next, cursor);

				if (length >= maxLength)
				{
					length = maxLength;
				}

				block = new byte[length];

				Buffer.BlockCopy(data, cursor.Index, block, 0, length);
				cursor = (ByteCursor)block;
			}

			// With no body start found, the rest of the buffer is still capped at 1 MiB.
			if (cursor.Remaining > maxLength)
			{
				block = new byte[maxLength];

				Buffer.BlockCopy(cursor.Buffer, cursor.Index, block, 0, maxLength);
				cursor = (ByteCursor)block;
			}

			ByteCursor line = cursor.Copy();
			next = line.Copy();

			while ((next = next.NextLine()) != null)
			{
				if (next.Current != ' ' && next.Current != '\t')
				{
					string header = line.ToString(ByteCursor.Distance(next, line)).Trim("\r\n \t".ToCharArray());

					if (header.Length > 0)
					{
						int colon = header.IndexOf(":");

						if (colon != -1)
						{
							if (colon != 0)
							{
								HeaderItem item = new HeaderItem(header);
								headers.Add(item);
							}
						}
					}

					line = next;
				}
			}

			// The last header has no following line to end it, so it is handled here.
			if (line != null)
			{
				string header = line.ToString().Trim("\r\n \t".ToCharArray());

				if (header.Length > 0)
				{
					int colon = header.IndexOf(":");

					if (colon != -1)
					{
						if (colon != 0)
						{
							HeaderItem item = new HeaderItem(header);
							headers.Add(item);
						}
					}
				}
			}

			return headers;
		}

		/// <summary>
		/// Removes all tags
		/// </summary>
		private static string HtmlToText(string html)
		{
			// Keeps only the text from the first "<body" tag on, matched without regard to case,
			// when one exists.
			string text = html;

			int index = 0;
			string tag;

			while ((index = html.IndexOf('<', index)) != -1)
			{
				// A '<' with five or fewer characters after it cannot start "<body", so the search
				// stops there.
				if (html.Length - index <= "<body".Length)
				{
					break;
				}

				tag = html.Substring(index, "<body".Length);

				if (string.Compare(tag, "<body", true) == 0)
				{
					text = html.Substring(index);
					break;
				}

				index++;

				if (index == html.Length)
				{
					break;
				}
			}

			// Removes script, style and object elements whose content has no '<'. It then turns
			// </tr>, <br>, <hr>, <p> and </div> into line breaks, strips all other tags and
			// deletes &nbsp;. Forms such as "<br/>" or "<p class=x>" do not match the break
			// pattern and are simply stripped.
			Regex regex = new Regex("<(script|style|object)[^>]*>[^<]*</\\1>", RegexOptions.IgnoreCase | RegexOptions.Multiline);

			text = regex.Replace(text, "");

			regex = new Regex("</tr>|<br>|<hr>|<p>|</div>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
			text = regex.Replace(text, "\r\n");

			regex = new Regex("<[^>]*>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
			text = regex.Replace(text, "");

			text = text.Replace("&nbsp;", "");

			return text;
		}

		private void ProcessBody()
		{
			// Headers come first because the MIME-Version check and the part parsing depend on
			// them.
			ProcessHeaders();

			if (m_bodyProcessed)
			{
				return;
			}

			// A late-loaded file holds only its headers, so the whole file is read and its headers
			// parsed again before the body is used.
			if (!m_mailLoaded && m_filePath.Length > 0)
			{
				m_headerProcessed = false;
				Load(m_filePath, false);

				ProcessHeaders();
			}

			// Only a message with no MIME-Version header is tried as uuencode; after a conversion
			// the headers are parsed again from the rewritten buffer.
			if (m_headerCollection.GetValueOfKey("MIME-Version").Trim().Length == 0)
			{
				if (ConvertUuencodeToMime())
				{
					m_headerProcessed = false;

					ProcessHeaders();
				}
			}

			// Set before parsing, so later property reads reuse the results and do not parse
			// again.
			m_bodyProcessed = true;

			int multipartCount = 0;
			m_mimeParsedFromBuffer = ParseMimePart((ByteCursor)m_data, ref multipartCount).Parts;

			// Body extraction removes the chosen text and HTML parts from the lists, so only the
			// remaining parts become attachments.
			ProcessBodyParts();

			// When one body is missing it is derived from the other: an HTML-only message gets
			// text from HtmlToText, and a text-only one gets HTML with "<br>" after each newline.
			if (m_textBody.Length == 0 && m_htmlBody.Length != 0)
			{
				m_textBody = HtmlToText(m_htmlBody);
			}
			else if (m_htmlBody.Length == 0 && m_textBody.Length != 0)
			{
				m_htmlBody = m_textBody.Replace("\n", "\n<br>");
			}

			MimePartList parts = new MimePartList();
			FlattenParts(parts, m_mimeParsedFromBuffer);

			// Each remaining leaf part becomes an attachment that shares m_data and records its
			// offset, length and position in the list.
			for (int count = parts.Count, i = 0; i < count; i++)
			{
				MimePart part = parts[i];

				Attachment attachment = new Attachment();

				attachment.m_data = m_data;
				attachment.m_headerCollection = part.m_headerCollection;

				attachment.m_startIndex = part.m_startIndex;
				attachment.m_len = part.m_len;
				attachment.m_index = i;

				m_attachmentList.Add(attachment);
			}

			m_mimeParsedFromBuffer = parts;
		}

		private void ProcessHeaders()
		{
			if (m_headerProcessed)
			{
				return;
			}

			// Setting the flag first prevents a second parse when header-based getters run inside
			// this method.
			m_headerProcessed = true;

			m_to.Clear();
			m_cc.Clear();

			// The bodies are cleared because they come from this buffer and must be extracted
			// again by ProcessBody.
			m_htmlBody = "";
			m_textBody = "";
			m_headerCollection = ParseHeaders(m_data, 0);

			string by = m_headerCollection.GetValueOfKey("Subject");

			string @do = "";
			string dt = MailUtil.DecodeHeader((ByteCursor)by, "", ref @do);

			// The trial notice is added only when the license check in the constructor left
			// m_licenseValid false.
			if (!m_licenseValid)
			{
				dt += MailUtil.GetTrialNotice("");
			}

			m_subject = dt;

			// Each list is rebuilt from every matching header.
			ParseAddresses("To", ref m_to);
			ParseAddresses("Cc", ref m_cc);
		}

		/// <summary>
		/// Depth-first: a part with children is replaced by its leaves, so the output keeps leaf
		/// parts in document order.
		/// </summary>
		private void FlattenParts(MimePartList flat, MimePartList parts)
		{
			for (int count = parts.Count, i = 0; i < count; i++)
			{
				MimePart part = parts[i];

				if (part.m_parts.Count > 0)
				{
					FlattenParts(flat, part.m_parts);
				}
				else
				{
					flat.Add(part);
				}
			}
		}

		/// <summary>
		/// Scans parts in order and skips any that look like attachments. It stops at the first
		/// HTML part or at the first non-text type. It takes the first text/plain, exact "text" or
		/// untyped part as the text body and stops at the next non-HTML part after it. A multipart
		/// in position 0 or 1 is searched recursively instead, and the scan ends there.
		/// </summary>
		private void ExtractBodies(MimePartList parts)
		{
			int count = parts.Count;

			Encoding.GetEncoding(m_piece_charset);

			bool textFound = false;

			int textIndex = -1;
			int htmlIndex = -1;

			for (int i = 0; i < count; i++)
			{
				MimePart part = parts[i];

				ByteCursor cursor = (ByteCursor)m_data;
				cursor = ByteCursor.Advance(cursor, part.m_startIndex);

				if (IsAttachmentPart(cursor))
				{
					continue;
				}

				string contentType = part.Headers.GetValueOfKey("Content-Type").TrimStart();

				if (i == 0 || i == 1)
				{
					if (string.Compare(contentType, 0, "multipart", 0, "multipart".Length, true) == 0)
					{
						ExtractBodies(part.m_parts);

						if (part.m_parts.Count != 0)
						{
							break;
						}

						// A nested multipart left with no parts after extraction is dropped from
						// this list.
						parts.RemoveAt(0);
						break;
					}
				}

				string charset = "";

				// The charset is stored only when Encoding.GetEncoding accepts it; otherwise the
				// previous value stays.
				MailUtil.GetParameter((ByteCursor)contentType, "charset", ref charset);

				if (charset.Length > 0)
				{
					try
					{
						Encoding.GetEncoding(charset);
						m_piece_charset = charset;
					}
					catch (Exception)
					{
					}
				}

				if (string.Compare(contentType, 0, "text/htm", 0, "text/htm".Length, true) == 0)
				{
					m_htmlBody = part.GetMimeBody(m_data);
					m_bodyHeaderCollection = part.Headers.Copy();
					htmlIndex = i;

					break;
				}

				if (string.Compare(contentType, 0, "htm", 0, "htm".Length, true) == 0)
				{
					m_htmlBody = part.GetMimeBody(m_data);
					m_bodyHeaderCollection = part.Headers.Copy();
					htmlIndex = i;

					break;
				}

				if (textFound)
				{
					break;
				}

				if (string.Compare(contentType, 0, "text/plain", 0, "text/plain".Length, true) == 0)
				{
					m_textBody = part.GetMimeBody(m_data);
					m_bodyHeaderCollection = part.Headers.Copy();

					textFound = true;
					textIndex = i;
				}
				else if (string.Compare(contentType, "text", true) == 0)
				{
					m_textBody = part.GetMimeBody(m_data);
					m_bodyHeaderCollection = part.Headers.Copy();

					textFound = true;
					textIndex = i;
				}
				else if (contentType.Length == 0)
				{
					m_textBody = part.GetMimeBody(m_data);
					m_bodyHeaderCollection = part.Headers.Copy();

					textFound = true;
					textIndex = i;
				}
				else
				{
					break;
				}
			}

			// The HTML part always follows the text part because an HTML match ends the scan.
			// Removing the text part first shifts it down by one. For [text/plain, text/html,
			// image] the bodies come from indexes 0 and 1, and [image] is left.
			if (textIndex != -1)
			{
				parts.RemoveAt(textIndex);

				if (htmlIndex != -1)
				{
					parts.RemoveAt(htmlIndex - 1);
				}
			}
			else if (htmlIndex != -1)
			{
				parts.RemoveAt(htmlIndex);
			}
		}

		/// <summary>
		/// A part counts as an attachment when its Content-Disposition starts with "attachment",
		/// its Content-Type has a name parameter, or it has any Content-ID or Content-Location
		/// header. Inline parts with a Content-ID therefore never become bodies.
		/// </summary>
		private bool IsAttachmentPart(ByteCursor part)
		{
			string value = "";
			int start = 0;
			int end = 0;

			if (MailUtil.FindHeader(part, "Content-Disposition", ref value, ref start, ref end))
			{
				if (string.Compare(value, 0, "attachment", 0, "attachment".Length, true) == 0)
				{
					return true;
				}
			}

			if (MailUtil.FindHeader(part, "Content-Type", ref value, ref start, ref end))
			{
				if (MailUtil.GetParameter((ByteCursor)value, "name", ref value))
				{
					return true;
				}
			}

			if (MailUtil.FindHeader(part, "Content-ID", ref value, ref start, ref end))
			{
				return true;
			}

			if (MailUtil.FindHeader(part, "Content-Location", ref value, ref start, ref end))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// When the first part is an attachment, no body is taken. When it is a multipart, bodies
		/// come from its children and it is dropped if they are all used up. Otherwise bodies come
		/// from the top-level list.
		/// </summary>
		private void ProcessBodyParts()
		{
			if (m_mimeParsedFromBuffer.Count == 0)
			{
				bodyStartIndex = 0;
				return;
			}

			MimePart firstPart = m_mimeParsedFromBuffer[0];
			bodyStartIndex = firstPart.m_startIndex;

			ByteCursor cursor = (ByteCursor)m_data;
			cursor = ByteCursor.Advance(cursor, firstPart.m_startIndex);

			if (IsAttachmentPart(cursor))
			{
				return;
			}

			string contentType = firstPart.Headers.GetValueOfKey("Content-Type").TrimStart();

			if (string.Compare(contentType, 0, "multipart", 0, "multipart".Length, true) == 0)
			{
				ExtractBodies(firstPart.m_parts);

				if (firstPart.m_parts.Count == 0)
				{
					m_mimeParsedFromBuffer.RemoveAt(0);
				}
			}
			else
			{
				ExtractBodies(m_mimeParsedFromBuffer);
			}
		}

		/// <summary>
		/// Raises end to the furthest start plus length found in the part and all its descendants;
		/// end never decreases.
		/// </summary>
		private void FindPartEnd(MimePart part, ref int end)
		{
			int partEnd = part.m_startIndex + part.m_len;

			if (end < partEnd)
			{
				end = partEnd;
			}

			for (int count = part.m_parts.Count, i = 0; i < count; i++)
			{
				MimePart child = part.m_parts[i];
				FindPartEnd(child, ref end);
			}
		}

		/// <summary>
		/// Returns a container part. Its children are either one leaf covering the rest of the
		/// buffer, for a non-multipart body, or the parts between boundary lines, where nested
		/// multiparts are parsed recursively. Part offsets start at their opening boundary line,
		/// which ParseHeaders skips when it has no colon.
		/// </summary>
		private MimePart ParseMimePart(ByteCursor cursor, ref int multipartCount)
		{
			MimePart result = new MimePart();
			ByteCursor start = cursor.Copy();

			string contentType = "";
			string value = "";

			int headerStart = 0;
			int headerEnd = 0;

			ByteCursor header = start.Copy();

			// Repeated searches keep the last value found, stopping once the position after a
			// match is at a line break.
			while (MailUtil.FindHeader(header, "Content-Type", ref value, ref headerStart, ref headerEnd))
			{
				header = ByteCursor.Advance(header, headerEnd);
				contentType = value;

				if (header.Current == '\r' || header.Current == '\n')
				{
					break;
				}
			}

			if (string.Compare(contentType, 0, "multipart", 0, "multipart".Length, true) != 0)
			{
				MimePart onlyPart = new MimePart();

				onlyPart.m_headerCollection = ParseHeaders(start.Buffer, start.Index);
				onlyPart.m_startIndex = start.Index;
				onlyPart.m_len = start.Remaining;
				result.m_parts.Add(onlyPart);

				return result;
			}

			result.m_headerCollection = ParseHeaders(start.Buffer, start.Index);
			result.m_startIndex = start.Index;

			string boundary = "";

			MailUtil.GetParameter((ByteCursor)contentType, "boundary", ref boundary);

			result.m_boundary = boundary;

			// Counts every multipart parsed, including nested ones, through the shared ref
			// argument.
			multipartCount = multipartCount + 1;

			// Boundary lines are the parameter prefixed with "--", cut to 1024 characters and
			// compared as a case-insensitive prefix.
			boundary = boundary.Insert(0, "--");

			int maxBoundaryLength = 1024;

			if (boundary.Length > maxBoundaryLength)
			{
				boundary = boundary.Substring(0, maxBoundaryLength);
			}

			bool foundBoundary = false;

			ByteCursor line = start.Copy();
			ByteCursor partStart = null;

			while ((line = line.NextLine()) != null)
			{
				if (ByteCursor.CompareIgnoreCase(line, boundary, boundary.Length) == 0)
				{
					foundBoundary = true;

					// The first boundary line opens a part; each later one closes the open part.
					if (partStart == null)
					{
						partStart = line.Copy();
					}
					else
					{
						MailUtil.FindHeader(partStart, "Content-Type", ref contentType, ref headerStart, ref headerEnd);

						if (string.Compare(contentType, 0, "multipart", 0, "multipart".Length, true) == 0)
						{
							// A nested multipart is parsed from its own start. The line cursor is
							// then moved past the furthest byte any of its parts covers, past the
							// line breaks after it, and on to the next line, so its inner
							// boundaries are not read again here.
							MimePart child = ParseMimePart(partStart.Copy(), ref multipartCount);
							result.m_parts.Add(child);

							int childEnd = 0;
							FindPartEnd(child, ref childEnd);

							if (childEnd > line.Index)
							{
								line = line.Skip(childEnd - line.Index);

								for (; line.PeekByte() == '\r' || line.PeekByte() == '\n';
								        line = ByteCursor.Next(line))
								{
									;
								}

								ByteCursor next = line.NextLine();

								if (next != null)
								{
									line = next;
								}
							}
						}
						else
						{
							MimePart part = new MimePart();

							part.m_startIndex = partStart.Index;
							part.m_len = partStart.Remaining;

							if (line != null)
							{
								// A leaf part runs from its boundary line to the boundary line
								// that closes it.
								part.m_len = ByteCursor.Distance(line, partStart);
							}

							part.m_headerCollection = ParseHeaders(partStart.Buffer, partStart.Index);
							result.m_parts.Add(part);
						}

						partStart = null;

						if (line.IsEnd)
						{
							break;
						}

						// After a part is closed, a boundary line followed by "--" is the closing
						// delimiter and ends parsing; any other boundary line opens the next part.
						if (ByteCursor.CompareIgnoreCase(line, boundary, boundary.Length) == 0)
						{
							if (ByteCursor.CompareExact(ByteCursor.Advance(line.Copy(), boundary.Length), "--", "--".Length) == 0)
							{
								break;
							}

							partStart = line.Copy();
						}
					}

				}
			}

			// A part never closed runs to the end of the buffer. If it claims to be multipart, it
			// is relabeled text/plain so it is not parsed as a multipart later.
			if (partStart != null)
			{
				MailUtil.FindHeader(partStart, "Content-Type", ref contentType, ref headerStart, ref headerEnd);

				MimePart lastPart = new MimePart();
				lastPart.m_startIndex = partStart.Index;
				lastPart.m_len = partStart.Remaining;

				lastPart.m_headerCollection = ParseHeaders(partStart.Buffer, partStart.Index);

				if (string.Compare("multipart", 0, lastPart.m_headerCollection.GetValueOfKey("Content-Type"), 0, "multipart".Length, true) == 0)
				{
					lastPart.m_headerCollection.ReplaceHeader("Content-Type", "text/plain");
				}

				result.m_parts.Add(lastPart);
			}
			else
			{
				// A multipart with no boundary lines becomes one text/plain part that copies the
				// container's headers and covers the rest of the buffer.
				if (!foundBoundary)
				{
					MimePart textPart = new MimePart();

					textPart.m_headerCollection = result.Headers.Copy();
					textPart.m_headerCollection.ReplaceHeader("Content-Type", "text/plain");

					textPart.m_startIndex = result.m_startIndex;
					textPart.m_len = start.Remaining;

					result.m_parts.Add(textPart);
				}
			}

			return result;
		}

		private void ParseAddresses(string headerName, ref ArrayList addresses)
		{
			addresses.Clear();

			int count = m_headerCollection.Count;
			StringBuilder values = new StringBuilder();

			int i;
			HeaderItem header;

			// All headers with this name, matched without regard to case, are joined into one
			// comma-separated string after their edge separators are trimmed.
			for (i = 0; i < count; i++)
			{
				header = m_headerCollection[i];

				if (string.Compare(header.HeaderKey, headerName, true) == 0)
				{
					values.Append(header.HeaderValue.Trim("\r\n \t,;".ToCharArray()));
					values.Append(",");
				}
			}

			int start = 0;
			int index = 0;
			string part = "";

			string separators = ",;\"";
			string trimChars = "\"<> \t\r\n";

			bool quoted = false;
			string text = values.ToString();

			char[] separatorArray = separators.ToCharArray();
			char[] trimArray = trimChars.ToCharArray();

			char ch;

			// Splits on ',' or ';' outside double quotes; each '"' toggles quoting. Pieces are
			// trimmed of quotes, angle brackets and whitespace, and empty pieces are skipped. For
			// "\"B, C\" <d>; e" the quoted comma is kept, giving "B, C\" <d" and "e".
			while (true)
			{
				index = text.IndexOfAny(separatorArray, index);

				if (index == -1)
				{
					part = text.Substring(start);
					part = part.Trim(trimArray);

					if (part.Length <= 0)
					{
						break;
					}

					addresses.Add(new MailAddress(part));
					break;
				}

				ch = text[index];

				if (ch == '"')
				{
					quoted = !quoted;
				}

				if (!quoted)
				{
					if (ch != '"')
					{
						part = text.Substring(start, index - start);
						part = part.Trim(trimArray);

						if (part.Length > 0)
						{
							addresses.Add(new MailAddress(part));
						}

						index++;
						start = index;

						continue;
					}
				}

				index++;
			}

			string charset = "";
			count = addresses.Count;

			// Display names are decoded after splitting so encoded words in names are shown as
			// text.
			for (int j = 0; j < count; j++)
			{
				MailAddress address = addresses[j] as MailAddress;
				address.Name = MailUtil.DecodeHeader((ByteCursor)address.Name, "", ref charset);
			}
		}
	}
}
