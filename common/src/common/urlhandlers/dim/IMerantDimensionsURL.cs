/*
 * Declares get/set pairs for five strings of a URL: Server, DBName, ConnectionSpecifier, WorkSetID
 * and ItemID. Each pair shares one name, so both halves must change together.
 */
using System;
using com.ms.vjsharp.cor;
namespace com.selrorex.common.urlhandlers.dim
{
	/// <summary>
	/// Interface IMerantDimensionsURL. </summary>
	[JavaInterface]
	public interface IMerantDimensionsURL
	{
		
		System.String getServer();
		void  setServer(System.String value);
		System.String getDBName();
		void  setDBName(System.String value);
		System.String getConnectionSpecifier();
		void  setConnectionSpecifier(System.String value);
		System.String getWorkSetID();
		void  setWorkSetID(System.String value);
		System.String getItemID();
		void  setItemID(System.String value);
	}
}
