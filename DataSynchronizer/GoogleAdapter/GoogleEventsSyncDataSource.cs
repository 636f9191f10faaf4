/*
 * Maps Google Calendar events to GenericEvent and back, using JSON over HTTP. GetItemHeaders sends
 * a GET to the configured events address and turns each entry of "items" into an event. WriteItems
 * sends one POST per item to insert a new event. Both go through Send, which adds the bearer
 * Authorization header and returns the response body as text. The shared static serializer parses
 * that text into nested dictionaries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using System.Xml;
using DataSynchronizer;
using GenericEntities;

namespace GoogleAdapter
{
    /// <summary>
    /// Reads and inserts events of the primary Google calendar through the Calendar API v3
    /// events resource. The address comes from the setting GoogleAdapter_GoogleCalendarEvents.
    /// </summary>
    public class GoogleEventsSyncDataSource : ISyncDataSource<GenericEvent>
    {
        private const string AccessToken = "YOUR_ACCESS_TOKEN";

        private static readonly JavaScriptSerializer serializer = new JavaScriptSerializer();

        public string Id
        {
            get
            {
                return "Google Events Sync Data Source";
            }
        }

        /// <summary>
        /// Lists the events updated since lastSyncTime, or all events when it is null.
        /// </summary>
        public IEnumerable<GenericEvent> GetItemHeaders(DateTime? lastSyncTime)
        {
            string url = DataSynchronizer.Properties.Settings.Default.GoogleAdapter_GoogleCalendarEvents;
            if (lastSyncTime.HasValue)
            {
                // In Utc mode, XmlConvert converts a Local or Unspecified value to UTC and writes
                // it with a trailing Z. Escaping then turns each ':' into %3A so the value fits in
                // the query string.
                url += "?updatedMin=" + Uri.EscapeDataString(XmlConvert.ToString(lastSyncTime.Value, XmlDateTimeSerializationMode.Utc));
            }
            Dictionary<string, object> list = serializer.Deserialize<Dictionary<string, object>>(Send("GET", url, null));
            List<GenericEvent> events = new List<GenericEvent>();
            object items;
            // A response without an "items" key gives an empty list instead of an error.
            if (list.TryGetValue("items", out items))
            {
                // The cast expects "items" to be a list whose entries are JSON objects.
                foreach (Dictionary<string, object> item in (ArrayList)items)
                {
                    events.Add(new GenericEvent()
                    {
                        Title = Field(item, "summary"),
                        Contents = Field(item, "description"),
                        Location = Field(item, "location"),
                        StartTime = ParseTime(item["start"]),
                        EndTime = ParseTime(item["end"])
                    });
                }
            }
            return events;
        }

        /// <summary>
        /// The list already carries every mapped field.
        /// </summary>
        public void LoadItemContents(IEnumerable<GenericEvent> items)
        {
        }

        /// <summary>
        /// Inserts each item as a new event.
        /// </summary>
        public void WriteItems(IEnumerable<GenericEvent> items)
        {
            string url = DataSynchronizer.Properties.Settings.Default.GoogleAdapter_GoogleCalendarEvents;
            foreach (GenericEvent item in items)
            {
                Dictionary<string, object> googleEvent = new Dictionary<string, object>();
                googleEvent["summary"] = item.Title;
                googleEvent["description"] = item.Contents;
                googleEvent["location"] = item.Location;
                googleEvent["start"] = FormatTime(item.StartTime);
                googleEvent["end"] = FormatTime(item.EndTime);
                // Each item is posted on its own. If one request throws, the loop stops, and the
                // items posted before it stay inserted.
                Send("POST", url, serializer.Serialize(googleEvent));
            }
        }

        private static string Field(Dictionary<string, object> item, string name)
        {
            object value;
            // A missing key and a non-string value both give null.
            return item.TryGetValue(name, out value) ? value as string : null;
        }

        /// <summary>
        /// A timed event has start.dateTime, an all-day event start.date.
        /// </summary>
        private static DateTime ParseTime(object time)
        {
            Dictionary<string, object> value = (Dictionary<string, object>)time;
            // If neither key is present, text is null and Parse throws. A dateTime with an offset
            // is shifted to local time: 09:00+02:00 becomes 08:00 on a machine at +01:00. A date
            // alone parses as midnight local.
            string text = Field(value, "dateTime") ?? Field(value, "date");
            return DateTimeOffset.Parse(text, CultureInfo.InvariantCulture).LocalDateTime;
        }

        private static Dictionary<string, object> FormatTime(DateTime time)
        {
            Dictionary<string, object> value = new Dictionary<string, object>();
            // For a Local or Unspecified time, the offset is the machine's; for a Utc time it is
            // zero. For example, 14:30 local at +01:00 is written as T14:30:00+01:00. Only
            // dateTime is written, so every inserted event is a timed event.
            value["dateTime"] = new DateTimeOffset(time).ToString("yyyy-MM-dd'T'HH:mm:sszzz", CultureInfo.InvariantCulture);
            return value;
        }

        /// <summary>
        /// An error status from the server surfaces as the WebException of the request.
        /// </summary>
        private static string Send(string method, string url, string body)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Headers[HttpRequestHeader.Authorization] = "Bearer " + AccessToken;
            // Only POST passes a body. A GET sends no content type and no request stream.
            if (body != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(body);
                request.ContentType = "application/json";
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            // Disposing the reader and the response closes the connection's stream after the UTF-8
            // text has been read.
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
