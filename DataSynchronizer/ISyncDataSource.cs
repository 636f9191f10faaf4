using System;
using System.Collections.Generic;

namespace DataSynchronizer
{
    /// <summary>
    /// One side of a synchronization: reads the items changed since a time and writes items in.
    /// </summary>
    public interface ISyncDataSource<T>
    {
        string Id { get; }

        /// <summary>
        /// The items changed since lastSyncTime; all items when it is null.
        /// </summary>
        IEnumerable<T> GetItemHeaders(DateTime? lastSyncTime);

        /// <summary>
        /// Fills in what the headers left out.
        /// </summary>
        void LoadItemContents(IEnumerable<T> items);

        void WriteItems(IEnumerable<T> items);
    }
}
