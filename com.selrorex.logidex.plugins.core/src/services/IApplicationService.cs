/*
 * Central application service that hands out the shared managers and factories, the preferences
 * service and the operation executer. It also provides the connections file, temporary file and
 * folder creation, and password encoding and decoding.
 */
using com.ms.vjsharp.cor;
using java.io;
using com.selrorex.automation;
using com.selrorex.logidex.plugins.core.search;

namespace com.selrorex.logidex.plugins.core.services
{
	/// <summary>
	/// Inherits getId from IService.
	/// </summary>
	[JavaInterfaces("1;com/selrorex/logidex/plugins/core/services/IService;")]
	[JavaInterface]
	public interface IApplicationService : IService
	{
		DispatchingManager getDispatchingManager();
		ConnectionManager getConnectionManager();
		IAssetTreeNodeFactory getAssetTreeNodeFactory();
		IPreferencesService getPreferencesService();
		SearchManager getSearchManager();
		ICatalogFactory getCatalogFactory();
		IOperationExecuter getOperationExecuter();
		File getConnectionsFile();
		/// <summary>
		/// createTempFolder takes no name, while createTempFile takes the file name to use.
		/// </summary>
		File createTempFolder();
		File createTempFile(string fileName);
		string decodePassword(string String);
		string encodePassword(string String);
	}
}
