/*
 * Exercises the contact, event, document and mail sync data sources against the shared NetSuite
 * and IMAP services of the "services" collection, plus one Google-to-NetSuite synchronization
 * pass. Each data-source test first empties the helper store it touches with ClearAll, writes
 * items through the source, then reads them back both through the source and directly through the
 * matching helper, so the mapping is checked in both directions. The mail tests point the helpers
 * at an IMAP host through a settings key and swap Console.Out, and the first also swaps the
 * current directory, while logging runs. Afterwards they list every stored file under a separate
 * login.
 */
using System;
using System.Collections.Generic;
using System.IO;
using File = NetSuiteDocumentHelper.NetSuite.File;
using System.Linq;
using System.Text;
using DataSynchronizer;
using GenericEntities;
using GoogleAdapter;
using NetSuiteAdapter;
using NetSuiteCalendarHelper;
using NetSuiteContactHelper;
using NetSuiteDocumentHelper;
using NetSuiteDocumentHelper.NetSuite;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The "services" collection shares the service fixtures, and because parallelization is off
    /// for the assembly, these tests never overlap with the other tests that clear the same stores.
    /// </summary>
    [Collection("services")]
    public class NetSuiteAdapterTests
    {

        [Fact]
        public void ContactSourceWritesContactsAndReadsThemBackMapped()
        {
            // Cleared first because the assertions below index the read-back by position and
            // expect exactly these two contacts.
            ContactsHelper.ClearAll();
            GenericContact full = new GenericContact() { Title = "Ann Lee" };
            full.Emails.Add(new GenericEmail() { Address = "" });
            full.Emails.Add(new GenericEmail() { Address = "ann@example.com" });
            full.Emails.Add(new GenericEmail() { Address = "lee@example.com" });
            full.Addresses.Add(new GenericAddresss() { Address = "1 Main St" });
            full.PhoneNumbers.Add(new GenericPhoneNumber() { Number = "555-0100" });
            // A contact with only an email checks that a missing address and phone come back as
            // empty lists, not as blank entries.
            GenericContact bare = new GenericContact() { Title = "Bob" };
            bare.Emails.Add(new GenericEmail() { Address = "bob@example.com" });
            NetSuitContactSyncDataSource source = new NetSuitContactSyncDataSource();

            source.WriteItems(new[] { full, bare });
            // A null since-time reads every contact, the same convention the helpers use for their
            // GetAll calls.
            List<GenericContact> read = source.GetItemHeaders(null).ToList();

            Assert.Equal(new[] { "Ann Lee", "Bob" }, read.Select(c => c.Title));
            Assert.Equal("ann@example.com", read[0].Emails.Single().Address);
            Assert.True(read[0].Emails[0].IsPrimary);
            Assert.Equal("1 Main St", read[0].Addresses.Single().Address);
            Assert.True(read[0].Addresses[0].IsPrimary);
            Assert.Equal("555-0100", read[0].PhoneNumbers.Single().Number);
            Assert.True(read[0].PhoneNumbers[0].IsPrimary);
            // Checks the stored NetSuite record directly as well: its title field carries the
            // generic Title.
            Assert.Equal("Ann Lee", ContactsHelper.GetAllContacts(null).First().title);
            Assert.Empty(read[1].Addresses);
            Assert.Empty(read[1].PhoneNumbers);
        }

        [Fact]
        public void EventsSourceWritesEventsAndReadsThemBack()
        {
            // Cleared so that Single() below sees only the event this test writes.
            CalendarHelper.ClearAll();
            // Read-back times are converted with ToUniversalTime before comparing, so this UTC
            // start makes the test hold in any local time zone.
            DateTime start = new DateTime(2026, 12, 10, 9, 30, 0, DateTimeKind.Utc);
            NetSuitEventsSyncDataSource source = new NetSuitEventsSyncDataSource();

            // A fifteen-minute event, 09:30 to 09:45 UTC.
            source.WriteItems(new[] { new GenericEvent() { Title = "standup", Contents = "daily", Location = "room 2", StartTime = start, EndTime = start.AddMinutes(15) } });
            GenericEvent read = source.GetItemHeaders(null).Single();

            Assert.Equal("standup", read.Title);
            Assert.Equal("daily", read.Contents);
            Assert.Equal("room 2", read.Location);
            Assert.Equal(start, read.StartTime.ToUniversalTime());
            Assert.Equal(start.AddMinutes(15), read.EndTime.ToUniversalTime());
        }

        [Fact]
        public void DocumentSourceUploadsToFolder9AndLoadsContentsById()
        {
            DocumentHelper.ClearAll();
            NetSuitDocumentSyncDataSource source = new NetSuitDocumentSyncDataSource();
            byte[] bytes = Encoding.UTF8.GetBytes("minutes");

            // Name and Extension go in separately; the read-back Name is the joined file name
            // minutes.txt while Extension stays txt.
            source.WriteItems(new[] { new GenericDocument() { Name = "minutes", Extension = "txt", Contents = bytes } });
            // The cast shows the headers are NetSuiteDocument instances, which carry the FileId
            // used to load contents later.
            NetSuiteDocument read = (NetSuiteDocument)source.GetItemHeaders(null).Single();

            Assert.Equal("minutes.txt", read.Name);
            Assert.Equal("txt", read.Extension);
            // Uploads made through the source land in folder 9.
            Assert.Equal("9", DocumentHelper.GetAllDocuments(null).Single().folder.internalId);
            // Contents are cleared so the next assertion can only pass if LoadItemContents fills
            // them again.
            read.Contents = null;
            source.LoadItemContents(new GenericDocument[] { read });
            Assert.Equal(bytes, read.Contents);
            Assert.Equal(bytes, DocumentHelper.LoadDocumentConents(read.FileId));

            // A plain GenericDocument rather than a NetSuiteDocument is rejected with an
            // ArgumentException whose message is exactly Invalid Document.
            ArgumentException error = Assert.Throws<ArgumentException>(() => source.LoadItemContents(new[] { new GenericDocument() }));
            Assert.Equal("Invalid Document", error.Message);
        }

        [Fact]
        public void APassBetweenGoogleAndNetSuiteMovesEventsEachWay()
        {
            CalendarHelper.ClearAll();
            DateTime start = new DateTime(2026, 12, 11, 13, 0, 0, DateTimeKind.Utc);
            // Seeds NetSuite directly; the Specified flags are set so the XML serializer sends the
            // start and end dates with the record.
            CalendarHelper.CreateEvent(new CalendarEvent() { title = "from netsuite", startDate = start, startDateSpecified = true, endDate = start.AddHours(1), endDateSpecified = true });
            // The Google service process lives only for this block and is ended when it is
            // disposed.
            using (StandIn google = DataSynchronizerTests.Google())
            {
                // Seeds Google with an event one day after the NetSuite one, so the two can be
                // told apart after the pass.
                new GoogleEventsSyncDataSource().WriteItems(new[] { new GenericEvent() { Title = "from google", StartTime = start.AddDays(1), EndTime = start.AddDays(1).AddHours(1) } });
                // Google is Source1 and NetSuite is Source2.
                SyncManager<GenericEvent> manager = new SyncManager<GenericEvent>() { Source1 = new GoogleEventsSyncDataSource(), Source2 = new NetSuitEventsSyncDataSource() };

                // The pass is expected to yield the Google event before the NetSuite one.
                Assert.Equal(new[] { "from google", "from netsuite" }, manager.Synchronize(DateTime.Now).Select(e => e.Title));

                // After the pass NetSuite holds both events, its own first and the copied Google
                // event after it.
                Assert.Equal(new[] { "from netsuite", "from google" }, CalendarHelper.GetAllEvents(null).Select(e => e.title));
                GenericEvent moved = new GoogleEventsSyncDataSource().GetItemHeaders(null).Single(e => e.Title == "from netsuite");
                // The event copied into Google keeps the same start instant.
                Assert.Equal(start, moved.StartTime.ToUniversalTime());
            }
        }
    }

    [Collection("services")]
    public class MailLoggingTests
    {
        /// <summary>
        /// IMAP fixture injected for the collection, shared by every test in it.
        /// </summary>
        private readonly ImapStandIn imap;

        /// <summary>
        /// xUnit builds a new instance for each test, so this constructor empties the IMAP
        /// mailboxes and the document store before every test.
        /// </summary>
        public MailLoggingTests(ImapStandIn imap)
        {
            this.imap = imap;
            imap.Clear();
            DocumentHelper.ClearAll();
        }

        private static void PointMailAt(string host)
        {
            // Settings.Default keeps this value for the rest of the process, so each mail test
            // sets the host itself.
            NetSuiteDocumentHelper.Properties.Settings.Default["NetSuiteHelpers_MailHelper_ImapServer"] = host;
        }

        /// <summary>
        /// Every stored file, whatever its folder, read as the helpers' own login sees them.
        /// </summary>
        private static File[] AllFiles()
        {
            // A new service with its own cookie container, so this login is separate from the
            // client the helpers keep.
            NetSuiteService service = new NetSuiteService() { CookieContainer = new System.Net.CookieContainer() };
            // Same account, email, password and role that NetSuiteStandIn.Start gives the service.
            service.login(new Passport() { account = "YOUR_ACCOUNT_ID", email = "integration.user@example.com", password = "YOUR_PASSWORD", role = new RecordRef() { internalId = "3" } });
            // A FileSearch without criteria lists files of every folder; a null record list, when
            // nothing is stored, becomes an empty array.
            return (service.search(new FileSearch()).recordList ?? new NetSuiteDocumentHelper.NetSuite.Record[0]).Cast<File>().ToArray();
        }

        [Fact]
        public void SyncItemContentsLogsInboxMailToFolder7AndSentMailToFolder8()
        {
            // The quoted display name with braces checks the file naming: the quotes are dropped
            // and the braces kept.
            string inbox = "From: \"Helpdesk {EU}\" <help@example.com>\nSubject: hello\nDate: Tue, 1 Dec 2026 14:05:09 +0000\n\nhi there\n";
            string sent = "From: Mailbox User <mailbox.user@example.com>\nSubject: reply\nDate: Wed, 2 Dec 2026 08:00:00 +0000\n\nthanks\n";
            // One message per mailbox: the inbox one should be logged to folder 7, the sent one to
            // folder 8.
            imap.Drop(ImapStandIn.Inbox, inbox, DateTime.UtcNow);
            imap.Drop(ImapStandIn.SentMail, sent, DateTime.UtcNow);
            PointMailAt("127.0.0.1");
            // A unique temp directory becomes the working directory, because the logger also
            // writes each .eml file into the current directory, as the checks on this folder show.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string previous = Environment.CurrentDirectory;
            StringWriter output = new StringWriter();
            // Output and directory are restored in finally, so a failure cannot leave later tests
            // writing to the wrong console or folder.
            TextWriter console = Console.Out;
            try
            {
                Environment.CurrentDirectory = folder;
                Console.SetOut(output);
                new NetSuiteMailSyncDataSource().SyncItemContents("ALL");
            }
            finally
            {
                Environment.CurrentDirectory = previous;
                Console.SetOut(console);
            }

            Assert.Equal("", output.ToString());
            // Expected name: sender display name, a space, the Date header in local time as
            // dd-MM-yyyy hh-mm-ss, then .eml; hh is a 12-hour clock, so in a UTC zone 14:05:09
            // gives "Helpdesk {EU} 01-12-2026 02-05-09.eml".
            string inboxName = "Helpdesk {EU} " + new DateTime(2026, 12, 1, 14, 5, 9, DateTimeKind.Utc).ToLocalTime().ToString("dd-MM-yyyy hh-mm-ss") + ".eml";
            string sentName = "Mailbox User " + new DateTime(2026, 12, 2, 8, 0, 0, DateTimeKind.Utc).ToLocalTime().ToString("dd-MM-yyyy hh-mm-ss") + ".eml";
            File[] files = AllFiles();
            // Inbox mail goes to folder 7 and sent mail to folder 8, in that order.
            Assert.Equal(new[] { inboxName + "|7", sentName + "|8" }, files.Select(f => f.name + "|" + f.folder.internalId));
            // Stored bytes are the raw message with every line feed as CRLF.
            byte[] inboxBytes = Encoding.UTF8.GetBytes(inbox.Replace("\n", "\r\n"));
            Assert.Equal(inboxBytes, DocumentHelper.LoadDocumentConents(files[0].internalId));
            // The copy in the working directory matches the stored file byte for byte.
            Assert.Equal(inboxBytes, System.IO.File.ReadAllBytes(Path.Combine(folder, inboxName)));
            Assert.True(System.IO.File.Exists(Path.Combine(folder, sentName)));
        }

        [Fact]
        public void MailLoggingPrintsTheErrorWhenTheMailServerIsDown()
        {
            // Points at an address where the IMAP fixture does not listen, so connecting fails.
            PointMailAt("127.0.0.2");
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                new NetSuiteMailSyncDataSource().SyncItemContents("ALL");
            }
            finally
            {
                Console.SetOut(console);
            }

            // The failure is printed starting with "Socket Error: " instead of being thrown, and
            // nothing is uploaded.
            Assert.StartsWith("Socket Error: ", output.ToString());
            Assert.Empty(AllFiles());
        }
    }
}
