using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Text;

using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls
{
	/// <summary>
	///  Class <code>ClnDescriptor</code> is a class descriptor. It contains the necessary info user control respresentation
	/// of Classifier info. 
	/// @see PropertyDescriptor
	/// @see ClnsCollection
	/// </summary>
	/// 
	public class ClnDescriptor : PropertyDescriptor
	{
		private BaseCln classifier;
		private ClnEditor editor;
  
		/// <sumary>
		///  ClnDescriptor constructor takes a classifier and creates a corresponding descripetor.
		///  The name of the descriptor is set to the classifier name.
		///@param classifier a <code>BaseCln</code> value
		///</sumary>
		public ClnDescriptor(BaseCln classifier) 
			: base(classifier.Name, null)  
		{
			this.classifier = classifier;
            
		}
    
		/// <summary>
		///  returns the base classifier the descriptor is based on.
		///@return the base classifier <code>BaseCln</code> value
		///</summary>
		public BaseCln BaseCln
		{
			get
			{
				return this.classifier;
			}
		}



		/// <summary>
		///  returns the Display name of the property shown on user control
		/// It will include a red dot to illustrate the ivalid classifier's value.
		/// Or invalid value.
		///@return displayname of the property descriptor <code>string</code> value
		/// </summary>
		public override string DisplayName
		{
			get
			{
				StringBuilder sb = new StringBuilder();
	
				// The marker rule: an invalid non-empty value is always marked, but an invalid
				// empty value is marked only when the field is mandatory, so an optional blank
				// field shows no marker.
				if(! classifier.Meta.isValid())
				{
					if(classifier.Meta.getValue() == null || classifier.Meta.getValue().Equals(""))
					{
						if(classifier.Meta.isMandatory())
						{
							sb.Append(AssetPropertiesEditor.ERROR_PREFIX);
						}
					}
					else
					{
						sb.Append(AssetPropertiesEditor.ERROR_PREFIX);
					}
				
				}
			  
				// The error prefix, when added, comes before the classifier's display name.
				sb.Append(this.classifier.DisplayName);
  
				return sb.ToString();
			}
		}


  
		/// <summary>
		///  returns the readonly status for the classifier.
		/// User conptrol uses this member to set the cell of the control readonly.
		///@return a <code>bool</code> value
		/// </summary>
		public override bool IsReadOnly
		{
			get
			{
				return classifier.ReadOnly;
			}
		}

    
		/// <summary>
		///
		///@param component
		///@return a <code>bool</code> value
		///</summary>
		public override bool CanResetValue(Object component)
		{
			// Returning false means the grid offers no reset for any classifier row.
			return false;
		}

		/// <summary>
		///
		///@param component
		///@return a <code>bool</code> value
		///</summary>
		public override bool ShouldSerializeValue(Object component)
		{
			// Returning false means the grid never shows these values in bold as changed from a
			// default.
			return false;
		}
  
		/// <summary>
		///
		///@return a <code>TypeConverter</code> value
		///</summary>
		public override TypeConverter Converter
		{
			get
			{
				// The order matters: free-form first, then closed enumerations only when ValueType
				// is "string", then open enumerations; everything else uses the base converter.
				if(classifier is FreeFormCln)
					return new FreeFormConverter();
                
				if((classifier is ClosedEnumCln) && (classifier.ValueType) == "string")
					return new ClosedEnumConverter();

				if(classifier is OpenEnumCln)
					return new OpenEnumConverter();

				return base.Converter;

			}
		}

		/// <summary>
		///
		///@return a <code>Type</code> value
		///</summary>
		public override Type ComponentType
		{
			get
			{
				return typeof(ClnsCollection);
			}
		}


		/// <summary>
		///
		///@param editorBaseType
		///@return an <code>Object</code> value
		///</summary>
		public override Object GetEditor(Type editorBaseType)
		{
			// Read-only rows skip the custom editor, so no drop-down or dialog can open for them.
			if(IsReadOnly)
				return base.GetEditor(editorBaseType);

			if(editorBaseType == typeof(UITypeEditor))
			{
				if(classifier is OpenEnumCln)
				{
					// One editor is created on first request and reused for the life of this
					// descriptor.
					if(editor == null)
					{
						editor = new ClnEditor(classifier);
					}
					return editor;
				}

				// Boolean closed enumerations get no custom editor; PropertyType reports bool for
				// them, and SetValue takes the bool path.
				if((classifier is ClosedEnumCln) && (((ClosedEnumCln)classifier).ValueType) != "boolean")
				{
					if(editor == null)
					{
						editor = new ClnEditor(classifier);
					}
					return editor;
				}


			}
    
			return base.GetEditor(editorBaseType);
		}
  
		/// <sumary>
		///  returns the display name of the property descriptor shown on the user control.
		///  Descriptor provides a disribe member to show a readonly label on the user controls
		///  that appears on the lower portion of the user control if this member is not null.
		///@return a <code>string</code> value
		///</summary>
		public override String Description
		{
			get
			{
				return classifier.Description;
			}
		}

		/// <summary>
		///
		///@param component
		///</summary>
		public override void ResetValue(Object component)
		{
		}
      

		/// <summary>
		///
		///@param component
		///@param value
		///</summary>
		public override void SetValue(Object component, Object value)
		{
			// This is an exact type match, so subclasses of Cln never take this branch.
			if (this.classifier.GetType().Equals(typeof(Cln)))
			{
				Cln cln = (Cln)classifier;
				
				if(value is DateTime && classifier.ValueType == "date")
				{
					DateTime iniDate = (DateTime)value;
					// Dates are stored as text with a four-digit year and zero-padded month and
					// day.
					cln.Value = iniDate.ToString("yyyy-MM-dd");
					return;
				}

				else if(value is string && classifier.ValueType == "decimal")
				{
					String val = ((string)value).Trim();

					// Blank or whitespace-only input clears the value instead of failing the
					// number check.
					if(val.Length == 0)
					{
						cln.Value = "";
						return;
					}

					double d = 0.0;
					try
					{
						// Any parse failure is replaced by one plain exception with a fixed
						// message, which the grid reports to the user.
						d = Convert.ToDouble(value);
					}
					catch
					{
						throw new Exception("Invalid number format");
					}

					// The bounds are inclusive: 9999999 is accepted and 10000000 throws.
					if(d < -9999999.0 || d > 9999999.0)
						throw new Exception("Value must be in range between -9999999 and 9999999 inclusively.");

					cln.Value = (string) value;
				}

				else
					cln.Value = (String)value;
			}

			//expected to have ClosedEnumerationCln
			if(value is bool && this.classifier is ClosedEnumCln)
			{
				// A bool arrives here because PropertyType reports bool for closed enumerations;
				// it is stored as the text "true" or "false".
				ClosedEnumCln cln = (ClosedEnumCln)classifier;
				cln.AddSelectedValueWithValidation( ((bool)value)? "true" : "false" );
			}
		}


		/// <sumary>
		///  returns the value of PropertyType member. 
		///  The Descriptor shows the value of the Classifier (that it is based on) itself
		///  for all types of classifiers, except when the value is of type Cln (where the 
		///  value should be directy available in the Value member).
		///@return a <code>Type</code> value
		///</summary>
		public override Type PropertyType
		{
			get
			{
                String valueType = classifier.ValueType;
				// A date Cln is edited as DateTime and a decimal Cln as string, so SetValue
				// receives raw text to check. Any closed enumeration or boolean value type is
				// edited as bool, and all others as the classifier's own type, matching GetValue.
				if(this.classifier.GetType().Equals(typeof(Cln)))
				{
                    if(valueType == "date")
						return typeof(System.DateTime);
					
					else if(valueType == "decimal")
						return typeof(string);
				}
				
				if(this.classifier is ClosedEnumCln || valueType == "boolean")
					return typeof(bool);

				return this.classifier.GetType();

			}
		}

		/// <summary>
		///
		///@param component
		///@return the value of a property for a given classifier.
		/// Class Cln is the only classifier where GetValue returns string. In all other cases, it returns the 
		///corresponding classifier itself whcih would have the actual value of the selected classifier.
		///</summary>
		public override Object GetValue(Object component)
		{
			if (this.classifier.GetType().Equals(typeof(Cln)))
			{
				String classifierType = classifier.ValueType;

				if(classifierType == "date")
				{
					Cln cln = (Cln)classifier;
					// An empty or whitespace date gives null, so the cell is blank instead of
					// DateTime.Parse throwing.
					if(cln.Value == null || cln.Value.Trim().Length == 0)
					{
						return null;
					}
					DateTime d = DateTime.Parse(cln.Value);
					return d;
				}

				else
				{
					Cln cln = (Cln)classifier;
					String stringValue = cln.Value;
					return stringValue;	
				}
			}

			// Any classifier that is not exactly Cln is handed over as the object itself, which is
			// what the converters and ClnEditor expect.
			return classifier;
		}
  
	}//ClnDescriptor
}//Cntrls
