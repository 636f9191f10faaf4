using System;
using System.Xml.Serialization;
using System.Web.Services.Protocols;

namespace NetSuiteDocumentHelper.NetSuite {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.core_2008_2.platform.webservices.netsuite.com")]
    public enum AsyncStatusType {
        
        /// <remarks/>
        failed,
        
        /// <remarks/>
        finishedWithErrors,
        
        /// <remarks/>
        pending,
        
        /// <remarks/>
        processing,
        
        /// <remarks/>
        finished,
    }
}
