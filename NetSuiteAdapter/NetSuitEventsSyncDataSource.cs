/*
 * Maps NetSuite calendar events to generic events and back. GetItemHeaders reads the events
 * changed since the last sync and copies their title, message, location and start and end dates.
 * WriteItems builds one calendar event per generic event and creates it through the calendar
 * helper. No content loading is needed.
 */
using System;
using System.Collections.Generic;
using DataSynchronizer;
using NetSuiteCalendarHelper;
using GenericEntities;

namespace NetSuiteAdapter
{
    public class NetSuitEventsSyncDataSource : ISyncDataSource<GenericEvent>
    {
        public string Id
        {
            get
            {
                return "NetSuite Events Sync Data Source";
            }
        }

        public IEnumerable<GenericEvent> GetItemHeaders(DateTime? lastSyncTime)
        {
            var netSuiteCalendarEvents = CalendarHelper.GetAllEvents(lastSyncTime);
            GenericEvent genericEvent;
            List<GenericEvent> genericCalendarEvents = new List<GenericEvent>();
            foreach (var netSuiteCalendarEvent in netSuiteCalendarEvents)
            {
                genericEvent = new GenericEvent();
                genericEvent.Title = netSuiteCalendarEvent.title;
                genericEvent.Title = netSuiteCalendarEvent.title;
                // The event's message becomes Contents, and WriteItems maps Contents back to
                // message.
                genericEvent.Contents = netSuiteCalendarEvent.message;
                genericEvent.Location = netSuiteCalendarEvent.location;
                genericEvent.StartTime = netSuiteCalendarEvent.startDate;
                genericEvent.EndTime = netSuiteCalendarEvent.endDate;

                genericCalendarEvents.Add(genericEvent);
            }
            return genericCalendarEvents;
        }

        public void LoadItemContents(IEnumerable<GenericEvent> items)
        {
        }

        public void WriteItems(IEnumerable<GenericEvent> items)
        {
            foreach (var item in items)
            {
                // The Specified flags follow the XmlSerializer convention: if they were false, the
                // value-type start and end dates would be left out when the record is serialized.
                NetSuiteDocumentHelper.NetSuite.CalendarEvent netSuiteCalendarEvent = new NetSuiteDocumentHelper.NetSuite.CalendarEvent()
                {
                    timedEvent = true,
                    title = item.Title,
                    message = item.Contents,
                    location = item.Location,
                    startDateSpecified = true,
                    startDate = item.StartTime,
                    endDateSpecified = true,
                    endDate = item.EndTime
                };
                // Each item is created separately, and an exception stops the loop after the
                // earlier items have already been sent.
                CalendarHelper.CreateEvent(netSuiteCalendarEvent);
            }
        }
    }
}
