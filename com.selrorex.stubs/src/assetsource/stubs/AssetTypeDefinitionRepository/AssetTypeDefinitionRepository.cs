/*
 * Declares the server side of the asset type definition SOAP service as an abstract ASP.NET web
 * service. A concrete subclass supplies the five operations, which create, update, remove and
 * fetch definitions keyed by library id and name. Each operation is document/literal with wrapped
 * parameters. Its SOAP action and namespaces match those on AssetTypeDefinitionRepositoryClient,
 * so the two must be changed together.
 */
using System.Web;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace com.selrorex.assetsource.stubs.AssetTypeDefinitionRepository
{
	[WebServiceBinding(Name="AssetTypeDefinitionRepositorySoap", Namespace="http://services.example/types")]
	public abstract class AssetTypeDefinitionRepository : WebService
	{

		[WebMethod]
		[SoapDocumentMethod("http://services.example/types/update", RequestNamespace="http://services.example/types", ResponseNamespace="http://services.example/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public abstract void update(AssetTypeDefinition assetTypeDefinition);

		/// <summary>
		/// With wrapped parameters the names libraryId and name become the child element names of
		/// the request wrapper, so renaming a parameter changes the wire contract.
		/// </summary>
		[SoapDocumentMethod("http://services.example/types/removeAssetTypeDefinition", RequestNamespace="http://services.example/types", ResponseNamespace="http://services.example/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethod]
		public abstract void removeAssetTypeDefinition(string libraryId, string name);

		[WebMethod]
		[SoapDocumentMethod("http://services.example/types/getAssetTypeDefinitions", RequestNamespace="http://services.example/types", ResponseNamespace="http://services.example/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public abstract AssetTypeDefinition[] getAssetTypeDefinitions(string libraryId);

		[SoapDocumentMethod("http://services.example/types/getAssetTypeDefinition", RequestNamespace="http://services.example/types", ResponseNamespace="http://services.example/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethod]
		public abstract AssetTypeDefinition getAssetTypeDefinition(string libraryId, string name);

		[WebMethod]
		[SoapDocumentMethod("http://services.example/types/create", RequestNamespace="http://services.example/types", ResponseNamespace="http://services.example/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public abstract void create(AssetTypeDefinition assetTypeDefinition);

		public AssetTypeDefinitionRepository()
		{
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
