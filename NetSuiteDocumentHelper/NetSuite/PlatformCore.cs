using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NetSuiteDocumentHelper.NetSuite
{
    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class Passport
    {
        private string emailField;
        private string passwordField;
        private string accountField;
        private RecordRef roleField;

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

        public string password
        {
            get
            {
                return this.passwordField;
            }
            set
            {
                this.passwordField = value;
            }
        }

        public string account
        {
            get
            {
                return this.accountField;
            }
            set
            {
                this.accountField = value;
            }
        }

        public RecordRef role
        {
            get
            {
                return this.roleField;
            }
            set
            {
                this.roleField = value;
            }
        }
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class Status
    {
        private bool isSuccessField;
        private StatusDetail[] statusDetailField;

        [XmlAttribute]
        public bool isSuccess
        {
            get
            {
                return this.isSuccessField;
            }
            set
            {
                this.isSuccessField = value;
            }
        }

        [XmlElement("statusDetail")]
        public StatusDetail[] statusDetail
        {
            get
            {
                return this.statusDetailField;
            }
            set
            {
                this.statusDetailField = value;
            }
        }
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class StatusDetail
    {
        private string messageField;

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
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlInclude(typeof(RecordRef)), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public abstract class BaseRef
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class RecordRef : BaseRef
    {
        private string internalIdField;
        private string externalIdField;
        private RecordType typeField;
        private bool typeFieldSpecified;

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

        [XmlAttribute]
        public RecordType type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [XmlIgnore]
        public bool typeSpecified
        {
            get
            {
                return this.typeFieldSpecified;
            }
            set
            {
                this.typeFieldSpecified = value;
            }
        }
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlInclude(typeof(File)), XmlInclude(typeof(Contact)), XmlInclude(typeof(CalendarEvent)), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public abstract class Record
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlInclude(typeof(FileSearch)), XmlInclude(typeof(ContactSearch)), XmlInclude(typeof(CalendarEventSearch)), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public abstract class SearchRecord
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class SearchResult
    {
        private Status statusField;
        private int totalRecordsField;
        private bool totalRecordsFieldSpecified;
        private Record[] recordListField;

        public Status status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        public int totalRecords
        {
            get
            {
                return this.totalRecordsField;
            }
            set
            {
                this.totalRecordsField = value;
            }
        }

        [XmlIgnore]
        public bool totalRecordsSpecified
        {
            get
            {
                return this.totalRecordsFieldSpecified;
            }
            set
            {
                this.totalRecordsFieldSpecified = value;
            }
        }

        [XmlArrayItem("record", IsNullable=false)]
        public Record[] recordList
        {
            get
            {
                return this.recordListField;
            }
            set
            {
                this.recordListField = value;
            }
        }
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, XmlType(Namespace="urn:types.core_2008_2.platform.webservices.netsuite.com")]
    public enum RecordType
    {
        calendarEvent,
        contact,
        file,
        folder,
    }
}
