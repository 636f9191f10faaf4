using System;
using System.Xml.Serialization;
using System.Web.Services.Protocols;

namespace NetSuiteDocumentHelper.NetSuite {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.scheduling_2008_2.activities.webservices.netsuite.com")]
    public enum CalendarEventDowim {
        
        /// <remarks/>
        _first,
        
        /// <remarks/>
        _second,
        
        /// <remarks/>
        _third,
        
        /// <remarks/>
        _fourth,
        
        /// <remarks/>
        _last,
    }
}
