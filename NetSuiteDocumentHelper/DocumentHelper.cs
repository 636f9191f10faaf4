/*
 * Wraps a NetSuite SOAP client for file records. Every public method goes through the Service
 * property, which logs in on first use and keeps the client in a static field. Each method then
 * sends one add, search, get or delete call and passes the returned status to CheckStatus, which
 * turns a failure into an InvalidOperationException. Uploads go into the folder with internal id
 * "9", and GetAllDocuments keeps only files from that same folder. So a file added by
 * UploadDoument can be found by listing and then read back through LoadDocumentConents. The
 * calendar and contact helpers also use CheckStatus, which is why it is internal.
 */
using System;
using System.Collections.Generic;
using NetSuiteDocumentHelper.NetSuite;

namespace NetSuiteDocumentHelper
{
    public class DocumentHelper
    {
        /// <summary>
        /// Shared by every caller in the process; once set after a successful login it is reused
        /// and never rebuilt, even if the session later ends.
        /// </summary>
        private static NetSuiteService service;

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
                    // The cookie container holds the session cookie set by login, so later calls
                    // on this client run in that logged-in session.
                    newService.CookieContainer = new System.Net.CookieContainer();
                    Passport passport = new Passport();
                    passport.account = "YOUR_ACCOUNT_ID";
                    passport.email = "integration.user@example.com";
                    RecordRef role = new RecordRef();
                    role.internalId = "3";
                    passport.role = role;
                    passport.password = "YOUR_PASSWORD";
                    // A failed login throws before this client is cached, so the next call logs in
                    // again.
                    Status loginResponse = newService.login(passport).status;
                    CheckStatus(loginResponse);
                    service = newService;
                    return newService;
                }
            }
        }

        public static void CreateDocument(File document)
        {
            // The caller's File record is sent as given, with no folder or name filled in here.
            WriteResponse webResponse = Service.add(document);
            CheckStatus(webResponse.status);
        }

        /// <summary>
        /// Throws the server's message when a status tells of a failure.
        /// </summary>
        internal static void CheckStatus(Status status)
        {
            if (!status.isSuccess)
            {
                // Only the first status detail's message goes into the exception, and any further
                // details are dropped.
                throw new InvalidOperationException(status.statusDetail[0].message);
            }
        }

        /// <summary>
        /// The files modified on or after startDate, or all files without it; the search returns
        /// the first page only.
        /// </summary>
        public static IEnumerable<File> GetAllDocuments(DateTime? startDate)
        {
            FileSearch fileSearch = new FileSearch();
            // With no startDate the search has no criteria at all, so it matches every file before
            // the folder filter below.
            if (startDate.HasValue)
            {
                fileSearch.basic = new FileSearchBasic() { modified = new SearchDateField() { @operator = SearchDateFieldOperator.onOrAfter, searchValue = startDate.Value } };
            }
            SearchResult searchResponse = Service.search(fileSearch);
            Record[] searchResult = searchResponse.recordList;
            List<File> documentList = new List<File>();
            // A null or empty record list gives an empty list, never null.
            if (searchResult != null && searchResult.Length > 0)
            {
                for (int i = 0; i < searchResult.Length; i++)
                {
                    // The cast assumes every record a FileSearch returns is a File.
                    File doc = (File)searchResult[i];
                    // Files outside folder "9" are left out even when they match the date, so the
                    // result can be shorter than the search page.
                    if (doc.folder.internalId == "9")
                    {
                        documentList.Add(doc);
                    }
                }
            }
            return documentList;
        }

        public static byte[] LoadDocumentConents(string internalid)
        {
            RecordRef fileref = new RecordRef();
            fileref.type = RecordType.file;
            fileref.typeSpecified = true;
            fileref.internalId = internalid;
            // The get call fetches one file by internal id, and an unknown id or other failure
            // throws through CheckStatus.
            ReadResponse readResponse = Service.get(fileref);
            CheckStatus(readResponse.status);
            File file = (File)readResponse.record;
            return file.content;
        }

        public static string GetDocumentExtension(File file)
        {
            // The media type name sent by the server is mapped to an extension, so "PDF File"
            // gives "pdf".
            switch (file.mediaTypeName)
            {
                case "Word File":
                    return "doc";
                case "PowerPoint File":
                    return "ppt";
                case "Excel File":
                    return "xls";
                case "PDF File":
                    return "pdf";
                case "Plain Text File":
                    return "txt";

            }
            // Any other name, including null, ends up here, so callers must handle a missing
            // extension.
            return null;
        }

        public static void UploadDoument(string documentName, string extension, byte[] inputByte)
        {
            File newFile = new File();
            // "report" and "pdf" give "report.pdf", while a null extension gives "report.".
            newFile.name = documentName + "." + extension;
            RecordRef folder = new RecordRef();
            folder.type = RecordType.folder;
            // This is the same folder id that GetAllDocuments filters on.
            folder.internalId = "9";
            newFile.folder = folder;
            newFile.content = inputByte;
            newFile.isOnline = true;
            newFile.isInactive = false;
            WriteResponse webResponse = Service.add(newFile);
            CheckStatus(webResponse.status);
        }

        public static void ClearAll()
        {
            FileSearch fileSearch = new FileSearch();
            // An empty search matches every file, not just folder "9", so this removes files that
            // GetAllDocuments would never list.
            SearchResult searchResponse = Service.search(fileSearch);
            Record[] searchResult = searchResponse.recordList;
            if (searchResult != null && searchResult.Length > 0)
            {
                for (int i = 0; i < searchResult.Length; i++)
                {
                    File doc = (File)searchResult[i];
                    RecordRef fileref = new RecordRef();
                    fileref.type = RecordType.file;
                    fileref.typeSpecified = true;
                    fileref.internalId = doc.internalId;
                    WriteResponse deleteResponse = service.delete(fileref);
                    // Deletes are checked one at a time, so the first failure throws and leaves
                    // the remaining files in place.
                    CheckStatus(deleteResponse.status);
                }
            }
        }
    }
}
