using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NetSuiteDocumentHelper.NetSuite
{
    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class EntityGroupSearchBasic : SearchRecord
    {
        private SearchStringField emailField;
        private SearchMultiSelectField externalIdField;
        private SearchStringField groupNameField;
        private SearchMultiSelectField groupOwnerField;
        private SearchMultiSelectField groupTypeField;
        private SearchMultiSelectField internalIdField;
        private SearchLongField internalIdNumberField;
        private SearchBooleanField isDynamicField;
        private SearchBooleanField isInactiveField;
        private SearchBooleanField isPrivateField;
        private SearchDateField lastModifiedDateField;
        private SearchCustomField[] customFieldListField;

        public SearchStringField email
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

        public SearchMultiSelectField externalId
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

        public SearchStringField groupName
        {
            get
            {
                return this.groupNameField;
            }
            set
            {
                this.groupNameField = value;
            }
        }

        public SearchMultiSelectField groupOwner
        {
            get
            {
                return this.groupOwnerField;
            }
            set
            {
                this.groupOwnerField = value;
            }
        }

        public SearchMultiSelectField groupType
        {
            get
            {
                return this.groupTypeField;
            }
            set
            {
                this.groupTypeField = value;
            }
        }

        public SearchMultiSelectField internalId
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

        public SearchLongField internalIdNumber
        {
            get
            {
                return this.internalIdNumberField;
            }
            set
            {
                this.internalIdNumberField = value;
            }
        }

        public SearchBooleanField isDynamic
        {
            get
            {
                return this.isDynamicField;
            }
            set
            {
                this.isDynamicField = value;
            }
        }

        public SearchBooleanField isInactive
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

        public SearchBooleanField isPrivate
        {
            get
            {
                return this.isPrivateField;
            }
            set
            {
                this.isPrivateField = value;
            }
        }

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

        [XmlArrayItem("customField", Namespace="urn:core_2008_2.platform.webservices.netsuite.com", IsNullable=false)]
        public SearchCustomField[] customFieldList
        {
            get
            {
                return this.customFieldListField;
            }
            set
            {
                this.customFieldListField = value;
            }
        }
    }
}
