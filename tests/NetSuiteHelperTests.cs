/*
 * Starts the NetSuite fixture for the "services" collection and tests the document, calendar and
 * contact helpers directly against it. Each helper test clears its store and creates records. It
 * lists them with a null since-time to get all of them, then with a time taken just before a later
 * create to get only the newer record, then clears again and expects an empty list. The
 * refused-login test runs a helper in a separate application domain, so it logs in afresh against
 * a second fixture started with another password.
 */
using System;
using System.Linq;
using System.Web.Services.Protocols;
using NetSuiteCalendarHelper;
using NetSuiteContactHelper;
using NetSuiteDocumentHelper;
using NetSuiteDocumentHelper.NetSuite;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The helpers log in once per process and keep that client, so one NetSuite stand-in,
    /// taking the helpers' passport, serves the whole "services" collection.
    /// </summary>
    public sealed class NetSuiteStandIn : IDisposable
    {
        /// <summary>
        /// Started with the password the helpers send, so their login succeeds.
        /// </summary>
        private readonly StandIn server = Start("YOUR_PASSWORD");

        public NetSuiteStandIn()
        {
            // The helpers keep their client after the first login, so the service URL has to point
            // here before any helper call in the collection.
            NetSuiteDocumentHelper.Properties.Settings.Default["NetSuiteHelpers_NetSuite_NetSuiteService"] = server.Url("/services/NetSuitePort_2008_2");
        }

        /// <summary>
        /// Account, email and role are fixed; only the password varies, which lets a test start a
        /// fixture that refuses the helpers' login.
        /// </summary>
        internal static StandIn Start(string password)
        {
            return new StandIn("netsuite.py", "YOUR_ACCOUNT_ID", "integration.user@example.com", password, "3");
        }

        public void Dispose()
        {
            server.Dispose();
        }
    }

    [Collection("services")]
    public class NetSuiteHelperTests
    {
        [Fact]
        public void DocumentHelperUploadsListsLoadsAndClearsFilesOfFolder9()
        {
            DocumentHelper.ClearAll();
            // Bytes including 0 and 255 check that content round-trips unaltered.
            byte[] bytes = { 37, 80, 68, 70, 0, 255 };
            DocumentHelper.UploadDoument("report", "pdf", bytes);
            DocumentHelper.UploadDoument("notes", "bin", new byte[] { 1 });
            // A file in folder 5 must not show up in the listing, which covers folder 9 only.
            DocumentHelper.CreateDocument(new File() { name = "elsewhere.txt", folder = new RecordRef() { internalId = "5", type = RecordType.folder }, content = new byte[] { 2 } });

            File[] documents = DocumentHelper.GetAllDocuments(null).ToArray();

            // Listing order follows upload order.
            Assert.Equal(new[] { "report.pdf", "notes.bin" }, documents.Select(d => d.name));
            Assert.Equal("pdf", DocumentHelper.GetDocumentExtension(documents[0]));
            // The bin extension is not mapped, so the call returns null for notes.bin.
            Assert.Null(DocumentHelper.GetDocumentExtension(documents[1]));
            Assert.Equal(bytes, DocumentHelper.LoadDocumentConents(documents[0].internalId));

            // Taken before the next upload, so filtering by it returns only later.txt.
            DateTime since = DateTime.Now;
            DocumentHelper.UploadDoument("later", "txt", new byte[] { 3 });
            Assert.Equal("later.txt", DocumentHelper.GetAllDocuments(since).Single().name);
            // Uploading a name that already exists in folder 9 is refused with an
            // InvalidOperationException naming the file.
            InvalidOperationException refused = Assert.Throws<InvalidOperationException>(() => DocumentHelper.UploadDoument("report", "pdf", bytes));
            Assert.Contains("report.pdf", refused.Message);

            DocumentHelper.ClearAll();
            Assert.Empty(DocumentHelper.GetAllDocuments(null));
            // After clearing, a file created directly with a folder reference that has no type,
            // and with empty content, is still listed.
            DocumentHelper.CreateDocument(new File() { name = "again.txt", folder = new RecordRef() { internalId = "9" }, content = new byte[0] });
            Assert.Equal("again.txt", DocumentHelper.GetAllDocuments(null).Single().name);
        }

        [Fact]
        public void CalendarHelperCreatesListsAndClearsEvents()
        {
            CalendarHelper.ClearAll();
            DateTime start = new DateTime(2026, 12, 9, 15, 0, 0, DateTimeKind.Utc);
            // Specified flags make the serializer send both dates; the stored dates are compared
            // in UTC.
            CalendarHelper.CreateEvent(new CalendarEvent() { title = "review", message = "q4", location = "hall", startDate = start, startDateSpecified = true, endDate = start.AddHours(1), endDateSpecified = true });

            CalendarEvent stored = CalendarHelper.GetAllEvents(null).Single();
            Assert.Equal("review", stored.title);
            Assert.Equal("q4", stored.message);
            Assert.Equal("hall", stored.location);
            Assert.Equal(start, stored.startDate.ToUniversalTime());
            Assert.Equal(start.AddHours(1), stored.endDate.ToUniversalTime());
            // Taken just before the second create, so the filter below returns only "retro".
            DateTime since = DateTime.Now;
            // An event with only a title is accepted.
            CalendarHelper.CreateEvent(new CalendarEvent() { title = "retro" });
            Assert.Equal("retro", CalendarHelper.GetAllEvents(since).Single().title);

            CalendarHelper.ClearAll();
            Assert.Empty(CalendarHelper.GetAllEvents(null));
        }

        [Fact]
        public void ContactsHelperCreatesListsAndClearsContacts()
        {
            ContactsHelper.ClearAll();
            ContactsHelper.CreateContact(new Contact() { entityId = "Ann Lee", email = "ann@example.com", phone = "555-0100", defaultAddress = "1 Main St" });

            Contact stored = ContactsHelper.GetAllContacts(null).Single();
            Assert.Equal("Ann Lee", stored.entityId);
            Assert.Equal("ann@example.com", stored.email);
            Assert.Equal("555-0100", stored.phone);
            Assert.Equal("1 Main St", stored.defaultAddress);
            DateTime since = DateTime.Now;
            // A contact with only an entityId is accepted and is the only one newer than since.
            ContactsHelper.CreateContact(new Contact() { entityId = "Bob" });
            Assert.Equal("Bob", ContactsHelper.GetAllContacts(since).Single().entityId);

            ContactsHelper.ClearAll();
            Assert.Empty(ContactsHelper.GetAllContacts(null));
        }

        /// <summary>
        /// Runs a helper in an application domain of its own, where it logs in afresh.
        /// </summary>
        public class FreshDomain : MarshalByRefObject
        {
            /// <summary>
            /// Runs inside the other domain, whose Settings.Default and helper state are separate
            /// from the test's domain. It sets the URL there and returns either the SOAP fault
            /// message or "no error".
            /// </summary>
            public string ListDocuments(string url)
            {
                NetSuiteDocumentHelper.Properties.Settings.Default["NetSuiteHelpers_NetSuite_NetSuiteService"] = url;
                try
                {
                    DocumentHelper.GetAllDocuments(null);
                    return "no error";
                }
                catch (SoapException error)
                {
                    return error.Message;
                }
            }
        }

        [Fact]
        public void AHelperWhoseLoginIsRefusedFails()
        {
            // A second fixture expecting another password, so the helpers' login is refused.
            using (StandIn refusing = NetSuiteStandIn.Start("another password"))
            {
                // Copies the current setup so the test assembly and its configuration load in the
                // new domain.
                AppDomain domain = AppDomain.CreateDomain("refused", null, AppDomain.CurrentDomain.SetupInformation);
                try
                {
                    // Returns a proxy; calls on it run inside the new domain.
                    FreshDomain fresh = (FreshDomain)domain.CreateInstanceAndUnwrap(typeof(FreshDomain).Assembly.FullName, typeof(FreshDomain).FullName);
                    // The refusal surfaces as a SoapException whose message is exactly "Invalid
                    // login attempt.".
                    Assert.Equal("Invalid login attempt.", fresh.ListDocuments(refusing.Url("/services/NetSuitePort_2008_2")));
                }
                finally
                {
                    // Unloading in finally drops the domain even when the assertion fails.
                    AppDomain.Unload(domain);
                }
            }
        }
    }
}
