/*
 * Supplies fixed preferences: only REFRESH_OPEN_ITEMS is answered with "true", any other key gets
 * an empty string, and writes are ignored, so nothing persists.
 */
using System;
using com.selrorex.logidex.plugins.core.services;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Services
{

	public class PreferencesService : AbstractPreferencesService
	{
		private FrameworkObj m_framework = null;

		public PreferencesService(FrameworkObj framework):base()
		{
			m_framework = framework;
		}

		public override string getStringValue(string key)
		{
			// A null key throws here.
			if(key.Equals(IPreferenceConstants.REFRESH_OPEN_ITEMS))
				return "true";
			return "";
		}

		public override void setStringValue(string key, string value)
		{
			return;
		}


	}
}
