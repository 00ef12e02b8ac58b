// Second half of LogManager: reading the configuration file and installing its handlers.
namespace com.selrorex.common.logging
{
	public partial class LogManager
	{
		/// <summary>
		/// Loads the properties file named by the system property "java.util.logging.config.file"
		/// (none or a missing file gives empty properties), then creates one global handler for
		/// each class named in the "handlers" property (separated by commas or blanks).
		/// </summary>
		public virtual void  initialize()
		{
			properties = new java.util.Properties();
			System.String fileName = java.lang.System.getProperty("java.util.logging.config.file");
			if (fileName != null && System.IO.File.Exists(fileName))
			{
				java.io.FileInputStream config = new java.io.FileInputStream(fileName);
				try
				{
					initialize(config);
				}
				finally
				{
					config.close();
				}
			}
			System.String handlers = (System.String) properties.get("handlers");
			if (handlers == null)
				return ;
			foreach (System.String name in handlers.Split(new char[]{',', ' ', '\t'}, System.StringSplitOptions.RemoveEmptyEntries))
			{
				try
				{
					addGlobalHandler((Handler) java.lang.Class.forName(name).newInstance());
				}
				catch (System.Exception e)
				{
					System.Console.Out.WriteLine("Log handler \"" + name + "\" could not be created: " + e.Message);
				}
			}
		}
		
		public virtual java.util.Properties getProperties()
		{
			return properties;
		}
	}
}
