/*
 * Runs EAGetMail's Mail parser over hand-written messages. Parse normalizes line endings to CRLF
 * and loads the message as UTF-8 bytes. The tests cover header decoding and fallbacks, nested
 * multipart bodies and attachments, conversion between text and HTML bodies, uuencoded content,
 * removing an attachment and saving then reloading, and S/MIME detection. NameOf reads an
 * attachment's name from the name parameter of its Content-Type header.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using EAGetMail;
using Xunit;

namespace BackEnd.Tests
{
    public class MailTests
    {
        internal static Mail Parse(string message)
        {
            Mail mail = new Mail("TryIt");
            // CRLF is first reduced to LF and then every LF is expanded, so "a\r\nb" becomes
            // "a\nb" and then "a\r\nb" instead of gaining a doubled CR.
            mail.Load(Encoding.UTF8.GetBytes(message.Replace("\r\n", "\n").Replace("\n", "\r\n")));
            return mail;
        }

        private static string Text(byte[] data)
        {
            return Encoding.UTF8.GetString(data);
        }

        internal static string NameOf(Attachment attachment)
        {
            string type = attachment.Headers.GetValueOfKey("Content-Type");
            // Takes everything after name=" and trims the closing quote, so it assumes name is the
            // header's last parameter.
            return type.Substring(type.IndexOf("name=\"") + 6).TrimEnd('"');
        }

        /// <summary>
        /// An outer multipart/mixed wraps a multipart/alternative holding quoted-printable Latin-1
        /// text and HTML parts, followed by a base64 attachment and an unencoded text attachment.
        /// The trailing "=" in the text part is a quoted-printable soft line break.
        /// </summary>
        private const string Mixed =
            "From: Ann <ann@example.com>\n" +
            "To: bob@example.com\n" +
            "Subject: report\n" +
            "MIME-Version: 1.0\n" +
            "Content-Type: multipart/mixed; boundary=\"outer\"\n" +
            "\n" +
            "This is a multi-part message in MIME format.\n" +
            "--outer\n" +
            "Content-Type: multipart/alternative;\n" +
            "\tboundary=\"inner\"\n" +
            "\n" +
            "--inner\n" +
            "Content-Type: text/plain; charset=iso-8859-1\n" +
            "Content-Transfer-Encoding: quoted-printable\n" +
            "\n" +
            "Gr=FC=DFe aus K=F6ln, a long line that is =\n" +
            "folded.\n" +
            "--inner\n" +
            "Content-Type: text/html; charset=iso-8859-1\n" +
            "Content-Transfer-Encoding: quoted-printable\n" +
            "\n" +
            "<p>Gr=FC=DFe</p>\n" +
            "--inner--\n" +
            "\n" +
            "--outer\n" +
            "Content-Type: application/octet-stream; name=\"data.bin\"\n" +
            "Content-Transfer-Encoding: base64\n" +
            "Content-Disposition: attachment; filename=\"data.bin\"\n" +
            "\n" +
            "AAECAwT/\n" +
            "--outer\n" +
            "Content-Type: text/plain; name=\"notes.txt\"\n" +
            "Content-Disposition: attachment; filename=\"notes.txt\"\n" +
            "\n" +
            "plain notes\n" +
            "--outer--\n";

        [Fact]
        public void HeadersGiveSubjectAddressesDatesAndPriority()
        {
            Mail mail = Parse(
                "Received: from mx.example.com by mail.example.com; Tue, 1 Dec 2026 10:05:00 +0100\n" +
                "From: =?utf-8?B?SsO2cmc=?= <joerg@example.com>\n" +
                "Reply-To: \"Help, Desk\" <help@example.com>\n" +
                "To: \"Bob, B.\" <bob@example.com>, carol@example.com\n" +
                "Cc: Dan <dan@example.com>\n" +
                "Subject: =?iso-8859-1?Q?Gr=FC=DFe?=\n =?utf-8?B?IGF1cyBLw7Zsbg==?=\n" +
                "Date: Tue, 1 Dec 2026 08:30:15 -0500\n" +
                "X-Priority: 1 (Highest)\n" +
                "\n" +
                "body\n");

            // Two encoded words in different charsets, split across a folded line, join with no
            // whitespace between them, as the asserted subject shows.
            Assert.Equal("Grüße aus Köln" + "(Trial Version)", mail.Subject);
            Assert.Equal("Jörg", mail.From.Name);
            Assert.Equal("joerg@example.com", mail.From.Address);
            Assert.Equal("Help, Desk", mail.ReplyTo.Name);
            Assert.Equal("help@example.com", mail.ReplyTo.Address);
            // Quoted display names containing commas stay whole, and a bare address yields an
            // empty name.
            Assert.Equal(new[] { "Bob, B.|bob@example.com", "|carol@example.com" }, mail.To.Select(a => a.Name + "|" + a.Address));
            Assert.Equal("Dan|dan@example.com", mail.Cc.Single().Name + "|" + mail.Cc.Single().Address);
            // 08:30:15 at -0500 is 13:30:15 UTC.
            Assert.Equal(new DateTime(2026, 12, 1, 13, 30, 15, DateTimeKind.Utc), mail.SentDate.ToUniversalTime());
            // The received date comes from the date after the semicolon in Received: 10:05 at
            // +0100 is 09:05 UTC.
            Assert.Equal(new DateTime(2026, 12, 1, 9, 5, 0, DateTimeKind.Utc), mail.ReceivedDate.ToUniversalTime());
            Assert.Equal(MailPriority.High, mail.Priority);
            Assert.Equal("body\r\n", mail.TextBody);
            // Named zones are honored: CST is six hours behind UTC, so 10:00 becomes 16:00 UTC;
            // CDT is five hours behind, so 10:00 becomes 15:00 UTC.
            Assert.Equal(new DateTime(2026, 12, 3, 16, 0, 0, DateTimeKind.Utc), Parse("Date: Thu, 3 Dec 2026 10:00:00 CST\n\nx").SentDate.ToUniversalTime());
            Assert.Equal(new DateTime(2026, 12, 3, 15, 0, 0, DateTimeKind.Utc), Parse("Date: Thu, 3 Dec 2026 10:00:00 CDT\n\nx").SentDate.ToUniversalTime());
        }

        [Fact]
        public void AMessageWithoutReplyToOrReceivedFallsBackToFromAndDate()
        {
            // Without Reply-To the From address is used, without Received the sent date is reused,
            // and X-Priority 5 maps to Low. A Date with no weekday is still accepted.
            Mail mail = Parse("From: Ann <ann@example.com>\nDate: 2 Dec 2026 10:00:00 +0000\nX-Priority: 5\n\nx");

            Assert.Equal("ann@example.com", mail.ReplyTo.Address);
            Assert.Equal("Ann", mail.ReplyTo.Name);
            Assert.Equal(mail.SentDate, mail.ReceivedDate);
            Assert.Equal(new DateTime(2026, 12, 2, 10, 0, 0, DateTimeKind.Utc), mail.SentDate.ToUniversalTime());
            Assert.Equal(MailPriority.Low, mail.Priority);
        }

        [Fact]
        public void NestedMultipartGivesBodiesAndDecodedAttachments()
        {
            Mail mail = Parse(Mixed);

            // The soft line break is joined and Latin-1 is decoded; the text body here has no
            // trailing CRLF.
            Assert.Equal("Grüße aus Köln, a long line that is folded.", mail.TextBody);
            Assert.Equal("<p>Grüße</p>", mail.HtmlBody);
            // BodyHeaders are the headers of the text part, not of the outer message.
            Assert.Contains("quoted-printable", mail.BodyHeaders.GetValueOfKey("Content-Transfer-Encoding"));
            Attachment[] attachments = mail.Attachments;
            Assert.Equal(new[] { "data.bin", "notes.txt" }, attachments.Select(NameOf));
            // The attachments keep their order in the message, and the base64 content is decoded
            // to the bytes asserted here.
            Assert.Equal(new byte[] { 0, 1, 2, 3, 4, 255 }, attachments[0].Content);
            Assert.Equal("plain notes", Text(attachments[1].Content));
        }

        [Fact]
        public void EachBodyIsMadeFromTheOtherWhenMissing()
        {
            Mail text = Parse("Subject: t\nContent-Type: text/plain\n\nline one\nline two");
            // Converting text to HTML puts <br> after each CRLF between lines and adds nothing
            // after the last line.
            Assert.Equal("line one\r\n<br>line two", text.HtmlBody);

            Mail html = Parse("Subject: h\nMIME-Version: 1.0\nContent-Type: text/html\n\n<html><body><b>bold</b> text</body></html>");
            // Converting HTML to text drops the tags. A single-part HTML message has no
            // attachments.
            Assert.Equal("bold text", html.TextBody);
            Assert.Empty(html.Attachments);
            // Both <p> and <br> become CRLF breaks, including a leading one for the opening
            // paragraph.
            Assert.Equal("\r\nHello\r\nSecond line", Parse("Subject: h\nContent-Type: text/html\n\n<p>Hello</p><br>Second line").TextBody);
        }

        [Fact]
        public void AUuencodedMessageIsTurnedIntoMime()
        {
            Mail mail = Parse(
                "From: ann@example.com\n" +
                "Subject: uu\n" +
                "\n" +
                "see the file\n" +
                "begin 644 cat.txt\n" +
                "#8V%T\n" +
                "`\n" +
                "end\n");

            // The uuencoded block becomes an attachment, the surrounding text stays in the body,
            // and a MIME-Version header is added to the message.
            Attachment attachment = mail.Attachments.Single();
            Assert.Equal("cat.txt", NameOf(attachment));
            Assert.Equal("cat", Text(attachment.Content));
            Assert.StartsWith("see the file", mail.TextBody);
            Assert.Equal("1.0", mail.Headers.GetValueOfKey("MIME-Version"));

            attachment = Parse("Subject: uu\n\nsee the file\nbegin 644 café.txt\n#8V%T\n`\nend\n").Attachments.Single();
            // The non-ASCII name comes back as its raw UTF-8 bytes read one character per byte, so
            // re-encoding it as Latin-1 recovers the UTF-8 name.
            Assert.Equal("café.txt", Text(Encoding.GetEncoding("iso-8859-1").GetBytes(NameOf(attachment))));
            Assert.Equal("cat", Text(attachment.Content));
        }

        [Fact]
        public void RemoveAttachmentKeepsTheOthersAndSaveAsLoadsBack()
        {
            // The notes attachment is lengthened by 5000 characters, so a large part has to
            // survive both the removal and the save-and-load round trip.
            Mail mail = Parse(Mixed.Replace("plain notes", "plain notes " + new string('x', 5000)));
            mail.RemoveAttachment(mail.Attachments[0]);

            Assert.Equal(new[] { "notes.txt" }, mail.Attachments.Select(NameOf));
            // The removed attachment's name no longer appears anywhere in the raw content.
            Assert.DoesNotContain("data.bin", Text(mail.Content));

            string path = Path.GetTempFileName();
            try
            {
                mail.SaveAs(path, true);
                // This message has its own Reply-To, so the assertions after Load show that
                // loading the file replaces every earlier value.
                Mail loaded = Parse("From: Zed <zed@example.com>\nReply-To: desk@example.com\n\nz");
                Assert.Equal("desk@example.com", loaded.ReplyTo.Address);
                loaded.Load(path, true);

                Assert.Equal("report(Trial Version)", loaded.Subject);
                Assert.Equal(mail.Content, loaded.Content);
                Assert.Equal(new[] { "notes.txt" }, loaded.Attachments.Select(NameOf));
                Assert.Equal(mail.TextBody, loaded.TextBody);
                // The saved message has no Reply-To, so the reloaded value falls back to its From
                // address.
                Assert.Equal("ann@example.com", loaded.ReplyTo.Address);
                loaded.Clear();
                Assert.Empty(loaded.Content);
                // After Clear, From is an empty address rather than null.
                Assert.Equal("", loaded.From.Address);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SignedAndEncryptedContentTypesAreTold()
        {
            // Signing is recognized from multipart/signed with a pkcs7-signature protocol.
            // Encryption is recognized from application/pkcs7-mime with enveloped-data, and each
            // flag is independent of the other.
            Mail signed = Parse("Content-Type: multipart/signed; protocol=\"application/pkcs7-signature\"; boundary=b\n\nx");
            Mail encrypted = Parse("Content-Type: application/pkcs7-mime; smime-type=enveloped-data; name=smime.p7m\n\nx");
            Mail plain = Parse("Content-Type: text/plain\n\nx");

            Assert.True(signed.IsSigned);
            Assert.False(signed.IsEncrypted);
            Assert.True(encrypted.IsEncrypted);
            Assert.False(encrypted.IsSigned);
            Assert.False(plain.IsSigned || plain.IsEncrypted);
        }
    }
}
