using System;
using System.Xml.Serialization;
using System.Web.Services.Protocols;

namespace NetSuiteDocumentHelper.NetSuite {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.common_2008_2.platform.webservices.netsuite.com")]
    public enum AvsMatchCode {
        
        /// <remarks/>
        _n,
        
        /// <remarks/>
        _x,
        
        /// <remarks/>
        _y,
    }
}
