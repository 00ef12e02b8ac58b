/*
 * Mutable holder for the five parts of a dim URL: server, database name, connection specifier,
 * workset ID and item ID. MerantDimensionsURLEncoder builds the text form from these fields, and
 * when parsing it fills a fresh instance. Constructors and setters store values with no
 * validation, so any field may be null.
 */
namespace com.selrorex.common.urlhandlers.dim
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/selrorex/common/urlhandlers/dim/IMerantDimensionsURL;")]
	public class MerantDimensionsURL : com.selrorex.common.urlhandlers.dim.IMerantDimensionsURL
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		private static System.String thisClassName;
		
		private System.String m_DBName;
		private System.String m_serverName;
		private System.String m_connectionSpecifier;
		private System.String m_workSetID;
		private System.String m_itemID;

        /// <summary>
        /// Leaves all five fields null; the decoder starts from this and sets only the parameters
        /// it finds.
        /// </summary>
        public MerantDimensionsURL()
        {
        }

        /// <summary>
        /// Takes the server first and the database name second; swapping the two still compiles but
        /// mixes up the fields.
        /// </summary>
        public MerantDimensionsURL(System.String serverName, System.String dbName, System.String connectionSpecifier, System.String workSetID, System.String itemID)
		{
			m_serverName = serverName;
			m_DBName = dbName;
			m_connectionSpecifier = connectionSpecifier;
			m_workSetID = workSetID;
			m_itemID = itemID;
		}
		
		/// <summary>
		/// Copies the five values from any IMerantDimensionsURL, so later setter calls on the
		/// source do not affect this copy.
		/// </summary>
		public MerantDimensionsURL(com.selrorex.common.urlhandlers.dim.IMerantDimensionsURL URL)
		{
			m_serverName = URL.getServer();
			m_DBName = URL.getDBName();
			m_connectionSpecifier = URL.getConnectionSpecifier();
			m_workSetID = URL.getWorkSetID();
			m_itemID = URL.getItemID();
		}
		
		public virtual System.String getDBName()
		{
			return m_DBName;
		}
		
		public virtual void  setDBName(System.String value)
		{
			m_DBName = value;
		}
		
		public virtual System.String getConnectionSpecifier()
		{
			return m_connectionSpecifier;
		}
		
		public virtual void  setConnectionSpecifier(System.String value)
		{
			m_connectionSpecifier = value;
		}
		
		public virtual System.String getServer()
		{
			return m_serverName;
		}
		
		public virtual void  setServer(System.String value)
		{
			m_serverName = value;
		}
		
		public virtual System.String getWorkSetID()
		{
			return m_workSetID;
		}
		
		public virtual void  setWorkSetID(System.String value)
		{
			m_workSetID = value;
		}
		
		public virtual System.String getItemID()
		{
			return m_itemID;
		}
		
		public virtual void  setItemID(System.String value)
		{
			m_itemID = value;
		}
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
