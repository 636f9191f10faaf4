using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NetSuiteDocumentHelper.NetSuite
{
    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:filecabinet_2008_2.documents.webservices.netsuite.com")]
    public class FileSearchAdvanced : SearchRecord
    {
        private FileSearch criteriaField;
        private FileSearchRow columnsField;
        private string savedSearchIdField;
        private string savedSearchScriptIdField;

        public FileSearch criteria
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

        public FileSearchRow columns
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

        [XmlAttribute]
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
