namespace com.selrorex.external.assetsource
{
	/// <summary>
	/// Static holder through which callers reach the shared ID generator.
	/// </summary>
	public class IDGeneratorClientAccess
	{
		public static readonly string	COPYRIGHT	= "Copyright 2002 Example Corp.  All rights reserved.";

		/// <summary>
		/// Public static and unset here; it stays null until some caller assigns it.
		/// </summary>
		public static IIDGenerator	cv_IIDGenerator;
		public static string	DEFAULT_ADAPTER_CLASS	= "com.selrorex.assetsource.IdGeneratorLocal";

		/// <summary>
		/// The shared ID generator, created on first use as named by IDGENERATOR_ADAPTER_CLASS_PROPERTY
		/// (default: the local generator).
		/// </summary>
		public static IIDGenerator getIDGenerator(java.util.Properties properties)
		{
			if (cv_IIDGenerator == null)
				cv_IIDGenerator = (IIDGenerator) com.selrorex.external.AdapterFactory.getAdapter(properties, AssetSourceConstants.IDGENERATOR_ADAPTER_CLASS_PROPERTY, DEFAULT_ADAPTER_CLASS);
			return cv_IIDGenerator;
		}

		/*
		 * Clone
		 */
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/*
		 * ToString
		 */
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
