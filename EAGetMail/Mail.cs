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

		private bool m_headerProcessed;
		private bool m_bodyProcessed;
		private MailAddress m_from;
		private MailAddress m_replyTo;
		private bool m_licenseValid;
		private bool m_licenseStep1;
		private bool m_licenseStep2;
		private bool m_licenseStep3;
		private bool m_licenseStep4;
		private bool m_licenseStep5;
		private object m_tag;
		private byte[] m_data = new byte[0];
		private string m_filePath = "";
		private bool m_mailLoaded = true;
		private HeaderCollection m_headerCollection = new HeaderCollection();
		private HeaderCollection m_bodyHeaderCollection = new HeaderCollection();
		private ArrayList m_to = new ArrayList();
		private ArrayList m_cc = new ArrayList();
		private ArrayList m_attachmentList = new ArrayList();
		internal int bodyStartIndex = -1;
		private string m_piece_charset = Encoding.Default.HeaderName;
		private MimePartList m_mimeParsedFromBuffer = new MimePartList();
		private string m_subject = "";
		private string m_textBody = "";
		private string m_htmlBody = "";
		private string m_licenseCode = "";
		private string m_productId = "{A04229E8-1449-4b6a-90D3-8D59B55DF1A1}";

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

		private void CheckLicenseStep1(bool c, Exception v)
		{
			if (!m_licenseStep1)
			{
				m_licenseStep1 = true;
			}

			m_licenseValid = MailUtil.ValidateLicense(m_licenseCode, m_productId, m_licenseStep1 && m_licenseStep2 && m_licenseStep3 && m_licenseStep4 && m_licenseStep5);
		}

		private void CheckLicenseStep2(bool c, bool v, Exception @as)
		{
			if (!m_licenseStep2)
			{
				m_licenseStep2 = true;
			}

			m_licenseValid = MailUtil.ValidateLicense(m_licenseCode, m_productId, m_licenseStep1 && m_licenseStep2 && m_licenseStep3 && m_licenseStep4 && m_licenseStep5);
		}

		private void CheckLicenseStep3(bool c, bool v, bool @as, Exception by)
		{
			if (!m_licenseStep3)
			{
				m_licenseStep3 = true;
			}

			m_licenseValid = MailUtil.ValidateLicense(m_licenseCode, m_productId, m_licenseStep1 && m_licenseStep2 && m_licenseStep3 && m_licenseStep4 && m_licenseStep5);
		}

		private void CheckLicenseStep4(bool c, bool v, bool @as, bool by, Exception @do)
		{
			if (!m_licenseStep4)
			{
				m_licenseStep4 = true;
			}

			m_licenseValid = MailUtil.ValidateLicense(m_licenseCode, m_productId, m_licenseStep1 && m_licenseStep2 && m_licenseStep3 && m_licenseStep4 && m_licenseStep5);
		}

		private void CheckLicenseStep5(bool c, bool v, bool @as, bool by, bool @do, Exception dt)
		{
			if (!m_licenseStep5)
			{
				m_licenseStep5 = true;
			}

			m_licenseValid = MailUtil.ValidateLicense(m_licenseCode, m_productId, m_licenseStep1 && m_licenseStep2 && m_licenseStep3 && m_licenseStep4 && m_licenseStep5);
		}

		private bool VerifyLicense(Exception c)
		{
			if (!m_licenseStep1 || !m_licenseStep2 || !m_licenseStep3 || !m_licenseStep4 || !m_licenseStep5 || m_licenseValid)
			{
				return false;
			}

			return MailUtil.ValidateRuntimeLicense(m_licenseCode, GetType());
		}

		~Mail()
		{
			Clear();
		}

		/// <summary>
		/// Converts a uuencoded message into a MIME multipart message
		/// </summary>
		private bool ConvertUuencodeToMime(Exception c, bool v)
		{
			ByteCursor @as = (ByteCursor)m_data;
			ByteCursor by = @as.FindHeaderEnd();

			if (by == null)
			{
				return false;
			}

			ByteCursor @do = @as.FindBodyStart();

			if (@do == null)
			{
				return false;
			}

			ByteCursor dt = ByteCursor.Find(@as, "\r\nbegin");

			if (dt == null)
			{
				return false;
			}

			ByteCursor @if = dt.Copy();

			if (dt.Index + 2 == @do.Index)
			{
				dt = ByteCursor.Advance(dt, 2);
			}

			if (dt.Index < @do.Index)
			{
				return false;
			}

			ByteCursor @in = dt.Copy();

			ArrayList @is = new ArrayList();

			ByteCursor on = null;

			Attachment or;

			string xg;

			while ((on = ByteCursor.Find(@if, "\r\nend")) != null)
			{
				on = ByteCursor.Advance(on, "\r\n".Length);
				@if = ByteCursor.Advance(@if, "\r\nbegin".Length);

				or = new Attachment();

				for (; @if.Current == ' ';
				        @if = ByteCursor.Next(@if))
				{
					;
				}

				dt = @if.IndexOfAny(" \t\n");
				if (dt != null && dt.Current != '\n')
				{
					@if = dt.Copy();
				}

				dt = @if.IndexOf('\n');

				if (dt == null)
				{
					return false;
				}

				xg = @if.ToString(ByteCursor.Distance(dt, @if)).Trim(" \r\n\t".ToCharArray());

				dt = ByteCursor.Next(dt);
				@if = dt.Copy();

				or.m_startIndex = @if.Index;
				or.m_len = ByteCursor.Distance(on, @if);

				or.Headers.Add(string.Format("Content-Type: {0};\r\n\tname=\"{1}\"", MailUtil.GetContentType(xg), xg));
				or.Headers.Add("Content-Transfer-Encoding: uuencode");
				or.Headers.Add(string.Format("Content-Disposition: attachment;\r\n\tfilename=\"{0}\"", xg));

				@is.Add(or);

				if (@if.Index > on.Index)
				{
					break;
				}

				@if = ByteCursor.Find(on, "\r\nbegin ");

				if (@if == null)
				{
					break;
				}
			}

			int xh = @is.Count;

			if (xh == 0)
			{
				return false;
			}

			int xi = 0;

			string xj = "----=_NextMime_000_0009_02C3EE24.C3AC90B0";

			xi += by.Index;

			string xk = string.Format("MIME-Version: 1.0\r\nX-UUConvertor: EAGetMail UU-MIME Convertor\r\nContent-Type: multipart/mixed;\r\n\tboundary=\"{0}\"\r\n\r\n", xj);

			xi += xk.Length;

			string xl = "This is a multi-part message in MIME format.\r\n";

			xi += xl.Length;

			string xm = string.Format("\r\n--{0}\r\nContent-Type: text/plain\r\n\r\n", xj);

			xi += xm.Length;

			xi += ByteCursor.Distance(@in, @do);

			int xn;

			Attachment xo;

			for (xn = 0; xn < xh; xn++)
			{
				xi += "\r\n--".Length;
				xi += xj.Length;
				xi += "\r\n".Length;

				xo = @is[xn] as Attachment;

				xi += xo.Headers.ToString().Length;
				xi += "\r\n".Length;
				xi += xo.m_len;
			}

			xi += "\r\n--".Length;
			xi += xj.Length;
			xi += "--\r\n".Length;

			byte[] xp = new byte[xi];

			int xq = 0;

			Buffer.BlockCopy(m_data, 0, xp, xq, by.Index);
			xq += by.Index;

			byte[] xr = Encoding.Default.GetBytes(xk);

			Buffer.BlockCopy(xr, 0, xp, xq, xr.Length);
			xq += xr.Length;

			xr = Encoding.Default.GetBytes(xl);

			Buffer.BlockCopy(xr, 0, xp, xq, xr.Length);
			xq += xr.Length;

			xr = Encoding.Default.GetBytes(xm);

			Buffer.BlockCopy(xr, 0, xp, xq, xr.Length);
			xq += xr.Length;

			Buffer.BlockCopy(m_data, @do.Index, xp, xq, ByteCursor.Distance(@in, @do));
			xq += ByteCursor.Distance(@in, @do);

			for (int xs = 0; xs < xh; xs++)
			{
				xr = Encoding.Default.GetBytes(string.Format("\r\n--{0}\r\n", xj));
				Buffer.BlockCopy(xr, 0, xp, xq, xr.Length);
				xq += xr.Length;

				Attachment xt = @is[xs] as Attachment;

				xr = ByteCursor.Latin1.GetBytes(xt.Headers.ToString());
				Buffer.BlockCopy(xr, 0, xp, xq, xr.Length);
				xq += xr.Length;

				xr = Encoding.Default.GetBytes("\r\n");
				Buffer.BlockCopy(xr, 0, xp, xq, xr.Length);
				xq += xr.Length;

				Buffer.BlockCopy(m_data, xt.m_startIndex, xp, xq, xt.m_len);
				xq += xt.m_len;
			}

			xr = Encoding.Default.GetBytes(string.Format("\r\n--{0}--\r\n", xj));
			Buffer.BlockCopy(xr, 0, xp, xq, xr.Length);
			xq += xr.Length;

			m_data = xp;

			@is.Clear();

			return true;
		}

		/// <summary>
		/// Parses the value of a date header
		/// </summary>
		private DateTime ParseDate(string c, ref bool v)
		{
			DateTime @as = DateTime.Now;
			v = false;

			ByteCursor by = (ByteCursor)c;
			try
			{
				int @do = @as.Day;
				int dt = @as.Month;
				int @if = @as.Year;
				int @in = @as.Hour;
				int @is = @as.Minute;
				int on = @as.Second;

				ByteCursor or = by.LastIndexOf(';');

				if (or == null)
				{
					or = by.Copy();
				}
				else
				{
					or = ByteCursor.Next(or);
				}

				ByteCursor xg = or.Copy();

				if ((or = xg.IndexOf(',')) == null)
				{
					or = xg.Copy();
				}
				else
				{
					or = ByteCursor.Next(or);
				}

				for (; or.Current == ' ';
				        or = ByteCursor.Next(or))
				{
					;
				}

				string xh = "([0-9]{1,2})[ \t-]+(Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec)[ \t-]+([0-9]{1,4})[ \t]+([0-9]{1,2})\\:([0-9]{1,2})\\:([0-9]{1,2})";

				Regex xi = new Regex(xh, RegexOptions.IgnoreCase);
				Match xj = xi.Match(or.ToString());

				GroupCollection xk = xj.Groups;

				int xl = 1;
				string xm = "";
				xm = xk[xl].Value;

				xl++;
				@do = int.Parse(xm);
				xm = xk[xl].Value;

				xl++;

				string[] xn = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
				int xo, xp;
				bool xq;

				for (xo = 1; xo <= 12; xo++)
				{
					if (string.Compare(xn[xo - 1], xm, true) == 0)
					{
						dt = xo;
						break;
					}
				}

				xm = xk[xl].Value;

				xl++;
				@if = int.Parse(xm);

				if (xm.Length <= 2)
				{
					if (@if <= 90)
					{
						@if = @if + 2000;
					}
					else
					{
						@if = @if + 1900;
					}
				}

				xm = xk[xl].Value;

				xl++;
				@in = int.Parse(xm);
				xm = xk[xl].Value;

				xl++;
				@is = int.Parse(xm);

				xm = xk[xl].Value;
				xp = xk[xl].Index + xk[xl].Length;
				xl++;
				on = int.Parse(xm);

				@as = new DateTime(@if, dt, @do, @in, @is, on, new GregorianCalendar());
				or = ByteCursor.Advance(or, xp);

				for (; or.Current == ' ';
				        or = ByteCursor.Next(or))
				{
					;
				}

				xq = true;
				if (or.Current == '+')
				{
					or = ByteCursor.Next(or);

					if (or.Remaining >= 2)
					{
						xm = or.ToString(2);
						xl = int.Parse(xm);
						@as = @as.AddHours(-xl);

						or = ByteCursor.Advance(or, 2);

						if (or.Remaining >= 2)
						{
							xm = or.ToString(2);
							xl = int.Parse(xm);
							@as = @as.AddMinutes(-xl);
						}
					}
				}
				else if (or.Current == '-')
				{
					or = ByteCursor.Next(or);
					if (or.Remaining >= 2)
					{
						xm = or.ToString(2);
						xl = int.Parse(xm);
						@as = @as.AddHours(xl);

						or = ByteCursor.Advance(or, 2);

						if (or.Remaining >= 2)
						{
							xm = or.ToString(2);
							xl = int.Parse(xm);
							@as = @as.AddMinutes(xl);
						}
					}
				}
				else if (ByteCursor.CompareIgnoreCase(or, "CDT", "CDT".Length) == 0)
				{
					@as = @as.AddHours(5);
				}
				else if (ByteCursor.CompareIgnoreCase(or, "CST", "CST".Length) == 0)
				{
					@as = @as.AddHours(6);
				}
				else
				{
					xq = false;
				}

				if (xq)
				{
					@as = @as.ToLocalTime();
				}

				v = true;
			}
			catch (Exception)
			{
			}

			return @as;
		}

		/// <summary>
		/// Gets the email sent time
		/// </summary>
		public DateTime SentDate
		{
			get
			{
				string c = Headers.GetValueOfKey("Date");
				bool v = false;

				return ParseDate(c, ref v);
			}
		}

		/// <summary>
		/// Gets the email received time
		/// </summary>
		public DateTime ReceivedDate
		{
			get
			{
				string c = Headers.GetValueOfKey("Received");
				bool v = false;

				DateTime @as = ParseDate(c, ref v);

				if (v)
				{
					return @as;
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
			if (att.m_index == -1)
			{
				return;
			}

			byte[] c = null;

			int v, @as;
			Attachment by;

			if (att.m_startIndex > 0)
			{
				c = Remove(m_data, att.m_startIndex, att.m_len);

				v = -1;

				for (@as = 0; @as < m_attachmentList.Count; @as++)
				{
					by = m_attachmentList[@as] as Attachment;

					if (by.m_startIndex == att.m_startIndex)
					{
						v = @as;
					}

					by.m_data = c;

					if (by.m_startIndex > att.m_startIndex)
					{
						by.m_startIndex -= att.m_len;
					}

					if (by.m_index > att.m_index)
					{
						by.m_index--;
					}
				}

				if (v != -1)
				{
					m_attachmentList.RemoveAt(v);
				}

				att.m_index = -1;
				m_data = c;

				return;
			}
			else
			{
				ByteCursor @do = (ByteCursor)m_data;

				ByteCursor dt = @do.FindHeaderEnd();

				if (dt != null)
				{
					c = Remove(m_data, dt.Index, dt.Remaining);
				}

				string @if = "";
				int @in = 0;
				int @is = 0;

				string[] on = { "Content-ID", "Content-Type", "Content-Transfer-Encoding" };
				int or;

				for (or = 0; or < on.Length; or++)
				{
					@do = (ByteCursor)c;

					if (MailUtil.FindHeader(@do, on[or], ref @if, ref @in, ref @is))
					{
						c = Remove(c, @in, @is - @in);
					}
				}

				att.m_index = -1;
				Load(c);
			}
		}

		private byte[] Remove(byte[] c, int startIndex, int v)
		{
			if (v == 0)
			{
				return c;
			}

			if (v >= c.Length)
			{
				return new byte[0];
			}

			if (startIndex <= 0)
			{
				startIndex = 0;
			}

			if (startIndex >= c.Length)
			{
				return c;
			}

			byte[] @as = new byte[c.Length - v];

			if (startIndex > 0)
			{
				Buffer.BlockCopy(c, 0, @as, 0, startIndex);
			}

			if (startIndex + v < c.Length)
			{
				Buffer.BlockCopy(c, startIndex + v, @as, startIndex, c.Length - (startIndex + v));
			}

			return @as;
		}

		/// <summary>
		/// Gets the raw contents of the email to fill in a mail message body
		/// </summary>
		public byte[] Content
		{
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

			FileStream @as = overwrite ? new FileStream(fileName, FileMode.Create, FileAccess.Write) :
			                 new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);

			try
			{
				byte[] by = Content;

				@as.Write(by, 0, by.Length);
				@as.Close();
			}
			catch (Exception @do)
			{
				@as.Close();
				throw @do;
			}
		}



		/// <summary>
		/// Gets the subject of the email
		/// </summary>
		public string Subject
		{
			get
			{
				ProcessHeaders(null, null, null);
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
				ProcessHeaders(null, null, null);

				if (m_from == null)
				{
					m_from = new MailAddress(Headers.GetValueOfKey("From"));

					string c = "";
					m_from.Name = MailUtil.DecodeHeader((ByteCursor)m_from.Name, "", ref c);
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
				ProcessHeaders(null, null, null);

				int c = 3;
				try
				{
					string v = m_headerCollection.GetValueOfKey("X-Priority").Trim();

					if (v.Length == 0)
					{
						return MailPriority.Normal;
					}

					c = int.Parse(v.Substring(0, 1));
				}
				catch (Exception)
				{
				}

				if (c < 3)
				{
					return MailPriority.High;
				}

				if (c > 3)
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
				ProcessBody(null, null);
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
				ProcessBody(null, null);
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
				if (m_replyTo == null)
				{
					m_replyTo = new MailAddress(Headers.GetValueOfKey("Reply-To"));

					if (m_replyTo.Address.Length > 0)
					{
						string c = "";
						m_replyTo.Name = MailUtil.DecodeHeader((ByteCursor)m_replyTo.Name, "", ref c);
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
				ProcessBody(null, null);

				Attachment[] c = new Attachment[m_attachmentList.Count];

				for (int v = m_attachmentList.Count, @as = 0; @as < v; @as++)
				{
					c[@as] = m_attachmentList[@as] as Attachment;
				}

				return c;
			}
		}

		/// <summary>
		/// Reloads an email from a buffer of email message. 
		/// </summary>
		public void Load(byte[] data)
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
			TnefParser ce = new TnefParser();
			return ce.Parse(data, includeRTFBody);
		}

		/// <summary>
		/// This function can generate ICS or VCS Calendar message format from outlook appointment tnef attachement in the EML. 
		/// </summary>
		public Attachment ParseTNEFVCAL(byte[] data, string description)
		{
			string v = "";

			int @as = To.Length;
			string by = "";

			int @do;

			for (@do = 0; @do < @as; @do++)
			{
				by = To[@do].Name;

				if (by.Length == 0)
				{
					by = To[@do].Address;
				}

				by = string.Format("ATTENDEE;ROLE=REQ-PARTICIPANT;PARTSTAT=NEEDS-ACTION;RSVP=TRUE;CN={0}:MAILTO:{1}", by, To[@do].Address);
				v += TnefParser.FormatLine(by);
			}

			@as = Cc.Length;

			int dt;

			for (dt = 0; dt < @as; dt++)
			{
				by = Cc[dt].Name;
				if (by.Length == 0)
				{
					by = Cc[dt].Address;
				}

				by = string.Format("ATTENDEE;ROLE=REQ-PARTICIPANT;PARTSTAT=NEEDS-ACTION;RSVP=TRUE;CN={0}:MAILTO:{1}", by, Cc[dt].Address);
				v += TnefParser.FormatLine(by);
			}

			AddressList @if = new AddressList(Headers.GetValueOfKey("Bcc"));
			@as = @if.Count;

			int @in;
			MailAddress @is;

			for (@in = 0; @in < @as; @in++)
			{
				@is = @if[@in] as MailAddress;
				by = @is.Name;

				by = string.Format("ATTENDEE;ROLE=REQ-PARTICIPANT;PARTSTAT=NEEDS-ACTION;RSVP=TRUE;CN={0}:MAILTO:{1}", by, @is.Address);
				v += TnefParser.FormatLine(by);
			}

			TnefParser on = new TnefParser();
			return on.BuildCalendar(data, v, description);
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

			FileStream @as = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);

			if (@as.Length < 4096)
			{
				lateLoadBody = false;
			}

			m_filePath = fileName;

			m_mailLoaded = !lateLoadBody;

			byte[] by;

			ByteCursor @do;

			if (lateLoadBody)
			{
				by = new byte[4096];

				@as.Seek(0, SeekOrigin.Begin);
				@as.Read(by, 0, 4096);

				@do = (ByteCursor)by;
				@do = @do.FindBodyStart();

				if (@do == null)
				{
					if (@as.Length > 1048576)
					{
						by = new byte[1048576];

						@as.Seek(0, SeekOrigin.Begin);
						@as.Read(by, 0, 1048576);

						@do = (ByteCursor)by;
						@do = @do.FindBodyStart();
					}
				}

				if (@do != null)
				{
					m_data = new byte[@do.Index];
					Buffer.BlockCopy(by, 0, m_data, 0, @do.Index);

					m_mailLoaded = false;

					@as.Close();
					return;
				}
			}

			byte[] dt = new byte[@as.Length];
			@as.Seek(0, SeekOrigin.Begin);

			int @if = (int)@as.Length;
			int @in = 0;
			int @is = 0;

			do
			{
				@is = 0;
				@is = @as.Read(dt, @in, @if);
				@in += @is;
				@if -= @is;
			}
			while (@is > 0 && @if > 0);

			@as.Close();

			m_data = dt;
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
				ProcessHeaders(null, null, null);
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
				ProcessBody(null, null);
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
				if (IsEncrypted)
				{
					return false;
				}

				string c = Headers.GetValueOfKey("Content-Type").ToLower();

				if (c.IndexOf("multipart/signed") != -1)
				{
					return true;
				}

				if (c.IndexOf("signed-data") != -1)
				{
					return true;
				}

				if (c.IndexOf(".p7s") != -1)
				{
					return true;
				}

				if (c.IndexOf("pkcs7-signature") != -1)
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
				string c = Headers.GetValueOfKey("Content-Type").ToLower();

				if (c.IndexOf("multipart/encrypted") != -1)
				{
					return true;
				}

				if (c.IndexOf("enveloped-data") != -1)
				{
					return true;
				}

				if (c.IndexOf("multipart/signed") != -1)
				{
					return false;
				}

				if (c.IndexOf("signed-data") != -1)
				{
					return false;
				}

				if (c.IndexOf(".p7m") != -1)
				{
					return true;
				}

				if (c.IndexOf("pkcs7-mime") != -1)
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
			ProcessBody(null, null);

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
			ProcessBody(null, null);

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
				ProcessHeaders(null, null, null);

				int c = m_to.Count;

				MailAddress[] v = new MailAddress[c];

				for (int @as = 0; @as < c; @as++)
				{
					v[@as] = m_to[@as] as MailAddress;
				}

				return v;
			}
		}

		/// <summary>
		/// Gets the cc addresses of email recipients
		/// </summary>
		public MailAddress[] Cc
		{
			get
			{
				ProcessHeaders(null, null, null);

				int c = m_cc.Count;

				MailAddress[] v = new MailAddress[c];

				for (int @as = 0; @as < c; @as++)
				{
					v[@as] = m_cc[@as] as MailAddress;
				}

				return v;
			}
		}

		private HeaderCollection ParseHeaders(byte[] c, int v)
		{
			HeaderCollection @as = new HeaderCollection();

			ByteCursor by = (ByteCursor)c;
			by = ByteCursor.Advance(by, v);

			ByteCursor @do = by.FindBodyStart();

			byte[] dt = null;

			int @if = 1048576;
			int @in;

			if (@do != null)
			{
				@in = ByteCursor.Distance(@do, by);

				if (@in >= @if)
				{
					@in = @if;
				}

				dt = new byte[@in];

				Buffer.BlockCopy(c, by.Index, dt, 0, @in);
				by = (ByteCursor)dt;
			}

			if (by.Remaining > @if)
			{
				dt = new byte[@if];

				Buffer.BlockCopy(by.Buffer, by.Index, dt, 0, @if);
				by = (ByteCursor)dt;
			}

			ByteCursor @is = by.Copy();
			@do = @is.Copy();

			while ((@do = @do.NextLine()) != null)
			{
				if (@do.Current != ' ' && @do.Current != '\t')
				{
					string on = @is.ToString(ByteCursor.Distance(@do, @is)).Trim("\r\n \t".ToCharArray());

					if (on.Length > 0)
					{
						int or = on.IndexOf(":");

						if (or != -1)
						{
							if (or != 0)
							{
								HeaderItem xg = new HeaderItem(on);
								@as.Add(xg);
							}
						}
					}

					@is = @do;
				}
			}

			if (@is != null)
			{
				string xh = @is.ToString().Trim("\r\n \t".ToCharArray());

				if (xh.Length > 0)
				{
					int xi = xh.IndexOf(":");

					if (xi != -1)
					{
						if (xi != 0)
						{
							HeaderItem xj = new HeaderItem(xh);
							@as.Add(xj);
						}
					}
				}
			}

			return @as;
		}

		/// <summary>
		/// Removes all tags
		/// </summary>
		private static string HtmlToText(string c)
		{
			string v = c;

			int @as = 0;
			string by;

			while ((@as = c.IndexOf('<', @as)) != -1)
			{
				if (c.Length - @as <= "<body".Length)
				{
					break;
				}

				by = c.Substring(@as, "<body".Length);

				if (string.Compare(by, "<body", true) == 0)
				{
					v = c.Substring(@as);
					break;
				}

				@as++;

				if (@as == c.Length)
				{
					break;
				}
			}

			Regex @do = new Regex("<(script|style|object)[^>]*>[^<]*</\\1>", RegexOptions.IgnoreCase | RegexOptions.Multiline);

			v = @do.Replace(v, "");

			@do = new Regex("</tr>|<br>|<hr>|<p>|</div>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
			v = @do.Replace(v, "\r\n");

			@do = new Regex("<[^>]*>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
			v = @do.Replace(v, "");

			v = v.Replace("&nbsp;", "");

			return v;
		}

		private void ProcessBody(Exception c, object v)
		{
			ProcessHeaders(null, null, null);

			if (m_bodyProcessed)
			{
				return;
			}

			if (!m_mailLoaded && m_filePath.Length > 0)
			{
				m_headerProcessed = false;
				Load(m_filePath, false);

				ProcessHeaders(null, null, null);
			}

			if (m_headerCollection.GetValueOfKey("MIME-Version").Trim().Length == 0)
			{
				if (ConvertUuencodeToMime(null, false))
				{
					m_headerProcessed = false;

					ProcessHeaders(null, null, null);
				}
			}

			m_bodyProcessed = true;

			int @as = 0;
			m_mimeParsedFromBuffer = ParseMimePart((ByteCursor)m_data, ref @as).Parts;

			ProcessBodyParts();

			if (m_textBody.Length == 0 && m_htmlBody.Length != 0)
			{
				m_textBody = HtmlToText(m_htmlBody);
			}
			else if (m_htmlBody.Length == 0 && m_textBody.Length != 0)
			{
				m_htmlBody = m_textBody.Replace("\n", "\n<br>");
			}

			MimePartList mc = new MimePartList();
			FlattenParts(mc, m_mimeParsedFromBuffer);

			for (int by = mc.Count, @do = 0; @do < by; @do++)
			{
				MimePart dt = mc[@do] as MimePart;

				Attachment @if = new Attachment();

				@if.m_data = m_data;
				@if.m_headerCollection = dt.m_headerCollection;

				@if.m_startIndex = dt.m_startIndex;
				@if.m_len = dt.m_len;
				@if.m_index = @do;

				m_attachmentList.Add(@if);
			}

			m_mimeParsedFromBuffer = mc;
		}

		private void ProcessHeaders(Exception c, Exception v, Exception @as)
		{
			if (m_headerProcessed)
			{
				return;
			}

			m_headerProcessed = true;

			m_to.Clear();
			m_cc.Clear();

			m_htmlBody = "";
			m_textBody = "";
			m_headerCollection = ParseHeaders(m_data, 0);

			string by = m_headerCollection.GetValueOfKey("Subject");

			string @do = "";
			string dt = MailUtil.DecodeHeader((ByteCursor)by, "", ref @do);

			if (!m_licenseValid)
			{
				dt += MailUtil.GetTrialNotice("");
			}

			m_subject = dt;

			ParseAddresses("To", ref m_to);
			ParseAddresses("Cc", ref m_cc);
		}

		private void FlattenParts(MimePartList c, MimePartList v)
		{
			for (int @as = v.Count, by = 0; by < @as; by++)
			{
				MimePart @do = v[by] as MimePart;

				if (@do.m_parts.Count > 0)
				{
					FlattenParts(c, @do.m_parts);
				}
				else
				{
					c.Add(@do);
				}
			}
		}

		private void ExtractBodies(MimePartList c)
		{
			int v = c.Count;

			Encoding.GetEncoding(m_piece_charset);

			bool @as = false;

			int by = -1;
			int @do = -1;

			for (int dt = 0; dt < v; dt++)
			{
				MimePart @if = c[dt] as MimePart;

				ByteCursor @in = (ByteCursor)m_data;
				@in = ByteCursor.Advance(@in, @if.m_startIndex);

				if (IsAttachmentPart(@in))
				{
					continue;
				}

				string @is = @if.Headers.GetValueOfKey("Content-Type").TrimStart();

				if (dt == 0 || dt == 1)
				{
					if (string.Compare(@is, 0, "multipart", 0, "multipart".Length, true) == 0)
					{
						ExtractBodies(@if.m_parts);

						if (@if.m_parts.Count != 0)
						{
							break;
						}

						c.RemoveAt(0);
						break;
					}
				}

				string on = "";

				MailUtil.GetParameter((ByteCursor)@is, "charset", ref on);

				if (on.Length > 0)
				{
					try
					{
						Encoding.GetEncoding(on);
						m_piece_charset = on;
					}
					catch (Exception)
					{
					}
				}

				if (string.Compare(@is, 0, "text/htm", 0, "text/htm".Length, true) == 0)
				{
					m_htmlBody = @if.GetMimeBody(m_data);
					m_bodyHeaderCollection = @if.Headers.Copy();
					@do = dt;

					break;
				}

				if (string.Compare(@is, 0, "htm", 0, "htm".Length, true) == 0)
				{
					m_htmlBody = @if.GetMimeBody(m_data);
					m_bodyHeaderCollection = @if.Headers.Copy();
					@do = dt;

					break;
				}

				if (@as)
				{
					break;
				}

				if (string.Compare(@is, 0, "text/plain", 0, "text/plain".Length, true) == 0)
				{
					m_textBody = @if.GetMimeBody(m_data);
					m_bodyHeaderCollection = @if.Headers.Copy();

					@as = true;
					by = dt;
				}
				else if (string.Compare(@is, "text", true) == 0)
				{
					m_textBody = @if.GetMimeBody(m_data);
					m_bodyHeaderCollection = @if.Headers.Copy();

					@as = true;
					by = dt;
				}
				else if (@is.Length == 0)
				{
					m_textBody = @if.GetMimeBody(m_data);
					m_bodyHeaderCollection = @if.Headers.Copy();

					@as = true;
					by = dt;
				}
				else
				{
					break;
				}
			}

			if (by != -1)
			{
				c.RemoveAt(by);

				if (@do != -1)
				{
					c.RemoveAt(@do - 1);
				}
			}
			else if (@do != -1)
			{
				c.RemoveAt(@do);
			}
		}

		private bool IsAttachmentPart(ByteCursor c)
		{
			string v = "";
			int @as = 0;
			int by = 0;

			if (MailUtil.FindHeader(c, "Content-Disposition", ref v, ref @as, ref by))
			{
				if (string.Compare(v, 0, "attachment", 0, "attachment".Length, true) == 0)
				{
					return true;
				}
			}

			if (MailUtil.FindHeader(c, "Content-Type", ref v, ref @as, ref by))
			{
				if (MailUtil.GetParameter((ByteCursor)v, "name", ref v))
				{
					return true;
				}
			}

			if (MailUtil.FindHeader(c, "Content-ID", ref v, ref @as, ref by))
			{
				return true;
			}

			if (MailUtil.FindHeader(c, "Content-Location", ref v, ref @as, ref by))
			{
				return true;
			}

			return false;
		}

		private void ProcessBodyParts()
		{
			if (m_mimeParsedFromBuffer.Count == 0)
			{
				bodyStartIndex = 0;
				return;
			}

			MimePart firstPart = m_mimeParsedFromBuffer[0] as MimePart;
			bodyStartIndex = firstPart.m_startIndex;

			ByteCursor c = (ByteCursor)m_data;
			c = ByteCursor.Advance(c, firstPart.m_startIndex);

			if (IsAttachmentPart(c))
			{
				return;
			}

			string v = firstPart.Headers.GetValueOfKey("Content-Type").TrimStart();

			if (string.Compare(v, 0, "multipart", 0, "multipart".Length, true) == 0)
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

		private void FindPartEnd(MimePart c, ref int v)
		{
			int @as = c.m_startIndex + c.m_len;

			if (v < @as)
			{
				v = @as;
			}

			for (int by = c.m_parts.Count, @do = 0; @do < by; @do++)
			{
				MimePart dt = c.m_parts[@do] as MimePart;
				FindPartEnd(dt, ref v);
			}
		}

		private MimePart ParseMimePart(ByteCursor c, ref int v)
		{
			MimePart @as = new MimePart();
			ByteCursor by = c.Copy();

			string @do = "";
			string dt = "";

			int @if = 0;
			int @in = 0;

			ByteCursor @is = by.Copy();

			while (MailUtil.FindHeader(@is, "Content-Type", ref dt, ref @if, ref @in))
			{
				@is = ByteCursor.Advance(@is, @in);
				@do = dt;

				if (@is.Current == '\r' || @is.Current == '\n')
				{
					break;
				}
			}

			if (string.Compare(@do, 0, "multipart", 0, "multipart".Length, true) != 0)
			{
				MimePart on = new MimePart();

				on.m_headerCollection = ParseHeaders(by.Buffer, by.Index);
				on.m_startIndex = by.Index;
				on.m_len = by.Remaining;
				@as.m_parts.Add(on);

				return @as;
			}

			@as.m_headerCollection = ParseHeaders(by.Buffer, by.Index);
			@as.m_startIndex = by.Index;

			string or = "";

			MailUtil.GetParameter((ByteCursor)@do, "boundary", ref or);

			@as.m_boundary = or;

			v = v + 1;

			or = or.Insert(0, "--");

			int xg = 1024;

			if (or.Length > xg)
			{
				or = or.Substring(0, xg);
			}

			bool xh = false;

			ByteCursor xi = by.Copy();
			ByteCursor xj = null;

			while ((xi = xi.NextLine()) != null)
			{
				if (ByteCursor.CompareIgnoreCase(xi, or, or.Length) == 0)
				{
					xh = true;

					if (xj == null)
					{
						xj = xi.Copy();
					}
					else
					{
						MailUtil.FindHeader(xj, "Content-Type", ref @do, ref @if, ref @in);

						if (string.Compare(@do, 0, "multipart", 0, "multipart".Length, true) == 0)
						{
							MimePart xk = ParseMimePart(xj.Copy(), ref v);
							@as.m_parts.Add(xk);

							int xl = 0;
							FindPartEnd(xk, ref xl);

							if (xl > xi.Index)
							{
								xi = xi.Skip(xl - xi.Index);

								for (; xi.PeekByte() == '\r' || xi.PeekByte() == '\n';
								        xi = ByteCursor.Next(xi))
								{
									;
								}

								ByteCursor xm = xi.NextLine();

								if (xm != null)
								{
									xi = xm;
								}
							}
						}
						else
						{
							MimePart xn = new MimePart();

							xn.m_startIndex = xj.Index;
							xn.m_len = xj.Remaining;

							if (xi != null)
							{
								xn.m_len = ByteCursor.Distance(xi, xj);
							}

							xn.m_headerCollection = ParseHeaders(xj.Buffer, xj.Index);
							@as.m_parts.Add(xn);
						}

						xj = null;

						if (xi.IsEnd)
						{
							break;
						}

						if (ByteCursor.CompareIgnoreCase(xi, or, or.Length) == 0)
						{
							if (ByteCursor.CompareExact(ByteCursor.Advance(xi.Copy(), or.Length), "--", "--".Length) == 0)
							{
								break;
							}

							xj = xi.Copy();
						}
					}

				}
			}

			if (xj != null)
			{
				MailUtil.FindHeader(xj, "Content-Type", ref @do, ref @if, ref @in);

				MimePart xo = new MimePart();
				xo.m_startIndex = xj.Index;
				xo.m_len = xj.Remaining;

				xo.m_headerCollection = ParseHeaders(xj.Buffer, xj.Index);

				if (string.Compare("multipart", 0, xo.m_headerCollection.GetValueOfKey("Content-Type"), 0, "multipart".Length, true) == 0)
				{
					xo.m_headerCollection.ReplaceHeader("Content-Type", "text/plain");
				}

				@as.m_parts.Add(xo);
			}
			else
			{
				if (!xh)
				{
					MimePart xp = new MimePart();

					xp.m_headerCollection = @as.Headers.Copy();
					xp.m_headerCollection.ReplaceHeader("Content-Type", "text/plain");

					xp.m_startIndex = @as.m_startIndex;
					xp.m_len = by.Remaining;

					@as.m_parts.Add(xp);
				}
			}

			return @as;
		}

		private void ParseAddresses(string c, ref ArrayList v)
		{
			v.Clear();

			int @as = m_headerCollection.Count;
			StringBuilder by = new StringBuilder();

			int @do;
			HeaderItem dt;

			for (@do = 0; @do < @as; @do++)
			{
				dt = m_headerCollection[@do] as HeaderItem;

				if (string.Compare(dt.HeaderKey, c, true) == 0)
				{
					by.Append(dt.HeaderValue.Trim("\r\n \t,;".ToCharArray()));
					by.Append(",");
				}
			}

			int @if = 0;
			int @in = 0;
			string @is = "";

			string on = ",;\"";
			string or = "\"<> \t\r\n";

			bool xg = false;
			string xh = by.ToString();

			char[] xi = on.ToCharArray();
			char[] xj = or.ToCharArray();

			char xk;

			while (true)
			{
				@in = xh.IndexOfAny(xi, @in);

				if (@in == -1)
				{
					@is = xh.Substring(@if);
					@is = @is.Trim(xj);

					if (@is.Length <= 0)
					{
						break;
					}

					v.Add(new MailAddress(@is));
					break;
				}

				xk = xh[@in];

				if (xk == '"')
				{
					xg = !xg;
				}

				if (!xg)
				{
					if (xk != '"')
					{
						@is = xh.Substring(@if, @in - @if);
						@is = @is.Trim(xj);

						if (@is.Length > 0)
						{
							v.Add(new MailAddress(@is));
						}

						@in++;
						@if = @in;

						continue;
					}
				}

				@in++;
			}

			string xl = "";
			@as = v.Count;

			for (int xm = 0; xm < @as; xm++)
			{
				MailAddress xn = v[xm] as MailAddress;
				xn.Name = MailUtil.DecodeHeader((ByteCursor)xn.Name, "", ref xl);
			}
		}
	}
}
