/*
 * Exception that carries only a message, passed on to java.lang.Exception.
 */
namespace com.selrorex.common.metadata;

using System;
using com.ms.vjsharp.cor;

public class MetadataInvalidCardinalityException : java.lang.Exception {
	[JavaFlags(25)]
	public static String COPYRIGHT;
	public MetadataInvalidCardinalityException(String msg) : base(msg) {
	}
}
