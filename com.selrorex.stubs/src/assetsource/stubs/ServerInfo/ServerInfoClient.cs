/*
 * Calls the server information SOAP service through SoapHttpClientProtocol at a fixed default URL,
 * with a synchronous call and a Begin/End pair that reuses the synchronous method's SOAP
 * attributes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace com.selrorex.assetsource.stubs.ServerInfo
{

	[WebServiceBinding(Name="ServerInfoSoap", Namespace="http://services.example/types")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class ServerInfoClient : SoapHttpClientProtocol
	{

		public ServerInfoClient()
			
		{
			((WebClientProtocol)(this)).Url = "http://assetserver.example/library/Services/ServerInfo.asmx";
		}

		[SoapDocumentMethod("http://services.example/types/getServerSoapVersion", RequestNamespace="http://services.example/types", ResponseNamespace="http://services.example/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[return: XmlElement(IsNullable=true)]
		public virtual string getServerSoapVersion()
		{
			// The operation takes no arguments, so an empty array is sent. The version string may
			// come back null because the response element is nullable.
			object[] results = this.Invoke("getServerSoapVersion", new object[0]);
			return (string)results[0];
		}

		public virtual IAsyncResult BegingetServerSoapVersion(AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("getServerSoapVersion", new object[0], callback, asyncState);
		}

		/// <summary>
		/// Pass the IAsyncResult from BegingetServerSoapVersion; faults surface here.
		/// </summary>
		public virtual string EndgetServerSoapVersion(IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
			return (string)results[0];
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
