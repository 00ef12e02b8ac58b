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
	}
}
