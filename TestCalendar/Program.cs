/*
 * Entry point that creates a SyncServiceManager and calls SyncService once, ignoring the
 * arguments.
 */
using DataSynchronizer;

namespace TestCalendar
{
    class Program
    {
        static void Main(string[] args)
        {
            SyncServiceManager manager = new SyncServiceManager();
            manager.SyncService();
        }
    }
}
