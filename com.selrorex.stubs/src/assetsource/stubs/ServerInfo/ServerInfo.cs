/*
 * Declares the server side of a one-operation SOAP service that reports the server's SOAP version
 * as a string. The return is marked nullable, so a null result is sent as a nil element. Its SOAP
 * action and namespaces match ServerInfoClient.
 */
using System.Web;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace com.selrorex.assetsource.stubs.ServerInfo
{
	[WebServiceBinding(Name="ServerInfoSoap", Namespace="http://services.example/types")]
	public abstract class ServerInfo : WebService
	{

		[SoapDocumentMethod("http://services.example/types/getServerSoapVersion", RequestNamespace="http://services.example/types", ResponseNamespace="http://services.example/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethod]
		[return: XmlElement(IsNullable=true)]
		public abstract string getServerSoapVersion();

		public ServerInfo()
		{
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
