/*
 * Exercises the synchronization layer in two ways. Google starts a local calendar server process
 * and rewrites DataSynchronizer's events-URL setting, so SyncService and
 * GoogleEventsSyncDataSource talk to that process. Call sends raw HTTP requests to the same URL to
 * seed or inspect events. SyncManager is driven with in-memory sources that record every call made
 * on them. A last test runs TestCalendar.exe under mono and checks its exit code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using DataSynchronizer;
using GenericEntities;
using GoogleAdapter;
using Xunit;

namespace BackEnd.Tests
{
    public class DataSynchronizerTests
    {
        /// <summary>
        /// Call sends this token on every request, and Google starts the server with it by default;
        /// the refusal test starts the server with a different value instead.
        /// </summary>
        private const string Token = "YOUR_ACCESS_TOKEN";
        /// <summary>
        /// Appended to the server's base URL both for the setting and in Call, so the test requests
        /// and the code under test reach the same event collection.
        /// </summary>
        private const string EventsPath = "/calendar/v3/calendars/primary/events";

        /// <summary>
        /// Starts the Google Calendar stand-in and points DataSynchronizer's setting at it.
        /// </summary>
        internal static StandIn Google(string token = Token)
        {
            StandIn google = new StandIn("google_calendar.py", token);
            // Each test calls this before creating a SyncService or a source, so the setting
            // already points at this process when that code runs; the caller disposes the returned
            // object through using.
            DataSynchronizer.Properties.Settings.Default["GoogleAdapter_GoogleCalendarEvents"] = google.Url(EventsPath);
            return google;
        }

        internal static string Call(StandIn google, string method, string json)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.Authorization] = "Bearer " + Token;
                client.Encoding = Encoding.UTF8;
                // A null json means a GET through DownloadString, and the method argument is
                // ignored. Otherwise the given verb is sent with the body. Either way the response
                // text is returned, and WebClient throws WebException on an error status.
                return json == null ? client.DownloadString(google.Url(EventsPath))
                    : client.UploadString(google.Url(EventsPath), method, json);
            }
        }

        private static void PutEvent(StandIn google, string title, string start, string end)
        {
            // The JSON is built by concatenation with no escaping, so titles must not contain
            // quotes or backslashes. Description and location are derived from the title ("about
            // one", "room one"), which the assertions below check.
            Call(google, "POST", "{\"summary\":\"" + title + "\",\"description\":\"about " + title +
                "\",\"location\":\"room " + title + "\",\"start\":{\"dateTime\":\"" + start +
                "\"},\"end\":{\"dateTime\":\"" + end + "\"}}");
        }

        [Fact]
        public void SynchronizeEventsReturnsTheEventsThenOnlyThoseChangedSince()
        {
            using (StandIn google = Google())
            {
                PutEvent(google, "one", "2026-12-01T10:00:00+01:00", "2026-12-01T11:30:00+01:00");
                PutEvent(google, "two", "2026-12-02T08:00:00Z", "2026-12-02T09:00:00Z");
                SyncService service = new SyncService();

                // SynchronizeEvents returns a non-generic IList, hence the Cast before the titles
                // can be compared.
                List<GenericEvent> first = service.SynchronizeEvents().Cast<GenericEvent>().ToList();

                Assert.Equal(new[] { "one", "two" }, first.Select(e => e.Title));
                GenericEvent one = first[0];
                Assert.Equal("about one", one.Contents);
                Assert.Equal("room one", one.Location);
                // A start of 10:00 at +01:00 is 09:00 UTC, and an end of 11:30 at +01:00 is 10:30
                // UTC; the offset survives the round trip.
                Assert.Equal(new DateTime(2026, 12, 1, 9, 0, 0, DateTimeKind.Utc), one.StartTime.ToUniversalTime());
                Assert.Equal(new DateTime(2026, 12, 1, 10, 30, 0, DateTimeKind.Utc), one.EndTime.ToUniversalTime());

                PutEvent(google, "three", "2026-12-03T08:00:00Z", "2026-12-03T09:00:00Z");
                // The same service instance is reused. The test expects this second call to return
                // only the event added after the first call.
                IList second = service.SynchronizeEvents();

                Assert.Equal(new[] { "three" }, second.Cast<GenericEvent>().Select(e => e.Title));
            }
        }

        [Fact]
        public void SynchronizeEventsFailsWithTheServersRefusalOfTheToken()
        {
            // The server expects "another-token" while requests carry Token, so the server refuses
            // them.
            using (Google("another-token"))
            {
                WebException error = Assert.Throws<WebException>(() => new SyncService().SynchronizeEvents());
                // The cast holds because a protocol error from WebClient carries the HTTP
                // response.
                Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)error.Response).StatusCode);
            }
        }

        [Fact]
        public void GoogleSourceInsertsEachWrittenEventAndReadsAllDayEvents()
        {
            using (StandIn google = Google())
            {
                GoogleEventsSyncDataSource source = new GoogleEventsSyncDataSource();
                DateTime start = new DateTime(2026, 12, 5, 14, 0, 0, DateTimeKind.Utc);
                source.WriteItems(new[] { new GenericEvent() { Title = "written", Contents = "text", Location = "here", StartTime = start, EndTime = start.AddHours(2) } });
                Call(google, "POST", "{\"summary\":\"holiday\",\"start\":{\"date\":\"2026-12-24\"},\"end\":{\"date\":\"2026-12-25\"}}");

                // A raw substring check on the server's own JSON, including its space after the
                // colon, confirms that WriteItems stored a timed start rather than an all-day
                // date.
                Assert.Contains("\"dateTime\": \"2026-12-05T", Call(google, "GET", null));
                // A null lastSyncTime reads every event, which gives the written event followed by
                // the all-day one.
                List<GenericEvent> read = source.GetItemHeaders(null).ToList();

                Assert.Equal(new[] { "written", "holiday" }, read.Select(e => e.Title));
                Assert.Equal("text", read[0].Contents);
                Assert.Equal("here", read[0].Location);
                Assert.Equal(start, read[0].StartTime.ToUniversalTime());
                Assert.Equal(start.AddHours(2), read[0].EndTime.ToUniversalTime());
                // The all-day event was posted without a description, so Contents comes back null.
                Assert.Null(read[1].Contents);
                // Compared without ToUniversalTime: DateTime equality ignores Kind, so the start
                // must be midnight of the posted date as read.
                Assert.Equal(new DateTime(2026, 12, 24), read[1].StartTime);
            }
        }

        private class MemorySource : ISyncDataSource<string>
        {
            /// <summary>
            /// Each list records one kind of call. GetItemHeaders returns a copy of Items, so later
            /// edits to Items do not change headers that have already been returned.
            /// </summary>
            public List<string> Items = new List<string>();
            public List<DateTime?> Asked = new List<DateTime?>();
            public List<string> Loaded = new List<string>();
            public List<string> Written = new List<string>();

            public string Id { get { return "memory"; } }

            public IEnumerable<string> GetItemHeaders(DateTime? lastSyncTime)
            {
                Asked.Add(lastSyncTime);
                return Items.ToList();
            }

            public void LoadItemContents(IEnumerable<string> items)
            {
                Loaded.AddRange(items);
            }

            public void WriteItems(IEnumerable<string> items)
            {
                Written.AddRange(items);
            }
        }

        [Fact]
        public void APassWritesEachSidesChangesIntoTheOtherWhenEnumerated()
        {
            MemorySource left = new MemorySource() { Items = { "a1", "a2" } };
            MemorySource right = new MemorySource() { Items = { "b1" } };
            SyncManager<string> manager = new SyncManager<string>() { Name = "test", Source1 = left, Source2 = right };
            DateTime firstTime = new DateTime(2026, 12, 1, 8, 0, 0);

            // Synchronize is lazy, so no source is asked anything until the result is enumerated.
            IEnumerable<string> pass = manager.Synchronize(firstTime);
            Assert.Empty(left.Asked);

            Assert.Equal(new[] { "a1", "a2", "b1" }, pass.ToList());
            // On the first pass each source is asked with null. It loads its own headers, receives
            // the other side's items, and the result lists left's items before right's.
            Assert.Equal(new DateTime?[] { null }, left.Asked);
            Assert.Equal(new DateTime?[] { null }, right.Asked);
            Assert.Equal(new[] { "a1", "a2" }, left.Loaded);
            Assert.Equal(new[] { "b1" }, right.Loaded);
            Assert.Equal(new[] { "b1" }, left.Written);
            Assert.Equal(new[] { "a1", "a2" }, right.Written);

            manager.Synchronize(firstTime.AddHours(1)).ToList();
            // The second pass asks both sources with the time that was passed to the previous
            // pass, not the time of the current one.
            Assert.Equal(firstTime, left.Asked[1]);
            Assert.Equal(firstTime, right.Asked[1]);
        }

        [Fact]
        public void AManagerWithOneSourceOnlyReadsIt()
        {
            MemorySource only = new MemorySource() { Items = { "a1" } };
            // With no second source, enumerating the pass loads and returns the first source's
            // items and writes nothing back.
            SyncManager<string> manager = new SyncManager<string>() { Source1 = only };

            Assert.Equal(new[] { "a1" }, manager.Synchronize(DateTime.Now).ToList());
            Assert.Equal(new[] { "a1" }, only.Loaded);
            Assert.Empty(only.Written);
        }

        [Fact]
        public void TestCalendarStartsAndExitsCleanly()
        {
            // The path is quoted because the output directory may contain spaces; UseShellExecute
            // false starts mono directly.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestCalendar.exe") + "\"");
            start.UseShellExecute = false;
            using (Process program = Process.Start(start))
            {
                // WaitForExit returns false if the program is still running after 60 seconds,
                // which fails the test instead of hanging it.
                Assert.True(program.WaitForExit(60000));
                Assert.Equal(0, program.ExitCode);
            }
        }
    }
}
