using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NetSuiteDocumentHelper.NetSuite
{
    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:common_2008_2.platform.webservices.netsuite.com")]
    public class SiteCategorySearchBasic : SearchRecord
    {
        private SearchDateField dateViewedField;
        private SearchStringField descriptionField;
        private SearchMultiSelectField externalIdField;
        private SearchMultiSelectField internalIdField;
        private SearchLongField internalIdNumberField;
        private SearchMultiSelectField nameField;

        public SearchDateField dateViewed
        {
            get
            {
                return this.dateViewedField;
            }
            set
            {
                this.dateViewedField = value;
            }
        }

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

        public SearchMultiSelectField name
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
    }
}
