/*
 * Declares get/set pairs for four strings: VSSDatabsePath, TargetPath, Label and Containment. Both
 * accessors use the spelling VSSDatabsePath, and every implementation must match it exactly.
 */
using System;
using com.ms.vjsharp.cor;
namespace com.selrorex.common.urlhandlers.vss
{
	/// <summary>
	/// Interface IVSSURL. </summary>
	[JavaInterface]
	public interface IVSSURL
	{
		System.String getVSSDatabsePath();
        void setVSSDatabsePath(System.String value);
		System.String getTargetPath();
        void setTargetPath(System.String value);
		System.String getLabel();
        void setLabel(System.String value);
		System.String getContainment();
        void setContainment(System.String value);
	}
}
