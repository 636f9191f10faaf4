using System;
using System.Xml.Serialization;
using System.Web.Services.Protocols;

namespace NetSuiteDocumentHelper.NetSuite {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.accounting_2008_2.lists.webservices.netsuite.com")]
    public enum AccountType {
        
        /// <remarks/>
        _accountsPayable,
        
        /// <remarks/>
        _accountsReceivable,
        
        /// <remarks/>
        _bank,
        
        /// <remarks/>
        _costOfGoodsSold,
        
        /// <remarks/>
        _creditCard,
        
        /// <remarks/>
        _deferredExpense,
        
        /// <remarks/>
        _deferredRevenue,
        
        /// <remarks/>
        _equity,
        
        /// <remarks/>
        _expense,
        
        /// <remarks/>
        _fixedAsset,
        
        /// <remarks/>
        _income,
        
        /// <remarks/>
        _longTermLiability,
        
        /// <remarks/>
        _nonPosting,
        
        /// <remarks/>
        _otherAsset,
        
        /// <remarks/>
        _otherCurrentAsset,
        
        /// <remarks/>
        _otherCurrentLiability,
        
        /// <remarks/>
        _otherExpense,
        
        /// <remarks/>
        _otherIncome,
    }
}
