using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NetSuiteDocumentHelper.NetSuite
{
    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class FolderSearchBasic : SearchRecord
    {
        private SearchStringField descriptionField;
        private SearchMultiSelectField externalIdField;
        private SearchStringField folderNameField;
        private SearchMultiSelectField internalIdField;
        private SearchLongField internalIdNumberField;
        private SearchBooleanField isInactiveField;
        private SearchBooleanField isTopLevelField;
        private SearchDateField modifiedField;
        private SearchLongField numFilesField;
        private SearchMultiSelectField parentField;
        private SearchMultiSelectField predecessorField;
        private SearchBooleanField privateField;
        private SearchLongField sizeField;

        public SearchStringField description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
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

        public SearchStringField folderName
        {
            get
            {
                return this.folderNameField;
            }
            set
            {
                this.folderNameField = value;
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

        public SearchBooleanField isTopLevel
        {
            get
            {
                return this.isTopLevelField;
            }
            set
            {
                this.isTopLevelField = value;
            }
        }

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

        public SearchLongField numFiles
        {
            get
            {
                return this.numFilesField;
            }
            set
            {
                this.numFilesField = value;
            }
        }

        public SearchMultiSelectField parent
        {
            get
            {
                return this.parentField;
            }
            set
            {
                this.parentField = value;
            }
        }

        public SearchMultiSelectField predecessor
        {
            get
            {
                return this.predecessorField;
            }
            set
            {
                this.predecessorField = value;
            }
        }

        public SearchBooleanField @private
        {
            get
            {
                return this.privateField;
            }
            set
            {
                this.privateField = value;
            }
        }

        public SearchLongField size
        {
            get
            {
                return this.sizeField;
            }
            set
            {
                this.sizeField = value;
            }
        }
    }
}
