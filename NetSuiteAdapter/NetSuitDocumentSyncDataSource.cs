/*
 * Adapts NetSuite file records to generic documents. Headers come from the document helper,
 * filtered by last sync time. Contents are fetched per file by its internal id. Writes upload each
 * document by name, extension and contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DataSynchronizer;
using NetSuiteDocumentHelper;
using GenericEntities;

namespace NetSuiteAdapter
{
    public class NetSuitDocumentSyncDataSource : ISyncDataSource<GenericDocument>
    {
        public string Id
        {
            get
            {
                return "File System Sync Source";
            }
        }

        public IEnumerable<GenericDocument> GetItemHeaders(DateTime? lastSyncTime)
        {
            var files = DocumentHelper.GetAllDocuments(lastSyncTime);
            // The projection is lazy, so each enumeration builds new NetSuiteDocument objects, and
            // contents loaded into one enumeration's objects are not seen by another.
            return files.Select(doc => new NetSuiteDocument()
            {
                Name = doc.name,
                Extension = DocumentHelper.GetDocumentExtension(doc),
                Contents = doc.content,
                FileId = doc.internalId
            });
        }

        public void LoadItemContents(IEnumerable<GenericDocument> items)
        {
            foreach (GenericDocument doc in items)
            {
                NetSuiteDocument netSuiteDoc = doc as NetSuiteDocument;
                // Any item not built by GetItemHeaders, including null, throws, and the items
                // before it have already been loaded.
                if (netSuiteDoc == null)
                    throw new ArgumentException("Invalid Document");

                doc.Contents = DocumentHelper.LoadDocumentConents(netSuiteDoc.FileId.ToString());
            }
        }

        public void WriteItems(IEnumerable<GenericDocument> items)
        {
            foreach (GenericDocument item in items)
            {
                DocumentHelper.UploadDoument(item.Name, item.Extension, item.Contents);
            }
        }
    }
}
