/*
 * Checks EAGetMail's MailClient against the IMAP server shared by the "services" collection. One
 * test connects, lists folders, searches and fetches mail; the other checks the error codes
 * returned for a wrong password and a bad search key.
 */
using System;
using System.Linq;
using EAGetMail;
using Xunit;

namespace BackEnd.Tests
{
    [Collection("services")]
    public class MailClientTests
    {
        private readonly ImapStandIn imap;

        public MailClientTests(ImapStandIn imap)
        {
            this.imap = imap;
            // The fixture is shared by every test in the collection, so the mailbox is emptied
            // before each test drops its own messages.
            imap.Clear();
        }

        private static MailServer Server(string password)
        {
            // Connects over SSL with AuthLogin and IMAP4; the password is a parameter so the
            // refusal test can send a wrong one.
            return new MailServer("127.0.0.1", ImapStandIn.User, password, true, ServerAuthType.AuthLogin, ServerProtocol.Imap4);
        }

        [Fact]
        public void ConnectListsFoldersSearchesAndFetchesMail()
        {
            imap.Drop(ImapStandIn.Inbox, "From: Ann <ann@example.com>\nSubject: old one\n\nold body\n", new DateTime(2026, 11, 2, 9, 0, 0, DateTimeKind.Utc));
            imap.Drop(ImapStandIn.Inbox, "From: Bob <bob@example.com>\nSubject: new one\n\nnew body\n", new DateTime(2026, 12, 5, 9, 0, 0, DateTimeKind.Utc));
            imap.Drop(ImapStandIn.SentMail, "From: Me <mailbox.user@example.com>\nSubject: sent\n\nsent body\n", new DateTime(2026, 12, 6, 9, 0, 0, DateTimeKind.Utc));
            MailClient client = new MailClient("TryIt");

            client.Connect(Server(ImapStandIn.Password));
            Imap4Folder[] folders = client.Imap4Folders;

            // Sorted ordinally so the order the server lists folders in does not matter; Sent Mail
            // appears as a subfolder of [Gmail], not at the top level.
            Assert.Equal(new[] { "INBOX", "[Gmail]" }, folders.Select(f => f.Name).OrderBy(n => n, StringComparer.Ordinal));
            Imap4Folder gmail = folders.Single(f => f.Name == "[Gmail]");
            Assert.Equal("Sent Mail", gmail.SubFolders.Single().Name);

            client.SelectFolder(folders.Single(f => f.Name == "INBOX"));
            Assert.Equal(2, client.SearchMail("ALL").Length);
            // Relies on the write time set by Drop being taken as the arrival date, so only the
            // later inbox message matches SINCE.
            MailInfo[] recent = client.SearchMail("SINCE 1-Dec-2026");
            Mail mail = client.GetMail(recent.Single());
            // The asserted subject carries the "(Trial Version)" suffix that the library adds.
            Assert.Equal("new one(Trial Version)", mail.Subject);
            Assert.Equal("Bob", mail.From.Name);
            Assert.Equal("bob@example.com", mail.From.Address);
            Assert.Equal("new body\r\n", mail.TextBody);

            client.SelectFolder(gmail.SubFolders[0]);
            Assert.Equal("sent(Trial Version)", client.GetMail(client.SearchMail("ALL").Single()).Subject);

            client.Quit();
            client.Close();
        }

        [Fact]
        public void TheServersRefusalsThrowMailServerException()
        {
            MailClient client = new MailClient("TryIt");
            MailServerException error = Assert.Throws<MailServerException>(() => client.Connect(Server("wrong password")));
            // A wrong password comes back as an IMAP NO response. The same client is then closed
            // and reused for a good connection.
            Assert.Equal("NO", error.ErrorCode);
            Assert.Contains("Authentication failed", error.Message);
            client.Close();

            client.Connect(Server(ImapStandIn.Password));
            client.SelectFolder(client.Imap4Folders.Single(f => f.Name == "INBOX"));
            // An unknown search key is rejected with BAD rather than NO.
            Assert.Equal("BAD", Assert.Throws<MailServerException>(() => client.SearchMail("NOT-A-KEY")).ErrorCode);
            client.Quit();
            client.Close();
        }
    }
}
