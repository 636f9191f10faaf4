using System;
using System.Xml.Serialization;
using System.Web.Services.Protocols;

namespace NetSuiteDocumentHelper.NetSuite {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.scheduling_2008_2.activities.webservices.netsuite.com")]
    public enum CalendarEventFrequency {
        
        /// <remarks/>
        _none,
        
        /// <remarks/>
        _day,
        
        /// <remarks/>
        _week,
        
        /// <remarks/>
        _month,
        
        /// <remarks/>
        _year,
    }
}
