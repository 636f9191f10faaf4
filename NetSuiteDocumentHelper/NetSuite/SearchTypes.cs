using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NetSuiteDocumentHelper.NetSuite
{
    // Types that the generated files name; search sends only the date criteria of the file,
    // contact and calendar event searches.
    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class FileSearchBasic : SearchRecord
    {
        private SearchDateField modifiedField;

        public SearchDateField modified
        {
            get
            {
                return this.modifiedField;
            }
            set
            {
                this.modifiedField = value;
            }
        }
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class CustomerSearchBasic : SearchRecord
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class ContactSearchBasic : SearchRecord
    {
        private SearchDateField lastModifiedDateField;

        public SearchDateField lastModifiedDate
        {
            get
            {
                return this.lastModifiedDateField;
            }
            set
            {
                this.lastModifiedDateField = value;
            }
        }
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class CalendarEventSearchBasic : SearchRecord
    {
        private SearchDateField lastModifiedDateField;

        public SearchDateField lastModifiedDate
        {
            get
            {
                return this.lastModifiedDateField;
            }
            set
            {
                this.lastModifiedDateField = value;
            }
        }
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class MessageSearchBasic : SearchRecord
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class CampaignSearchBasic : SearchRecord
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class TransactionSearchBasic : SearchRecord
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class NoteSearchBasic : SearchRecord
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class TaskSearchBasic : SearchRecord
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class PartnerSearchBasic : SearchRecord
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class OpportunitySearchBasic : SearchRecord
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class VendorSearchBasic : SearchRecord
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class SupportCaseSearchBasic : SearchRecord
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class PhoneCallSearchBasic : SearchRecord
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class JobSearchBasic : SearchRecord
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class ItemSearchBasic : SearchRecord
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class EntitySearchBasic : SearchRecord
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class EmployeeSearchBasic : SearchRecord
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:relationships_2008_2.lists.webservices.netsuite.com")]
    public class ContactSearchRow
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:relationships_2008_2.lists.webservices.netsuite.com")]
    public class CustomerSearchRow
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:relationships_2008_2.lists.webservices.netsuite.com")]
    public class EntityGroupSearchRow
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:filecabinet_2008_2.documents.webservices.netsuite.com")]
    public class FileSearchRow
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:filecabinet_2008_2.documents.webservices.netsuite.com")]
    public class FolderSearchRow
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:relationships_2008_2.lists.webservices.netsuite.com")]
    public class JobSearchRow
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:relationships_2008_2.lists.webservices.netsuite.com")]
    public class PartnerSearchRow
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:relationships_2008_2.lists.webservices.netsuite.com")]
    public class VendorSearchRow
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class SearchMultiSelectField
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class SearchBooleanField
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class SearchStringField
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class SearchLongField
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class SearchDateField
    {
        private SearchDateFieldOperator operatorField;
        private DateTime searchValueField;

        [XmlAttribute]
        public SearchDateFieldOperator @operator
        {
            get
            {
                return this.operatorField;
            }
            set
            {
                this.operatorField = value;
            }
        }

        public DateTime searchValue
        {
            get
            {
                return this.searchValueField;
            }
            set
            {
                this.searchValueField = value;
            }
        }
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class InitializeRef
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class InitializeAuxRef
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class SearchStringCustomField : SearchCustomField
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class SearchMultiSelectCustomField : SearchCustomField
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class SearchLongCustomField : SearchCustomField
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class SearchDoubleCustomField : SearchCustomField
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class SearchDateCustomField : SearchCustomField
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class SearchBooleanCustomField : SearchCustomField
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:messages_2008_2.platform.webservices.netsuite.com")]
    public class AsyncResult
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, XmlType(Namespace="urn:types.core_2008_2.platform.webservices.netsuite.com")]
    public enum InitializeType
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, XmlType(Namespace="urn:types.core_2008_2.platform.webservices.netsuite.com")]
    public enum GetCustomizationType
    {
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, XmlType(Namespace="urn:types.core_2008_2.platform.webservices.netsuite.com")]
    public enum GetAllRecordType
    {
    }
}
