using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NetSuiteDocumentHelper.NetSuite
{
    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:relationships_2008_2.lists.webservices.netsuite.com")]
    public class EntityGroupSearch : SearchRecord
    {
        private EntityGroupSearchBasic basicField;
        private EntitySearchBasic groupMemberJoinField;

        public EntityGroupSearchBasic basic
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

        public EntitySearchBasic groupMemberJoin
        {
            get
            {
                return this.groupMemberJoinField;
            }
            set
            {
                this.groupMemberJoinField = value;
            }
        }
    }
}
