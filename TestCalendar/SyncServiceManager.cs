/*
 * Configures a SyncManager of GenericEvent held in a field, where SyncService names it and sets a
 * Google events data source as Source1.
 */
using DataSynchronizer;
using GoogleAdapter;
using System.Security.Principal;
using System.Security.AccessControl;

namespace TestCalendar
{
    /// <summary>
    /// Setups the sync process.
    /// </summary>
    class SyncServiceManager
    {
        public void SyncService()
        {
            eventManager.Name = "..Event Synchronizer";
            
            eventManager.Source1 = new GoogleEventsSyncDataSource();
        }

        /// <summary>
        /// Created with the instance, so it already exists when SyncService sets its properties.
        /// </summary>
        SyncManager<GenericEntities.GenericEvent> eventManager = new SyncManager<GenericEntities.GenericEvent>();


    }
}
