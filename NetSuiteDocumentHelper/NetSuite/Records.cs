using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NetSuiteDocumentHelper.NetSuite
{
    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:filecabinet_2008_2.documents.webservices.netsuite.com")]
    public class File : Record
    {
        private string nameField;
        private string mediaTypeNameField;
        private RecordRef folderField;
        private byte[] contentField;
        private bool isInactiveField;
        private bool isOnlineField;
        private string internalIdField;

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public string mediaTypeName
        {
            get
            {
                return this.mediaTypeNameField;
            }
            set
            {
                this.mediaTypeNameField = value;
            }
        }

        public RecordRef folder
        {
            get
            {
                return this.folderField;
            }
            set
            {
                this.folderField = value;
            }
        }

        [XmlElement(DataType="base64Binary")]
        public byte[] content
        {
            get
            {
                return this.contentField;
            }
            set
            {
                this.contentField = value;
            }
        }

        public bool isInactive
        {
            get
            {
                return this.isInactiveField;
            }
            set
            {
                this.isInactiveField = value;
            }
        }

        public bool isOnline
        {
            get
            {
                return this.isOnlineField;
            }
            set
            {
                this.isOnlineField = value;
            }
        }

        [XmlAttribute]
        public string internalId
        {
            get
            {
                return this.internalIdField;
            }
            set
            {
                this.internalIdField = value;
            }
        }
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:relationships_2008_2.lists.webservices.netsuite.com")]
    public class Contact : Record
    {
        private string entityIdField;
        private string titleField;
        private string emailField;
        private string phoneField;
        private string defaultAddressField;
        private string internalIdField;
        private string externalIdField;

        public string entityId
        {
            get
            {
                return this.entityIdField;
            }
            set
            {
                this.entityIdField = value;
            }
        }

        public string title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        public string email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }

        public string phone
        {
            get
            {
                return this.phoneField;
            }
            set
            {
                this.phoneField = value;
            }
        }

        public string defaultAddress
        {
            get
            {
                return this.defaultAddressField;
            }
            set
            {
                this.defaultAddressField = value;
            }
        }

        [XmlAttribute]
        public string internalId
        {
            get
            {
                return this.internalIdField;
            }
            set
            {
                this.internalIdField = value;
            }
        }

        [XmlAttribute]
        public string externalId
        {
            get
            {
                return this.externalIdField;
            }
            set
            {
                this.externalIdField = value;
            }
        }
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:scheduling_2008_2.activities.webservices.netsuite.com")]
    public class CalendarEvent : Record
    {
        private string titleField;
        private System.DateTime startDateField;
        private bool startDateSpecifiedField;
        private System.DateTime endDateField;
        private bool endDateSpecifiedField;
        private bool timedEventField;
        private string locationField;
        private string messageField;
        private string internalIdField;

        public string title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        public System.DateTime startDate
        {
            get
            {
                return this.startDateField;
            }
            set
            {
                this.startDateField = value;
            }
        }

        [XmlIgnore]
        public bool startDateSpecified
        {
            get
            {
                return this.startDateSpecifiedField;
            }
            set
            {
                this.startDateSpecifiedField = value;
            }
        }

        public System.DateTime endDate
        {
            get
            {
                return this.endDateField;
            }
            set
            {
                this.endDateField = value;
            }
        }

        [XmlIgnore]
        public bool endDateSpecified
        {
            get
            {
                return this.endDateSpecifiedField;
            }
            set
            {
                this.endDateSpecifiedField = value;
            }
        }

        public bool timedEvent
        {
            get
            {
                return this.timedEventField;
            }
            set
            {
                this.timedEventField = value;
            }
        }

        public string location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }

        public string message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        [XmlAttribute]
        public string internalId
        {
            get
            {
                return this.internalIdField;
            }
            set
            {
                this.internalIdField = value;
            }
        }
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:relationships_2008_2.lists.webservices.netsuite.com")]
    public class ContactSearch : SearchRecord
    {
        private ContactSearchBasic basicField;

        public ContactSearchBasic basic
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
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:scheduling_2008_2.activities.webservices.netsuite.com")]
    public class CalendarEventSearch : SearchRecord
    {
        private CalendarEventSearchBasic basicField;

        public CalendarEventSearchBasic basic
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
    }
}
