using System;
using System.Xml.Serialization;
using System.Web.Services.Protocols;

namespace NetSuiteDocumentHelper.NetSuite {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.marketing_2008_2.lists.webservices.netsuite.com")]
    public enum CampaignCampaignEventStatus {
        
        /// <remarks/>
        _completed,
        
        /// <remarks/>
        _execute,
        
        /// <remarks/>
        _inProgress,
        
        /// <remarks/>
        _notStarted,
    }
}
