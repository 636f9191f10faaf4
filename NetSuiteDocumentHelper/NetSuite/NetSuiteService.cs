using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace NetSuiteDocumentHelper.NetSuite
{
    /// <summary>
    /// The SOAP client of NetSuite's 2008_2 platform web service: document/literal operations
    /// whose requests and responses are in the messages namespace. The address comes from the
    /// setting NetSuiteHelpers_NetSuite_NetSuiteService.
    /// </summary>
    [GeneratedCode("wsdl", "2.0.50727.3038"), DebuggerStepThrough, DesignerCategory("code"), WebServiceBinding(Name="NetSuiteBinding", Namespace="urn:platform_2008_2.webservices.netsuite.com")]
    public class NetSuiteService : SoapHttpClientProtocol
    {
        private const string Messages = "urn:messages_2008_2.platform.webservices.netsuite.com";

        public NetSuiteService()
        {
            this.Url = global::NetSuiteDocumentHelper.Properties.Settings.Default.NetSuiteHelpers_NetSuite_NetSuiteService;
        }

        [SoapDocumentMethod("login", RequestNamespace=Messages, ResponseNamespace=Messages, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("sessionResponse")]
        public SessionResponse login(Passport passport)
        {
            object[] results = this.Invoke("login", new object[] { passport });
            return ((SessionResponse)(results[0]));
        }

        [SoapDocumentMethod("add", RequestNamespace=Messages, ResponseNamespace=Messages, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("writeResponse")]
        public WriteResponse add(Record record)
        {
            object[] results = this.Invoke("add", new object[] { record });
            return ((WriteResponse)(results[0]));
        }

        [SoapDocumentMethod("search", RequestNamespace=Messages, ResponseNamespace=Messages, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("searchResult", Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
        public SearchResult search(SearchRecord searchRecord)
        {
            object[] results = this.Invoke("search", new object[] { searchRecord });
            return ((SearchResult)(results[0]));
        }

        [SoapDocumentMethod("get", RequestNamespace=Messages, ResponseNamespace=Messages, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("readResponse")]
        public ReadResponse get(BaseRef baseRef)
        {
            object[] results = this.Invoke("get", new object[] { baseRef });
            return ((ReadResponse)(results[0]));
        }

        [SoapDocumentMethod("delete", RequestNamespace=Messages, ResponseNamespace=Messages, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("writeResponse")]
        public WriteResponse delete(BaseRef baseRef)
        {
            object[] results = this.Invoke("delete", new object[] { baseRef });
            return ((WriteResponse)(results[0]));
        }
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:messages_2008_2.platform.webservices.netsuite.com")]
    public class SessionResponse
    {
        private Status statusField;

        [XmlElement(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
        public Status status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
    }

    [GeneratedCode("System.Xml", "2.0.50727.3082"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="urn:messages_2008_2.platform.webservices.netsuite.com")]
    public class WriteResponse
    {
        private Status statusField;
        private BaseRef baseRefField;

        [XmlElement(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
        public Status status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        [XmlElement(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
        public BaseRef baseRef
        {
            get
            {
                return this.baseRefField;
            }
            set
            {
                this.baseRefField = value;
            }
        }
    }
}
