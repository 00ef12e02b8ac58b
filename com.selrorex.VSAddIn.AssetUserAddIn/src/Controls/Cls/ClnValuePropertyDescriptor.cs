using System;
using System.ComponentModel;

using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls
{
	/// <summary>
	///  Class <code>ClnValuePropertyDescriptor<code> handle the value propert of FreeFormCln
	/// @see PropertyDescriptor
	/// </summary>
	/// 
	public class ClnValuePropertyDescriptor : PropertyDescriptor
    {
		private FreeFormCln m_cln;
		/// <summary>
		/// The descriptor's Name is the classifier's value text at construction time, or "Value"
		/// when that text is empty. Later edits
		/// through SetValue do not change this Name.
		/// </summary>
		public ClnValuePropertyDescriptor(FreeFormCln cln) : 
			base(String.IsNullOrEmpty(cln.Value) ? "Value" : cln.Value, null)  
		{
			m_cln = cln;
		}

		#region PropertyDescriptor Overridden Methods
		/// <summary>
		/// retrun the display name of this classifier's valur property "Value"
		///@return a <code>String</code> value
		///</summary>
		public override String DisplayName
		{
			get
			{
				// The row label is fixed, whatever the descriptor's Name holds.
				return "Value";
			}
		}

		/// <sumary>
		///  Sets the value to this classifier 
		///@param component
		///@param value
		///</summary>
		public override void SetValue(Object component, Object value)
		{
			// A value that is not a string throws an InvalidCastException here.
			m_cln.Value = (String)value;
		}


		/// <sumary>
		///  returns the value of PropertyType member. 
		///  
		///@return a <code>Type</code> value
		///</summary>
		public override Type PropertyType
		{
			get
			{
				return typeof(String);
				
			}
		}

		/// <summary>
		///
		///@param component
		///@return the value of the value (property) for the given free form asset classifier.
		///</summary>
		public override Object GetValue(Object component)
		{
			// This reads the live value, so edits made elsewhere on the classifier show up here.
			return m_cln.Value;

		}
  
		/// <summary>
		///
		///@return a <code>bool</code> value
		///</summary>
		public override bool IsReadOnly
		{
			get
			{
				// This follows the classifier's own flag, which ClnsCollection sets on Add and in
				// SetReadOnlyFlag.
				return m_cln.ReadOnly;
			}
		}

    
		/// <summary>
		///
		///@param component
		///@return a <code>bool</code> value
		///</summary>
		public override bool CanResetValue(Object component)
		{
			return false;
		}

		/// <summary>
		///
		///@param component
		///@return a <code>bool</code> value
		///</summary>
		public override bool ShouldSerializeValue(Object component)
		{
			return false;
		}
  
		/// <summary>
		///
		///@return a <code>Type</code> value
		///</summary>
		public override Type ComponentType
		{
			get
			{
				//doesn't have any component
				return null;
			}
		}

		/// <summary>
		///
		///@param component
		///</summary>
		public override void ResetValue(Object component)
		{
		}
  
		#endregion


	}//ClnValuePropertyDescriptor

}//Cntrls
