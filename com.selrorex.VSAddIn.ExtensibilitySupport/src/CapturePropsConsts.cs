/*
 * Holds two string constants whose values equal their names; the private constructor keeps the
 * class from being instantiated.
 */
namespace com.selrorex.VSAddIn.ExtensibilitySupport
{
	public class CapturePropsConsts
	{
		public const string SOLUTION_MAIN_PROJECT="SOLUTION_MAIN_PROJECT";

		public const string IS_CHECKED="IS_CHECKED";


		private CapturePropsConsts()
		{
		}
	}
}
