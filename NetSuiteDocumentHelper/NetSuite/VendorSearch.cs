using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NetSuiteDocumentHelper.NetSuite
{
    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:relationships_2008_2.lists.webservices.netsuite.com")]
    public class VendorSearch : SearchRecord
    {
        private VendorSearchBasic basicField;
        private CampaignSearchBasic campaignResponseJoinField;
        private ContactSearchBasic contactJoinField;
        private ContactSearchBasic contactPrimaryJoinField;
        private FileSearchBasic fileJoinField;
        private MessageSearchBasic messagesJoinField;
        private MessageSearchBasic messagesFromJoinField;
        private MessageSearchBasic messagesToJoinField;
        private TransactionSearchBasic transactionJoinField;
        private NoteSearchBasic userNotesJoinField;

        public VendorSearchBasic basic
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
    }
}
