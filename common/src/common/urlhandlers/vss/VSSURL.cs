namespace com.selrorex.common.urlhandlers.vss
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/selrorex/common/urlhandlers/vss/IVSSURL;")]
	public class VSSURL : com.selrorex.common.urlhandlers.vss.IVSSURL
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		private static System.String thisClassName;
		
		/// <summary>
		/// Holds the VSS database path and is encoded without escaping by VSSURLEncoder.
		/// </summary>
		private System.String m_VSSDatabsePath;
		/// <summary>
		/// Travels as the "output" parameter in the encoded URL.
		/// </summary>
		private System.String m_targetPath;
		private System.String m_label;
		/// <summary>
		/// Expected to hold one of the CONTAINMENT_ constants, though the setter accepts any
		/// string.
		/// </summary>
		private System.String m_containment;
		
		/// <summary>
		/// The values of these constants are assigned outside the shown code; here they are null
		/// until then.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String CONTAINMENT_SOLUTION;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String CONTAINMENT_PROJECT;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String CONTAINMENT_PROJECT_ITEM;
		
        public VSSURL()
		{
		}
		
		/// <summary> Constructor
		/// 
		/// </summary>
		/// <param name="URL">The VSSLabelURL to copy the field values from.
		/// </param>
		public VSSURL(com.selrorex.common.urlhandlers.vss.IVSSURL URL)
		{
			// Copies field by field through the interface, so any IVSSURL implementation can be
			// the source.
			m_VSSDatabsePath = URL.getVSSDatabsePath();
			m_targetPath = URL.getTargetPath();
			m_label = URL.getLabel();
			m_containment = URL.getContainment();
		}
		
		/// <summary> Gets the value of the VSS URL.VSSDatabasePath property
		/// 
		/// </summary>
		/// <returns> <code>System.String</code> representing the VSS URL.VSSDatabasePath
		/// </returns>
		public virtual System.String getVSSDatabsePath()
		{
			return m_VSSDatabsePath;
		}
		
		/// <summary> Sets the value of the VSS URL.VSSDatabasePath property
		/// 
		/// </summary>
		/// <param name="value">Value to be set to the VSS URL.VSSDatabasePath
		/// 
		/// </param>
		public virtual void  setVSSDatabsePath(System.String value)
		{
			m_VSSDatabsePath = value;
		}
		
		/// <summary> Gets the value of the VSS URL.TargetPath property
		/// 
		/// </summary>
		/// <returns> <code>System.String</code> representing the VSS URL.TargetPath
		/// </returns>
		public virtual System.String getTargetPath()
		{
			return m_targetPath;
		}
		
		/// <summary> Sets the value of the VSS URL.TargetPath property
		/// 
		/// </summary>
		/// <param name="value">Value to be set to the VSS URL.TargetPath
		/// 
		/// </param>
		public virtual void  setTargetPath(System.String value)
		{
			m_targetPath = value;
		}
		
		/// <summary> Gets the value of the VSS URL.label property
		/// 
		/// </summary>
		/// <returns> <code>System.String</code> representing the VSS URL.Label
		/// </returns>
		public virtual System.String getLabel()
		{
			return m_label;
		}
		
		/// <summary> Sets the value of the VSS URL.label property
		/// 
		/// </summary>
		/// <param name="value">Value to be set to the VSS URL.label
		/// 
		/// </param>
		public virtual void  setLabel(System.String value)
		{
			m_label = value;
		}
		
		/// <summary> Gets the value of the VSS URL.containment property
		/// 
		/// </summary>
		/// <returns> <code>System.String</code> representing the VSS URL.containment
		/// </returns>
		public virtual System.String getContainment()
		{
			return m_containment;
		}
		
		/// <summary> Sets the value of the VSS URL.containment property
		/// 
		/// </summary>
		/// <param name="value">Value to be set to the VSS URL.containment
		/// 
		/// </param>
		public virtual void  setContainment(System.String value)
		{
			m_containment = value;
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
