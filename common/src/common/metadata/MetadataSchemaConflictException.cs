/*
 * Exception that carries only a message, passed to java.lang.Exception.
 */
namespace com.selrorex.common.metadata;

using System;
using com.ms.vjsharp.cor;

public class MetadataSchemaConflictException : java.lang.Exception {

	[JavaFlags(25)]
	public static String COPYRIGHT;

	public MetadataSchemaConflictException(String msg) : base(msg) {
	}

}
