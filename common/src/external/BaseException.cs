using System;
using com.ms.vjsharp.cor;
namespace com.selrorex.external
{
	/// <summary>
	/// Class BaseException. </summary>
	public class BaseException: java.lang.Exception
	{
		[JavaFlags(25)]
		public static System.String COPYRIGHT = "Copyright \x00a9 SelroRex, Inc. 2000, 2001";
		/// <summary>
		/// iv_message. </summary>
		[JavaFlags(4)]
		public System.String iv_message;

		/// <summary>
		/// getMessage returns iv_message rather than the base-class message, so the no-argument
		/// constructors give null.
		/// </summary>
		private static com.selrorex.common.logging.Logger logger;

		/// <summary>
		/// Constructor. </summary>
		public BaseException()
		{
			BaseException this_Renamed = this;
			this_Renamed.InitializeFields();
		}

		/// <summary>
		/// Constructor. </summary>
		/// <param name="s"> </param>
		public BaseException(System.String s):base(s)
		{
			// InitializeFields sets iv_message to null, so it has to run before s is stored.
			BaseException this_Renamed = this;
			this_Renamed.InitializeFields();
			iv_message = s;
		}

		/// <summary>
		/// Getter method for the attribute message. </summary>
		/// <returns> message attribute. </returns>
		public override System.String getMessage()
		{
			return iv_message;
		}

		[JavaFlags(32770)]
		private void InitializeFields()
		{
			iv_message = null;
		}
	}

	/// <summary>
	/// Class DuplicateException. </summary>
	public class DuplicateException: BaseException
	{
		[JavaFlags(25)]
		public static System.String COPYRIGHT = "Copyright \x00a9 SelroRex, Inc. 2000";
		/// <summary>
		/// Constructor. </summary>
		public DuplicateException()
		{
		}

		/// <summary>
		/// Constructor. </summary>
		/// <param name="s"> </param>
		public DuplicateException(System.String s):base(s)
		{
		}
	}

	/// <summary>
	/// Class ExternalInterfaceConstants. </summary>
	public class ExternalInterfaceConstants
	{
		/// <summary>
		/// SOAPVERSION. </summary>
		public static System.String SOAPVERSION = "1.0.0";
	}

	/// <summary>
	/// Class IncompatableVersionException. </summary>
	public class IncompatableVersionException: BaseException
	{
		[JavaFlags(25)]
		public static System.String COPYRIGHT = "Copyright \x00a9 SelroRex, Inc. 2000";
		/// <summary>
		/// Constructor. </summary>
		public IncompatableVersionException()
		{
		}

		/// <summary>
		/// Constructor. </summary>
		/// <param name="s"> </param>
		public IncompatableVersionException(System.String s):base(s)
		{
		}
	}

	/// <summary>
	/// Class InvalidCredentialsException. </summary>
	public class InvalidCredentialsException: BaseException
	{
		[JavaFlags(25)]
		public static System.String COPYRIGHT = "Copyright \x00a9 SelroRex, Inc. 2000";
		/// <summary>
		/// Constructor. </summary>
		public InvalidCredentialsException()
		{
		}

		/// <summary>
		/// Constructor. </summary>
		/// <param name="s"> </param>
		public InvalidCredentialsException(System.String s):base(s)
		{
		}
	}

	/// <summary>
	/// Class NotFoundException. </summary>
	public class NotFoundException: BaseException
	{
		[JavaFlags(25)]
		public static System.String COPYRIGHT = "Copyright \x00a9 SelroRex, Inc. 2000";
		/// <summary>
		/// Constructor. </summary>
		public NotFoundException()
		{
		}

		/// <summary>
		/// Constructor. </summary>
		/// <param name="s"> </param>
		public NotFoundException(System.String s):base(s)
		{
		}
	}

	/// <summary>
	/// Class ServerInfoClientAccess. </summary>
	public class ServerInfoClientAccess
	{
		[JavaFlags(25)]
		public static System.String COPYRIGHT = "Copyright \x00a9 SelroRex, Inc. 2001";
		/// <summary>
		/// A static slot shared by every caller; it holds null until assigned.
		/// </summary>
		[JavaFlags(12)]
		public static assetsource.IAssetTypeDefinitionRepository cv_IAssetTypeDefinitionRepository;
		public static System.String DEFAULT_ADAPTER_CLASS = "com.selrorex.external.ServerInfoSOAPAdapter";
		
		/// <summary>
		/// The implementation named by SERVERINFO_ADAPTER_CLASS_PROPERTY (default: the SOAP adapter),
		/// set up with the properties.
		/// </summary>
		public static IServerInfo getServerInfo(java.util.Properties properties)
		{
			return (IServerInfo) AdapterFactory.getAdapter(properties, assetsource.AssetSourceConstants.SERVERINFO_ADAPTER_CLASS_PROPERTY, DEFAULT_ADAPTER_CLASS);
		}
	}
}
