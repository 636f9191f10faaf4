using System;
using System.Xml.Serialization;
using System.Web.Services.Protocols;

namespace NetSuiteDocumentHelper.NetSuite {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.scheduling_2008_2.activities.webservices.netsuite.com")]
    public enum CalendarEventReminderMinutes {
        
        /// <remarks/>
        _0minutes,
        
        /// <remarks/>
        _10minutes,
        
        /// <remarks/>
        _12hours,
        
        /// <remarks/>
        _15minutes,
        
        /// <remarks/>
        _1day,
        
        /// <remarks/>
        _1hour,
        
        /// <remarks/>
        _1week,
        
        /// <remarks/>
        _2days,
        
        /// <remarks/>
        _2hours,
        
        /// <remarks/>
        _30minutes,
        
        /// <remarks/>
        _3days,
        
        /// <remarks/>
        _3hours,
        
        /// <remarks/>
        _4hours,
        
        /// <remarks/>
        _5hours,
        
        /// <remarks/>
        _5minutes,
        
        /// <remarks/>
        _8hours,
    }
}
