using System;
using System.ComponentModel;

using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls
{
	/// <summary>
	///  Class <code>ClnNamePropertyDescriptor</code> handle the name property of FreeFormCln.
	/// @see PropertyDescriptor
	/// </summary>
	/// 
	public class ClnNamePropertyDescriptor : PropertyDescriptor
    {
		private FreeFormCln m_cln;
		/// <summary>
		/// The descriptor's Name is taken from the classifier name once, at construction. Later
		/// renames through SetValue change what GetValue returns, not this Name.
		/// </summary>
		public ClnNamePropertyDescriptor(FreeFormCln cln) : 
			base(cln.Name, null)  
		{
			m_cln = cln;
		}

		#region PropertyDescriptor Overridden Methods
		/// <summary>
		///
		///@return a <code>String</code> value
		///</summary>
		public override String DisplayName
		{
			get
			{
				// The row label is fixed and does not depend on the classifier.
				return "Name";
			}
		}

		/// <summary>
		///
		///@param component
		///@param value
		///</summary>
		public override void SetValue(Object component, Object value)
		{
			// A value that is not a string throws an InvalidCastException here.
			m_cln.Name = (String)value;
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
		///@return the value of the name for the given free form asset classifier.
		///</summary>
		public override Object GetValue(Object component)
		{
				return m_cln.Name;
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


	}//ClnNamePropertyDescriptor

}//Cntrls
