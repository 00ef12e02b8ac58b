/*
 * Calls the asset type definition SOAP service from the client side through
 * SoapHttpClientProtocol, starting from a fixed default URL. Each operation has a synchronous
 * method that calls Invoke and a Begin/End pair that calls BeginInvoke and EndInvoke. The pairs
 * carry no SOAP attributes of their own and reuse those on the synchronous method of the same
 * operation name. Results come back as an object array whose first element is the operation's
 * return value, cast to its declared type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace com.selrorex.assetsource.stubs.AssetTypeDefinitionRepository
{
	[WebServiceBinding(Name="AssetTypeDefinitionRepositorySoap", Namespace="http://services.example/types")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class AssetTypeDefinitionRepositoryClient : SoapHttpClientProtocol
	{

		/// <summary>
		/// Callers can assign Url after construction to reach another server.
		/// </summary>
		public AssetTypeDefinitionRepositoryClient()
			
		{
			((WebClientProtocol)(this)).Url = "http://assetserver.example/library/Services/AssetTypeDefinitionRepository.asmx";
		}

		[SoapDocumentMethod("http://services.example/types/update", RequestNamespace="http://services.example/types", ResponseNamespace="http://services.example/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public virtual void update(AssetTypeDefinition assetTypeDefinition)
		{
			// The string passed to Invoke must equal this method's name, because the framework
			// finds the SoapDocumentMethod attribute by it; renaming one without the other breaks
			// the call.
			this.Invoke("update", new object[] {
				assetTypeDefinition
			});
		}

		/// <summary>
		/// Returns at once. The callback runs when the response arrives, and Endupdate must then be
		/// called with the returned IAsyncResult.
		/// </summary>
		public virtual IAsyncResult Beginupdate(AssetTypeDefinition assetTypeDefinition, AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("update", new object[] {
				assetTypeDefinition
			}, callback, asyncState);
		}

		public virtual void Endupdate(IAsyncResult asyncResult)
		{
			// Blocks until the call completes and raises any SOAP fault. The result array is empty
			// for a void operation and is ignored.
			object[] results = this.EndInvoke(asyncResult);
		}

		[SoapDocumentMethod("http://services.example/types/removeAssetTypeDefinition", RequestNamespace="http://services.example/types", ResponseNamespace="http://services.example/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public virtual void removeAssetTypeDefinition(string libraryId, string name)
		{
			// Arguments are sent in array order, which must match the parameter order of this
			// method.
			this.Invoke("removeAssetTypeDefinition", new object[] {
				libraryId,
				name
			});
		}

		public virtual IAsyncResult BeginremoveAssetTypeDefinition(string libraryId, string name, AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("removeAssetTypeDefinition", new object[] {
				libraryId,
				name
			}, callback, asyncState);
		}

		public virtual void EndremoveAssetTypeDefinition(IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
		}

		[SoapDocumentMethod("http://services.example/types/getAssetTypeDefinitions", RequestNamespace="http://services.example/types", ResponseNamespace="http://services.example/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public virtual AssetTypeDefinition[] getAssetTypeDefinitions(string libraryId)
		{
			object[] results = this.Invoke("getAssetTypeDefinitions", new object[] {
				libraryId
			});
			return (AssetTypeDefinition[])results[0];
		}

		public virtual IAsyncResult BegingetAssetTypeDefinitions(string libraryId, AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("getAssetTypeDefinitions", new object[] {
				libraryId
			}, callback, asyncState);
		}

		public virtual AssetTypeDefinition[] EndgetAssetTypeDefinitions(IAsyncResult asyncResult)
		{
			// Must receive the IAsyncResult from BegingetAssetTypeDefinitions. The value is taken
			// from results[0], as in the synchronous call.
			object[] results = this.EndInvoke(asyncResult);
			return (AssetTypeDefinition[])results[0];
		}

		[SoapDocumentMethod("http://services.example/types/getAssetTypeDefinition", RequestNamespace="http://services.example/types", ResponseNamespace="http://services.example/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public virtual AssetTypeDefinition getAssetTypeDefinition(string libraryId, string name)
		{
			object[] results = this.Invoke("getAssetTypeDefinition", new object[] {
				libraryId,
				name
			});
			return (AssetTypeDefinition)results[0];
		}

		public virtual IAsyncResult BegingetAssetTypeDefinition(string libraryId, string name, AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("getAssetTypeDefinition", new object[] {
				libraryId,
				name
			}, callback, asyncState);
		}

		public virtual AssetTypeDefinition EndgetAssetTypeDefinition(IAsyncResult asyncResult)
		{
			// A fault or transport error is thrown here rather than from the Begin call.
			object[] results = this.EndInvoke(asyncResult);
			return (AssetTypeDefinition)results[0];
		}

		[SoapDocumentMethod("http://services.example/types/create", RequestNamespace="http://services.example/types", ResponseNamespace="http://services.example/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public virtual void create(AssetTypeDefinition assetTypeDefinition)
		{
			this.Invoke("create", new object[] {
				assetTypeDefinition
			});
		}

		public virtual IAsyncResult Begincreate(AssetTypeDefinition assetTypeDefinition, AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("create", new object[] {
				assetTypeDefinition
			}, callback, asyncState);
		}

		public virtual void Endcreate(IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
