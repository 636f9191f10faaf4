using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NetSuiteDocumentHelper.NetSuite
{
    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:relationships_2008_2.lists.webservices.netsuite.com")]
    public class CustomerSearchAdvanced : SearchRecord
    {
        private CustomerSearch criteriaField;
        private CustomerSearchRow columnsField;
        private string savedSearchIdField;
        private string savedSearchScriptIdField;

        public CustomerSearch criteria
        {
            get
            {
                return this.criteriaField;
            }
            set
            {
                this.criteriaField = value;
            }
        }

        public CustomerSearchRow columns
        {
            get
            {
                return this.columnsField;
            }
            set
            {
                this.columnsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string savedSearchId
        {
            get
            {
                return this.savedSearchIdField;
            }
            set
            {
                this.savedSearchIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string savedSearchScriptId
        {
            get
            {
                return this.savedSearchScriptIdField;
            }
            set
            {
                this.savedSearchScriptIdField = value;
            }
        }
    }
}
