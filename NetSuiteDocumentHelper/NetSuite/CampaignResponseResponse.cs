using System;
using System.Xml.Serialization;
using System.Web.Services.Protocols;

namespace NetSuiteDocumentHelper.NetSuite {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.marketing_2008_2.lists.webservices.netsuite.com")]
    public enum CampaignResponseResponse {
        
        /// <remarks/>
        _bounced,
        
        /// <remarks/>
        _clickedThru,
        
        /// <remarks/>
        _purchased,
        
        /// <remarks/>
        _received,
        
        /// <remarks/>
        _responded,
        
        /// <remarks/>
        _sent,
        
        /// <remarks/>
        _subscribed,
        
        /// <remarks/>
        _unsubscribed,
    }
}
