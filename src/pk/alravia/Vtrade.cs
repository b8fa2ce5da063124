namespace Vtrade.pk.alravia
{
	// The web-service proxy OutstandingOrdersForm2 creates (its web reference "pk.alravia"): the service address and credentials; it calls no web method.
	[System.Web.Services.WebServiceBinding(Name = "VtradeSoap", Namespace = "http://tempuri.org/")]
	public class Vtrade : System.Web.Services.Protocols.SoapHttpClientProtocol
	{
	}
}
