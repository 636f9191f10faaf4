/*
 * Manages calendar event records in NetSuite through a client that logs in lazily and is cached in
 * this class's own static field. Because the field is separate from those in the other helpers,
 * this class opens its own session. CreateEvent adds an event, GetAllEvents lists events from the
 * first search page, and ClearAll deletes every event the search returns. Each of these calls
 * DocumentHelper.CheckStatus, so a failure surfaces as an InvalidOperationException carrying the
 * server's first message. Unlike the file listing, events are not filtered after the search.
 */
using System;
using System.Collections.Generic;
using NetSuiteDocumentHelper.NetSuite;

namespace NetSuiteCalendarHelper
{
    public class CalendarHelper
    {
        private static NetSuiteService service;

        /// <summary>
        /// Lazily logs in and, once the login succeeds, keeps this client for all later calendar
        /// calls in the process.
        /// </summary>
        private static NetSuiteService Service
        {
            get
            {
                if (service != null)
                {
                    return service;
                }
                else
                {
                    NetSuiteService newService = new NetSuiteService();
                    // Without this cookie container the login session would not be carried to
                    // later calls on the client.
                    newService.CookieContainer = new System.Net.CookieContainer();
                    Passport passport = new Passport();
                    passport.account = "YOUR_ACCOUNT_ID";
                    passport.email = "integration.user@example.com";
                    RecordRef role = new RecordRef();
                    role.internalId = "3";
                    passport.role = role;
                    passport.password = "YOUR_PASSWORD";
                    // A failed login throws before the client is cached.
                    Status loginResponse = newService.login(passport).status;
                    // The status check is shared with DocumentHelper so that login failures throw
                    // the same exception type as data calls.
                    NetSuiteDocumentHelper.DocumentHelper.CheckStatus(loginResponse);
                    service = newService;
                    return newService;
                }
            }
        }

        public static void CreateEvent(CalendarEvent calendarEvent)
        {
            WriteResponse webResponse = Service.add(calendarEvent);
            NetSuiteDocumentHelper.DocumentHelper.CheckStatus(webResponse.status);
        }

        /// <summary>
        /// The events modified on or after startDate, or all events without it, from the first
        /// result page.
        /// </summary>
        public static IEnumerable<CalendarEvent> GetAllEvents(DateTime? startDate)
        {
            CalendarEventSearch calendarSearch = new CalendarEventSearch();
            if (startDate.HasValue)
            {
                // Events are filtered on lastModifiedDate, while the file search uses a field
                // named modified.
                calendarSearch.basic = new CalendarEventSearchBasic() { lastModifiedDate = new SearchDateField() { @operator = SearchDateFieldOperator.onOrAfter, searchValue = startDate.Value } };
            }
            SearchResult searchResponse = Service.search(calendarSearch);
            Record[] searchResult = searchResponse.recordList;
            List<CalendarEvent> calendarList = new List<CalendarEvent>();
            // A null or empty record list gives an empty list rather than null.
            if (searchResult != null && searchResult.Length > 0)
            {
                for (int i = 0; i < searchResult.Length; i++)
                {
                    // The cast assumes the search returns only CalendarEvent records, and each one
                    // is kept.
                    CalendarEvent calendar = (CalendarEvent)searchResult[i];
                    calendarList.Add(calendar);
                }
            }
            return calendarList;
        }

        public static void ClearAll()
        {
            CalendarEventSearch calendarSearch = new CalendarEventSearch();
            // The search has no criteria, so it matches every event on the first result page.
            SearchResult searchResponse = Service.search(calendarSearch);
            Record[] searchResult = searchResponse.recordList;
            if (searchResult != null && searchResult.Length > 0)
            {
                for (int i = 0; i < searchResult.Length; i++)
                {
                    CalendarEvent document = (CalendarEvent)searchResult[i];
                    RecordRef fileref = new RecordRef();
                    fileref.type = RecordType.calendarEvent;
                    fileref.typeSpecified = true;
                    fileref.internalId = document.internalId;
                    WriteResponse deleteResponse = service.delete(fileref);
                    // Each delete is checked before the next one, so the first failure stops the
                    // loop and leaves later events in place.
                    NetSuiteDocumentHelper.DocumentHelper.CheckStatus(deleteResponse.status);
                }
            }
        }
    }
}
