using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NetSuiteDocumentHelper.NetSuite
{
    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:relationships_2008_2.lists.webservices.netsuite.com")]
    public class CustomerSearch : SearchRecord
    {
        private CustomerSearchBasic basicField;
        private PhoneCallSearchBasic callJoinField;
        private CampaignSearchBasic campaignResponseJoinField;
        private SupportCaseSearchBasic caseJoinField;
        private ContactSearchBasic contactJoinField;
        private ContactSearchBasic contactPrimaryJoinField;
        private CalendarEventSearchBasic eventJoinField;
        private FileSearchBasic fileJoinField;
        private FileSearchBasic hostedPageJoinField;
        private CampaignSearchBasic leadSourceJoinField;
        private MessageSearchBasic messagesJoinField;
        private MessageSearchBasic messagesFromJoinField;
        private MessageSearchBasic messagesToJoinField;
        private OpportunitySearchBasic opportunityJoinField;
        private CustomerSearchBasic parentCustomerJoinField;
        private PartnerSearchBasic partnerJoinField;
        private EmployeeSearchBasic salesRepJoinField;
        private CustomerSearchBasic subCustomerJoinField;
        private TaskSearchBasic taskJoinField;
        private CustomerSearchBasic topLevelParentJoinField;
        private TransactionSearchBasic transactionJoinField;
        private NoteSearchBasic userNotesJoinField;
        private SiteCategorySearchBasic webSiteCategoryJoinField;
        private ItemSearchBasic webSiteItemJoinField;

        public CustomerSearchBasic basic
        {
            get
            {
                return this.basicField;
            }
            set
            {
                this.basicField = value;
            }
        }

        public PhoneCallSearchBasic callJoin
        {
            get
            {
                return this.callJoinField;
            }
            set
            {
                this.callJoinField = value;
            }
        }

        public CampaignSearchBasic campaignResponseJoin
        {
            get
            {
                return this.campaignResponseJoinField;
            }
            set
            {
                this.campaignResponseJoinField = value;
            }
        }

        public SupportCaseSearchBasic caseJoin
        {
            get
            {
                return this.caseJoinField;
            }
            set
            {
                this.caseJoinField = value;
            }
        }

        public ContactSearchBasic contactJoin
        {
            get
            {
                return this.contactJoinField;
            }
            set
            {
                this.contactJoinField = value;
            }
        }

        public ContactSearchBasic contactPrimaryJoin
        {
            get
            {
                return this.contactPrimaryJoinField;
            }
            set
            {
                this.contactPrimaryJoinField = value;
            }
        }

        public CalendarEventSearchBasic eventJoin
        {
            get
            {
                return this.eventJoinField;
            }
            set
            {
                this.eventJoinField = value;
            }
        }

        public FileSearchBasic fileJoin
        {
            get
            {
                return this.fileJoinField;
            }
            set
            {
                this.fileJoinField = value;
            }
        }

        public FileSearchBasic hostedPageJoin
        {
            get
            {
                return this.hostedPageJoinField;
            }
            set
            {
                this.hostedPageJoinField = value;
            }
        }

        public CampaignSearchBasic leadSourceJoin
        {
            get
            {
                return this.leadSourceJoinField;
            }
            set
            {
                this.leadSourceJoinField = value;
            }
        }

        public MessageSearchBasic messagesJoin
        {
            get
            {
                return this.messagesJoinField;
            }
            set
            {
                this.messagesJoinField = value;
            }
        }

        public MessageSearchBasic messagesFromJoin
        {
            get
            {
                return this.messagesFromJoinField;
            }
            set
            {
                this.messagesFromJoinField = value;
            }
        }

        public MessageSearchBasic messagesToJoin
        {
            get
            {
                return this.messagesToJoinField;
            }
            set
            {
                this.messagesToJoinField = value;
            }
        }

        public OpportunitySearchBasic opportunityJoin
        {
            get
            {
                return this.opportunityJoinField;
            }
            set
            {
                this.opportunityJoinField = value;
            }
        }

        public CustomerSearchBasic parentCustomerJoin
        {
            get
            {
                return this.parentCustomerJoinField;
            }
            set
            {
                this.parentCustomerJoinField = value;
            }
        }

        public PartnerSearchBasic partnerJoin
        {
            get
            {
                return this.partnerJoinField;
            }
            set
            {
                this.partnerJoinField = value;
            }
        }

        public EmployeeSearchBasic salesRepJoin
        {
            get
            {
                return this.salesRepJoinField;
            }
            set
            {
                this.salesRepJoinField = value;
            }
        }

        public CustomerSearchBasic subCustomerJoin
        {
            get
            {
                return this.subCustomerJoinField;
            }
            set
            {
                this.subCustomerJoinField = value;
            }
        }

        public TaskSearchBasic taskJoin
        {
            get
            {
                return this.taskJoinField;
            }
            set
            {
                this.taskJoinField = value;
            }
        }

        public CustomerSearchBasic topLevelParentJoin
        {
            get
            {
                return this.topLevelParentJoinField;
            }
            set
            {
                this.topLevelParentJoinField = value;
            }
        }

        public TransactionSearchBasic transactionJoin
        {
            get
            {
                return this.transactionJoinField;
            }
            set
            {
                this.transactionJoinField = value;
            }
        }

        public NoteSearchBasic userNotesJoin
        {
            get
            {
                return this.userNotesJoinField;
            }
            set
            {
                this.userNotesJoinField = value;
            }
        }

        public SiteCategorySearchBasic webSiteCategoryJoin
        {
            get
            {
                return this.webSiteCategoryJoinField;
            }
            set
            {
                this.webSiteCategoryJoinField = value;
            }
        }

        public ItemSearchBasic webSiteItemJoin
        {
            get
            {
                return this.webSiteItemJoinField;
            }
            set
            {
                this.webSiteItemJoinField = value;
            }
        }
    }
}
