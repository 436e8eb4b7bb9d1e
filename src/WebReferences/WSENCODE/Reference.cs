/*
 * A SOAP client for one web method: ChequearVersionEC sends a version string as a document-literal
 * wrapped request and returns the service's string answer.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace ZenleRa.WSENCODE
{
    /// <summary>
    /// Cliente del servicio web de versiones del portal.
    /// </summary>
    [WebServiceBinding(Name = "ServiceSoap", Namespace = "http://tempuri.org/")]
    public class Service : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://tempuri.org/ChequearVersionEC", RequestNamespace = "http://tempuri.org/",
            ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ChequearVersionEC(string version)
        {
            // Invoke builds the request from the SoapDocumentMethod attribute; results[0] holds
            // the return value, and a SOAP fault arrives as an exception.
            object[] results = this.Invoke("ChequearVersionEC", new object[] { version });
            return (string)results[0];
        }
    }
}
