/*
 * Sets up an event sync manager with a Google events data source, then runs it on demand and hands
 * back the synchronized results.
 */
using DataSynchronizer;
using GenericEntities;
using GoogleAdapter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataSynchronizer
{
    public class SyncService
    {
        SyncManager<GenericEvent> eventManager = new SyncManager<GenericEvent>();
        public String LastUpdateDate;
        public SyncService()
        {
            eventManager.Name = "..Event Synchronizer";
            eventManager.Source1 = new GoogleEventsSyncDataSource();
        }

        public System.Collections.IList SynchronizeEvents()
        {
            // ToList gathers the results into a new list, which callers receive as a non-generic
            // IList.
            return eventManager.Synchronize(DateTime.Now).ToList();
        }
    }
}
