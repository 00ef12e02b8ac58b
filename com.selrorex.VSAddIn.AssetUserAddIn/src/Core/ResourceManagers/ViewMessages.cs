/*
 * Returns view message strings by key from the SatelliteDll.ViewMessages resources, loading the
 * SatelliteDll assembly once, on the first GetString call.
 */
using System.Resources;
using System.Reflection;
namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers
{
    public class ViewMessages
    {
		static ResourceManager rm = null;
        private ViewMessages()
        {
        }
        
        public static string GetString(string key)
        {
            if(rm==null)
            {
                Assembly SatelliteDLL  = Assembly.Load("SatelliteDll");
				rm = new ResourceManager( "SatelliteDll.ViewMessages", SatelliteDLL );
            }
            // An unknown key yields null.
            return rm.GetString(key);
         }
    }
}
