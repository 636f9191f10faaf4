using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NetSuiteDocumentHelper.NetSuite
{
    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:relationships_2008_2.lists.webservices.netsuite.com")]
    public class JobSearch : SearchRecord
    {
        private JobSearchBasic basicField;
        private ContactSearchBasic contactPrimaryJoinField;
        private CustomerSearchBasic customerJoinField;
        private TaskSearchBasic taskJoinField;

        public JobSearchBasic basic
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

        public CustomerSearchBasic customerJoin
        {
            get
            {
                return this.customerJoinField;
            }
            set
            {
                this.customerJoinField = value;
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
    }
}
