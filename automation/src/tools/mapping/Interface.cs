/*
 * A DataType built from a UML class that answers true to isInterface and puts "Interface" in front
 * of the base class's string form.
 */
#pragma warning disable 1591

namespace com.selrorex.tools.mapping
{
	using System;
	
	public class Interface : DataType
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		private static com.selrorex.common.logging.Logger logger;
		private const long serialVersionUID = -8600164375428065994L;

		public Interface(com.selrorex.tools.uml.IUMLClass newInterface, bool isIdealized):base(newInterface, isIdealized)
		{
		}
		
		public override bool  isInterface()
		{
			return true;
		}
		
		public override System.String ToString()
		{
			// The result is the literal "Interface" joined directly to DataType's own ToString
			// output.
			return new System.Text.StringBuilder().Append("Interface").Append(base.ToString()).ToString();
		}
	}
}
#pragma warning restore 1591
