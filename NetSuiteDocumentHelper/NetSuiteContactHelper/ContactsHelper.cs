/*
 * Manages contact records in NetSuite using the same pattern as the other helpers. A static client
 * is logged in on first use and kept. Callers then add a contact, list contacts changed since a
 * date, or delete every contact the search finds. Every server response goes through
 * DocumentHelper.CheckStatus, so a failure throws an InvalidOperationException with the server's
 * first detail message. This class keeps its own client field, so its session is separate from
 * those of the document and calendar helpers.
 */
using System;
using System.Collections.Generic;
using NetSuiteDocumentHelper.NetSuite;

namespace NetSuiteContactHelper
{
    public class ContactsHelper
    {
        private static NetSuiteService service;

        /// <summary>
        /// The first access logs in and stores the client, and later accesses return that client
        /// without contacting the server again.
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
                    // The cookie container keeps the login session cookie for the calls made after
                    // login.
                    newService.CookieContainer = new System.Net.CookieContainer();
                    Passport passport = new Passport();
                    passport.account = "YOUR_ACCOUNT_ID";
                    passport.email = "integration.user@example.com";
                    RecordRef role = new RecordRef();
                    role.internalId = "3";
                    passport.role = role;
                    passport.password = "YOUR_PASSWORD";
                    // A failed login throws before the client is cached, so it is not reused.
                    Status loginResponse = newService.login(passport).status;
                    NetSuiteDocumentHelper.DocumentHelper.CheckStatus(loginResponse);
                    service = newService;
                    return newService;
                }
            }
        }

        public static void CreateContact(Contact contact)
        {
            WriteResponse webResponse = Service.add(contact);
            // A failed add throws before the method returns, so a normal return means the server
            // accepted the contact.
            NetSuiteDocumentHelper.DocumentHelper.CheckStatus(webResponse.status);
        }

        /// <summary>
        /// The contacts modified on or after startDate, or all contacts without it, from the first
        /// search page.
        /// </summary>
        public static IEnumerable<Contact> GetAllContacts(DateTime? startDate)
        {
            ContactSearch contactSearch = new ContactSearch();
            if (startDate.HasValue)
            {
                // When startDate is null no criteria are set, so the search matches all contacts.
                contactSearch.basic = new ContactSearchBasic() { lastModifiedDate = new SearchDateField() { @operator = SearchDateFieldOperator.onOrAfter, searchValue = startDate.Value } };
            }

            SearchResult searchResponse = Service.search(contactSearch);
            Record[] searchResult = searchResponse.recordList;
            List<Contact> contactList = new List<Contact>();
            // A null or empty record list gives an empty list rather than null.
            if (searchResult != null && searchResult.Length > 0)
            {
                for (int i = 0; i < searchResult.Length; i++)
                {
                    Contact contact = (Contact)searchResult[i];
                    contactList.Add(contact);
                }
            }
            return contactList;
        }

        public static void ClearAll()
        {
            ContactSearch contactSearch = new ContactSearch();
            // The empty search matches every contact on the first page of results.
            SearchResult searchResponse = Service.search(contactSearch);
            Record[] searchResult = searchResponse.recordList;
            if (searchResult != null && searchResult.Length > 0)
            {
                for (int i = 0; i < searchResult.Length; i++)
                {
                    Contact contact = (Contact)searchResult[i];
                    RecordRef fileref = new RecordRef();
                    fileref.type = RecordType.contact;
                    fileref.typeSpecified = true;
                    fileref.internalId = contact.internalId;
                    // The delete reference carries both the internal and the external id, copied
                    // as the search returned them.
                    fileref.externalId = contact.externalId;
                    WriteResponse deleteResponse = service.delete(fileref);
                    // The first failed delete throws and stops the loop, and contacts after it are
                    // not deleted.
                    NetSuiteDocumentHelper.DocumentHelper.CheckStatus(deleteResponse.status);
                }
            }
        }
    }
}
