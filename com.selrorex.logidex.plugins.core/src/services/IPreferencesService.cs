/*
 * Typed preference storage with string, int and boolean getters and setters, each keyed by a
 * string.
 */
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.services
{
	[JavaInterface]
	public interface IPreferencesService
	{
		/// <summary>
		/// Each getter pairs with the setter of the same type.
		/// </summary>
		string getStringValue(string key);
		void setStringValue(string key, string value);
		int getIntValue(string key);
		void setIntValue(string key, int value);
		bool getBooleanValue(string key);
		void setBooleanValue(string key, bool value);
	}
}
