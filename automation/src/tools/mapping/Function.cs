/*
 * Describes one captured function: names, documentation, interface name, an XML parameter spec, a
 * signature, a mutations string, a return type and a parameter collection. Values come from the
 * constructor or the setters and are stored as given, with no copying. addAllParameters wraps each
 * IUMLParameter in a Parameter and appends it to the existing collection. Equality compares seven
 * fields and leaves out signature and mutations.
 */
namespace com.selrorex.tools.mapping
{
	using System;
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	using Helper = com.selrorex.common.Helper;
	using Logger = com.selrorex.common.logging.Logger;
	using IUMLParameter = com.selrorex.tools.uml.IUMLParameter;

	public class Function:java.io.Serializable
	{
		
		[JavaFlags(0x8 | 0x10 | 0x19)]
		public static string COPYRIGHT = "Copyright (c) 1998,99,2000,2001 ,Example Software , Inc..;All Rights Reserved.";
		
		[JavaFlags(0x4)]
		public System.String iv_FunctionName = null;
		
		[JavaFlags(0x4)]
		public System.String iv_FunctionDoc = null;
		
		[JavaFlags(0x4)]
		public System.String iv_InterfaceName = null;
		
		[JavaFlags(0x4)]
		public System.String iv_XMLParameterSpec = null;
		
		private static Logger logger;
		
		[JavaFlags(0x4)]
		public System.String iv_FullyQualifiedFunctionName = null;
		
		[JavaFlags(0x4)]
		public System.String iv_Mutations = null;
		
		/// <summary>
		/// The constructor or setParamList stores the caller's collection itself; while it is null,
		/// addAllParameters and getNoOfParameters throw NullReferenceException.
		/// </summary>
		[JavaFlags(0x4)]
		public java.util.Collection iv_Parameters = null;
		
		[JavaFlags(0x4)]
		public ReturnType iv_ReturnType = null;
		
		[JavaFlags(0x4)]
		public System.String iv_Signature = null;
		
		private const long serialVersionUID = - 6184545939542279281L;
		
		/// <summary>
		/// Argument order is name, qualified name, return type, parameters, interface name, doc,
		/// XML spec, signature; several are strings, so swapped arguments compile without error.
		/// </summary>
		public Function(System.String functionName, System.String fullyQualfiedFunctionName, ReturnType functionReturnType, java.util.Collection parameters, System.String InterfaceName, System.String functionDoc, System.String xmlParamSpec, System.String signature)
		{
			iv_FunctionName = functionName;
			iv_FullyQualifiedFunctionName = fullyQualfiedFunctionName;
			iv_ReturnType = functionReturnType;
			iv_Parameters = parameters;
			iv_InterfaceName = InterfaceName;
			iv_FunctionDoc = functionDoc;
			iv_XMLParameterSpec = xmlParamSpec;
			iv_Signature = signature;
		}
		
		public virtual void  addAllParameters(java.util.Collection parameters)
		{
			IUMLParameter odf = null;
			// parameters must be non-null and hold only IUMLParameter objects; any other element
			// makes the cast below throw InvalidCastException. New Parameters are appended and
			// nothing already there is replaced.
			java.util.Iterator it = parameters.iterator();
			while (it.hasNext())
			{
				odf = (IUMLParameter) it.next();
				this.iv_Parameters.add(new Parameter(odf));
			}
		}
		
		public virtual bool addParameter(Parameter parameter)
		{
			return false;
		}
		
		public virtual void  clearParameters()
		{
		}
		
		public virtual bool containsParameter(Parameter parameter)
		{
			return false;
		}
		
		public override bool Equals(System.Object obj)
		{
			if (!(obj is Function))
			{
				return false;
			}
			Function result = (Function) obj;
			// Parameter lists are compared as whole collections through Helper.equal; signature
			// and mutations are not compared.
			if ((Helper.equal(iv_FunctionName, result.getFunctionName())) && (Helper.equal(iv_FunctionDoc, result.getFunctionDoc())) && (Helper.equal(iv_InterfaceName, result.getInterfaceName())) && (Helper.equal(iv_XMLParameterSpec, result.getXMLParameterSpec())) && (Helper.equal(iv_Parameters, result.getParamList())) && (Helper.equal(iv_FullyQualifiedFunctionName, result.getFullyQualifiedFunctionName())) && (Helper.equal(iv_ReturnType, result.getReturnType())))
			{
				return true;
			}
			return false;
		}
		
		public virtual System.String generateMutations(System.String stringTobeReplaced, System.String[] aliases)
		{
			return null;
		}
		
		public virtual System.String getFullyQualifiedFunctionName()
		{
			return iv_FullyQualifiedFunctionName;
		}
		
		public virtual System.String getFunctionDoc()
		{
			return iv_FunctionDoc;
		}
		
		public virtual System.String getFunctionName()
		{
			return iv_FunctionName;
		}
		
		/// <summary>
		/// Reads the same field as getReturnType; setFunctionReturnType and setReturnType likewise
		/// write the same field.
		/// </summary>
		public virtual ReturnType getFunctionReturnType()
		{
			return iv_ReturnType;
		}
		
		public virtual System.String getInterfaceName()
		{
			return iv_InterfaceName;
		}
		
		public virtual System.String getMutations()
		{
			return iv_Mutations;
		}
		
		public virtual int getNoOfParameters()
		{
			return iv_Parameters.size();
		}
		
		public virtual java.util.Collection getParamList()
		{
			return iv_Parameters;
		}
		
		public virtual ReturnType getReturnType()
		{
			return iv_ReturnType;
		}
		
		public virtual System.String getSignature()
		{
			return iv_Signature;
		}
		
		public virtual System.String getXMLParameterSpec()
		{
			return iv_XMLParameterSpec;
		}
		
		public virtual void  removeParameter(Parameter parameter)
		{
		}
		
		public virtual void  setFullyQualifiedFunctionName(System.String newFullyQualifiedFunctionName)
		{
			iv_FullyQualifiedFunctionName = newFullyQualifiedFunctionName;
		}
		
		public virtual void  setFunctionDoc(System.String functionDoc)
		{
			iv_FunctionDoc = functionDoc;
		}
		
		public virtual void  setFunctionName(System.String functionName)
		{
			iv_FunctionName = functionName;
		}
		
		public virtual void  setFunctionReturnType(ReturnType rt)
		{
			iv_ReturnType = rt;
		}
		
		public virtual void  setInterfaceName(System.String interfaceName)
		{
			iv_InterfaceName = interfaceName;
		}
		
		/// <summary>
		/// Accepts only a List, though the field is typed as any Collection.
		/// </summary>
		public virtual void  setParamList(java.util.List paramList)
		{
			iv_Parameters = paramList;
		}
		
		public virtual void  setReturnType(ReturnType newReturnType)
		{
			iv_ReturnType = newReturnType;
		}
		
		public virtual void  setSignature(System.String newIv_Signature)
		{
			iv_Signature = newIv_Signature;
		}
		
		public virtual void  setXMLParameterSpec(System.String xmlSpec)
		{
			iv_XMLParameterSpec = xmlSpec;
		}
		
		public override System.String ToString()
		{
			// Each part is appended through its own ToString, and a null part appends nothing:
			// name getTotal with null return type and parameters gives " getTotal (  ) ".
			System.String result = new System.Text.StringBuilder().Append(iv_ReturnType).Append(" ").Append(iv_FunctionName).Append(" ( ").Append(iv_Parameters).Append(" ) ").ToString();
			return result;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The result of ObjectImpl.clone is discarded; the copy is shallow, so it shares the
			// parameter collection and return type.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
