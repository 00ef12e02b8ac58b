using System;
using com.selrorex.common;
using com.selrorex.tools.uml;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.selrorex.common.logging;

namespace com.selrorex.tools.mapping
{
    public class AssetFunction : CapturedUMLElement
	{
        public static string COPYRIGHT = "Copyright 2001-2005 Example Software, Inc."
            + " http://www.vendor.example";

		// member variables
		
		/// <summary>The Function object the AssetFunction encapsulates.</summary>
		public Function iv_AssetFunction;
		
		/// <summary>The state of the AssetFunction.</summary>
		public char iv_State;

		private static Logger logger;

		private const long serialVersionUID = -318969465880927376L;
		
		/*
			constructor
			Create an AssetFunction using a Function object and
			qualifiedName int.
		*/
		public AssetFunction(string qualifiedName, Function assetFunction) : base(qualifiedName)
		{
			iv_AssetFunction = assetFunction;
		}
		
		
		/*
		 * Check if two objects are equal. The objects being compared
		 * must be both AssetFunctions with equal functions.
		 */
		public override bool Equals(object obj)
		{
			// check if same class
			if (!(obj is AssetFunction))
			{
				return false;
			}

			AssetFunction compareFunction = (AssetFunction) obj;

			// compare including the inherited attributes
			if (!base.Equals(obj))
			{
				return false;
			}

			// compare the function object itself
			return Helper.equal(iv_AssetFunction, compareFunction.getFunction());
		}
		
		
		/*
		 *<p>getFunction get's the value of the variable function
		 *</p> 
		 */
		/* @return Function*/
		public virtual Function getFunction()
		{
			return iv_AssetFunction;
		}
		
		
		public virtual char getState()
		{
			return iv_State;
		}
		
		
		/*
		 *<p>setState sets the value of the variable state
		 *</p> 
		 */
		/* @param newState */
		public virtual void  setState(char newState)
		{
			iv_State = newState;
		}
		
		
		public override String ToString()
		{
			// The state is shown between asterisks after the function text, for example "foo()*u*
			// ".
			return iv_AssetFunction.ToString() + "*" + iv_State + "* ";
		}
	}
}
