using System;
using System.Collections.Generic;
using NetSuiteDocumentHelper.NetSuite;

namespace NetSuiteDocumentHelper
{
    public class DocumentHelper
    {
        /// <summary>
        /// Shared by every caller in the process; once set it is reused and never rebuilt, even if
        /// the login failed or the session later ends.
        /// </summary>
        private static NetSuiteService service;

        private static NetSuiteService Service
        {
            get
            {
                // Lazy login: the first access performs the SOAP login, later accesses return the
                // cached client.
                if (service != null)
                {
                    return service;
                }
                else
                {
                    NetSuiteService newService = new NetSuiteService();
                    // The cookie container keeps the session cookie from login so later calls run
                    // in that session; without it each call would be unauthenticated.
                    newService.CookieContainer = new System.Net.CookieContainer();
                    Passport passport = new Passport();
                    passport.account = "YOUR_ACCOUNT_ID";
                    passport.email = "integration.user@example.com";
                    RecordRef role = new RecordRef();
                    role.internalId = "3";
                    passport.role = role;
                    passport.password = "YOUR_PASSWORD";
                    // The login status is not checked, so a failed login still caches this client
                    // and later calls fail on the server side.
                    Status loginResponse = newService.login(passport).status;
                    service = newService;
                    return newService;
                }
            }
        }

        public static void CreateDocument(File document)
        {
            WriteResponse webResponse = Service.add(document);
        }

        /// <summary>
        /// The startDate argument is not used; the search has no criteria and returns the first
        /// page of all files.
        /// </summary>
        public static IEnumerable<File> GetAllDocuments(DateTime? startDate)
        {
            FileSearch fileSearch = new FileSearch();
            SearchResult searchResponse = Service.search(fileSearch);
            Record[] searchResult = searchResponse.recordList;
            List<File> documentList = new List<File>();
            // recordList can be null when nothing matches, so the result is then an empty list.
            if (searchResult != null && searchResult.Length > 0)
            {
                for (int i = 0; i < searchResult.Length; i++)
                {
                    File doc = (File)searchResult[i];
                    // Only files in folder 9 are kept, the same folder UploadDoument writes to.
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
            ReadResponse readResponse = Service.get(fileref);
            File file = (File)readResponse.record;
            return file.content;
        }

        /// <summary>
        /// Maps the server's media type name to an extension; any other type gives null.
        /// </summary>
        public static string GetDocumentExtension(File file)
        {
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
            return null;
        }

        /// <summary>
        /// The name is built as name + "." + extension, e.g. "report" and "pdf" give "report.pdf";
        /// a null extension gives "report.".
        /// </summary>
        public static void UploadDoument(string documentName, string extension, byte[] inputByte)
        {
            File newFile = new File();
            newFile.name = documentName + "." + extension;
            RecordRef folder = new RecordRef();
            folder.type = RecordType.folder;
            folder.internalId = "9";
            newFile.folder = folder;
            newFile.content = inputByte;
            newFile.isOnline = true;
            newFile.isInactive = false;
            WriteResponse webResponse = Service.add(newFile);
        }

        /// <summary>
        /// Deletes every file the unfiltered search returns, in any folder, not just folder 9.
        /// </summary>
        public static void ClearAll()
        {
            FileSearch fileSearch = new FileSearch();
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
                    // Uses the field, not the property, and relies on the Service call above
                    // having already logged in.
                    WriteResponse deleteResponse = service.delete(fileref);
                }
            }
        }
    }
}
