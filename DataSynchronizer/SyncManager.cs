using System;
using System.Collections.Generic;
using System.Linq;

namespace DataSynchronizer
{
    /// <summary>
    /// Moves the changed items of each source into the other one.
    /// </summary>
    public class SyncManager<T>
    {
        private DateTime? lastSyncTime;

        public string Name { get; set; }

        public ISyncDataSource<T> Source1 { get; set; }

        public ISyncDataSource<T> Source2 { get; set; }

        /// <summary>
        /// Runs one pass as the result is enumerated: reads both sources' changes since the
        /// previous pass, writes each side's items into the other, and keeps syncTime for the
        /// next pass. Gives the items read, Source1's then Source2's. Without Source2 it only
        /// reads Source1.
        /// </summary>
        public IEnumerable<T> Synchronize(DateTime syncTime)
        {
            List<T> items1 = ReadChanges(Source1);
            List<T> items2 = ReadChanges(Source2);
            if (Source2 != null)
            {
                Source2.WriteItems(items1);
                Source1.WriteItems(items2);
            }
            lastSyncTime = syncTime;
            foreach (T item in items1.Concat(items2))
            {
                yield return item;
            }
        }

        private List<T> ReadChanges(ISyncDataSource<T> source)
        {
            if (source == null)
            {
                return new List<T>();
            }
            List<T> items = source.GetItemHeaders(lastSyncTime).ToList();
            source.LoadItemContents(items);
            return items;
        }
    }
}
