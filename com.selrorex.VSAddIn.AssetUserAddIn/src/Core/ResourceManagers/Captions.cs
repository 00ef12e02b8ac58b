/*
 * Returns caption strings by key from the SatelliteDll.Captions resources, loading the
 * SatelliteDll assembly once, on the first GetString call.
 */
using System.Resources;
using System.Reflection;
namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers
{
    public class Captions
    {
		static ResourceManager rm = null;
        private Captions()
        {
        }
        
        public static string GetString(string key)
        {
            if(rm==null)
            {
                Assembly SatelliteDLL  = Assembly.Load("SatelliteDll");
				rm = new ResourceManager( "SatelliteDll.Captions", SatelliteDLL );
            }
            // An unknown key yields null.
            return rm.GetString(key);
         }
    }
}
