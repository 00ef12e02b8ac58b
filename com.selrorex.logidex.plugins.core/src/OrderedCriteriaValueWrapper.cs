using System;
using com.selrorex.external.assetsource;
		
namespace com.selrorex.logidex.plugins.core
{
	
	/// <g:class xmlns:g="http://xml.gsfc.nasa.gov/doc/">
	/// <summary>
	///wrapper class for the "OrderedCriteriaValue" class.  "OrderedCriteriaValue" is the 
	/// web object, this extension holds other information needed by the client
	/// </summary>
	public class OrderedCriteriaValueWrapper:ClassifierCriteriaValueWrapper
	{
		/// <summary>
		/// The value starts as the empty string, not null, through InitBlock.
		/// </summary>
		public OrderedCriteriaValueWrapper(System.String displayValue, ClassifierCriteria parentCriteria, ClassifierCriteriaWrapper parentWrapper):base(displayValue, parentCriteria, parentWrapper)
		{
			InitBlock();
		}
		
		virtual public System.String getValue()
		{
			return value;
		}
		
		virtual public void  setValue(System.String value)
		{
			// Null is stored as the empty string, so getValue never returns null.
			this.value = (value != null)?value:"";
		}
		private System.String value;
		private void  InitBlock()
		{
			value = "";
		}
	}
}
