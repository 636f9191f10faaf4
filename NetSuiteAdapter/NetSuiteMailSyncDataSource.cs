/*
 * Passes a last-update date string straight to the mail helper's logging routine, which is the
 * class's only operation besides its Id.
 */
using DataSynchronizer;
using NetSuiteMailHelper;
using GenericEntities;

namespace NetSuiteAdapter
{
    public class NetSuiteMailSyncDataSource
    {
        public string Id
        {
            get
            {
                return "Gmail Mail Sync Data Source";
            }
        }

       
        public void SyncItemContents(string LastUpdateDate)
        {
            MailHelper.MailLogging(LastUpdateDate);
        }
    }
}
