/*
 * Read-only view of one loaded manifest: its ID, its extensions by name and the path of the
 * manifest file.
 */
using System.Collections;

namespace com.selrorex.VSAddIn.ExtensibilitySupport
{
	public interface IAddInRegistry
	{
		string ID
		{
			get;
		}

		IExtension GetExtension(string extensionName);

		ICollection GetExtensions();

		string ManifestPath
		{
			get;
		}
	}
}
