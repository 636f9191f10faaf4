/*
 * Builds TNEF byte streams in memory and checks EAGetMail's TNEF parsing: attachment extraction,
 * the optional decompressed RTF body, rejection of data without the signature, and conversion to
 * an iCalendar event. TnefWriter writes the header, then chained Attribute calls append records.
 * Ansi, Date, Property and CompressedRtf make the payloads those records carry, and Winmail
 * assembles the single stream that every test except the signature test uses.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using EAGetMail;
using Xunit;

namespace BackEnd.Tests
{
    public class TnefTests
    {
        /// <summary>
        /// Writes a TNEF stream: signature, key, then attributes (level, id, length, data, checksum).
        /// </summary>
        private class TnefWriter
        {
            private readonly MemoryStream stream = new MemoryStream();
            private readonly BinaryWriter writer;

            public TnefWriter()
            {
                writer = new BinaryWriter(stream);
                // BinaryWriter writes both header values little-endian.
                writer.Write(0x223E9F78u);
                writer.Write((ushort)1);
            }

            public TnefWriter Attribute(byte level, int id, byte[] data)
            {
                writer.Write(level);
                writer.Write(id);
                writer.Write(data.Length);
                writer.Write(data);
                // Checksum is the byte sum cut to 16 bits by the ushort cast; for example, data
                // {1, 2, 3} gives 6.
                writer.Write((ushort)data.Sum(b => b));
                // Returning this allows the chained calls in Winmail.
                return this;
            }

            public byte[] ToArray()
            {
                return stream.ToArray();
            }
        }

        private static byte[] Ansi(string text)
        {
            // Null-terminated ASCII.
            return Encoding.ASCII.GetBytes(text + "\0");
        }

        private static byte[] Date(int year, int month, int day, int hour, int minute)
        {
            // Seven 16-bit little-endian fields: year, month, day, hour, minute, a zero and a
            // fixed 2; 2026 becomes the bytes EA 07.
            return new[] { year, month, day, hour, minute, 0, 2 }.SelectMany(v => BitConverter.GetBytes((ushort)v)).ToArray();
        }

        /// <summary>
        /// One MAPI property of a variable-length type: count 1, length, data padded to 4 bytes.
        /// </summary>
        private static byte[] Property(ushort type, ushort id, byte[] value)
        {
            MemoryStream props = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(props);
            writer.Write(1);
            writer.Write(type);
            writer.Write(id);
            writer.Write(1);
            writer.Write(value.Length);
            writer.Write(value);
            // Pads to a multiple of 4: 21 bytes get (4 - 1) % 4 = 3 zero bytes, and 20 get none
            // because of the outer % 4.
            writer.Write(new byte[(4 - value.Length % 4) % 4]);
            return props.ToArray();
        }

        /// <summary>
        /// "{\rtf1 hello}" compressed: a reference to "{\rtf1" in the initial dictionary, seven
        /// literals, then the end reference to the write position (207 + 13).
        /// </summary>
        private static byte[] CompressedRtf()
        {
            byte[] body = new byte[] { 0x01, 0x00, 0x04 }
                .Concat(Encoding.ASCII.GetBytes(" hello}"))
                .Concat(new byte[] { 0x01, 220 >> 4, (220 & 0xF) << 4 }).ToArray();
            // Header: size as body length plus the 12 header bytes that follow (13 + 12 = 25), raw
            // size 13 for "{\rtf1 hello}", the LZFu magic, then four zero bytes in the CRC field.
            return BitConverter.GetBytes(body.Length + 12).Concat(BitConverter.GetBytes(13))
                .Concat(Encoding.ASCII.GetBytes("LZFu")).Concat(new byte[4]).Concat(body).ToArray();
        }

        private static byte[] Winmail()
        {
            // Two attachments, each opened by a 14-byte zero record and followed by its short name
            // and data; the first also carries a Unicode long name, which the parser reports
            // instead of the short one.
            return new TnefWriter()
                .Attribute(1, 0x00018004, Ansi("Planning"))
                .Attribute(1, 0x00030006, Date(2026, 12, 1, 10, 0))
                .Attribute(1, 0x00030007, Date(2026, 12, 1, 11, 30))
                .Attribute(1, 0x00069003, Property(0x0102, 0x1009, CompressedRtf()))
                .Attribute(2, 0x00069002, new byte[14])
                .Attribute(2, 0x00018010, Ansi("AGENDA~1.TXT"))
                .Attribute(2, 0x0006800F, Encoding.ASCII.GetBytes("first file"))
                .Attribute(2, 0x00069005, Property(0x001F, 0x3707, Encoding.Unicode.GetBytes("agenda for monday.txt\0")))
                .Attribute(2, 0x00069002, new byte[14])
                .Attribute(2, 0x00018010, Ansi("photo.png"))
                .Attribute(2, 0x0006800F, new byte[] { 0x89, 0x50, 0x4E, 0x47, 0 })
                .ToArray();
        }

        [Fact]
        public void ParseTnefGivesTheFilesAndTheRtfBodyWhenAsked()
        {
            // false: only the attachments are returned.
            Attachment[] files = Mail.ParseTNEF(Winmail(), false);

            Assert.Equal(new[] { "agenda for monday.txt", "photo.png" }, files.Select(MailTests.NameOf));
            Assert.Equal("first file", Encoding.ASCII.GetString(files[0].Content));
            Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0 }, files[1].Content);
            // The content type follows the .png name.
            Assert.StartsWith("image/png", files[1].Headers.GetValueOfKey("Content-Type"));

            // true appends the decompressed RTF body as a third entry after the files.
            Attachment[] withBody = Mail.ParseTNEF(Winmail(), true);
            Assert.Equal(3, withBody.Length);
            Assert.Equal("{\\rtf1 hello}", Encoding.ASCII.GetString(withBody[2].Content));
        }

        [Fact]
        public void ParseTnefRefusesDataWithoutTheSignature()
        {
            // Any exception type counts; only the refusal is checked.
            Assert.ThrowsAny<Exception>(() => Mail.ParseTNEF(Encoding.ASCII.GetBytes("not a tnef stream"), false));
        }

        [Fact]
        public void ParseTnefVcalGivesAnEventWithTheAttendees()
        {
            Mail mail = MailTests.Parse(
                "From: Ann <ann@example.com>\n" +
                "To: Bob <bob@example.com>\n" +
                "Cc: carol@example.com\n" +
                "Bcc: Dan <dan@example.com>\n" +
                "Subject: meeting\n\nx");

            // The string becomes DESCRIPTION, with its comma escaped as \,.
            Attachment calendar = mail.ParseTNEFVCAL(Winmail(), "Room 4, floor 2");
            string ics = Encoding.UTF8.GetString(calendar.Content);

            Assert.StartsWith("text/calendar", calendar.Headers.GetValueOfKey("Content-Type"));
            Assert.Contains("BEGIN:VEVENT\r\n", ics);
            Assert.Contains("DTSTART:20261201T100000\r\n", ics);
            Assert.Contains("DTEND:20261201T113000\r\n", ics);
            Assert.Contains("SUMMARY:Planning\r\n", ics);
            Assert.Contains("DESCRIPTION:Room 4\\, floor 2\r\n", ics);
            // Long lines are folded as CRLF plus a space; removing that unfolds them before
            // matching.
            string unfolded = ics.Replace("\r\n ", "");
            // To, Cc and Bcc recipients all become attendees; an address without a display name is
            // used as its own CN.
            Assert.Contains("CN=Bob:MAILTO:bob@example.com\r\n", unfolded);
            Assert.Contains("CN=carol@example.com:MAILTO:carol@example.com\r\n", unfolded);
            Assert.Contains("CN=Dan:MAILTO:dan@example.com\r\n", unfolded);
            // Every physical line, folded parts included, is at most 75 characters.
            Assert.True(ics.Split(new[] { "\r\n" }, StringSplitOptions.None).All(line => line.Length <= 75));
        }
    }
}
