namespace com.selrorex.tools.mapping
{
	using System;

	using com.selrorex.common;
	using com.selrorex.common.logging;
	
	/// this factory class will create the singleton instance of a mapping engine and
	/// initialize it with views of the asset and IC
	
	public class MappingEngineFactory
	{
	  /// <summary>
	  /// Never assigned in this class.
	  /// </summary>
	  private static Logger logger = null;
		public static System.String COPYRIGHT = 
			"Copyright \u00a9 2002, Example Software, Inc.  All Rights Reserved.";

		/// <summary>
		/// A new engine over the two models, with the aliases, reference model name, properties and
		/// location given.
		/// </summary>
		public static MappingEngine createMappingEngine(com.selrorex.tools.uml.IUMLModel drmModel, com.selrorex.tools.uml.IUMLModel assetModel, java.util.Collection aliases, System.String drmName, java.util.Properties properties, System.String location)
		{
			MappingEngine engine = new MappingEngine(drmModel, assetModel, aliases, drmName, properties);
			engine.setLocation(location);
			return engine;
		}
	}
}
