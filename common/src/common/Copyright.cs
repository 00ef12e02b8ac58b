namespace com.selrorex.common
{
	/// <summary>Copyright texts that classes take as their COPYRIGHT constant.</summary>
	public class Copyright
	{
		public static System.String one = "Copyright \x00a9 SelroRex, Inc. All Rights Reserved.";
	}
	
	public class DevConstants
	{
		public static System.String IBM_COPYRIGHT_NOTICE = Copyright.one;
	}
	
	public class CopyrightInfo
	{
		public static System.String COPYRIGHT_STRING_FULL = Copyright.one;
	}
}
