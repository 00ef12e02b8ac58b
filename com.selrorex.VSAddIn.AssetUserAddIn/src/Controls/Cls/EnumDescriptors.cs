/*
 * Provides two EnumCln variants, each bound to its own converter through TypeConverter.
 * OpenEnumCln keeps a list of suggestions, seeded from the valid values and grown with any
 * selected value. ClosedEnumCln keeps a plain copy of the valid values.
 */
using System;
using System.Collections;
using System.ComponentModel;

using com.selrorex.common.metadata.asset;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls
{
	[TypeConverter(typeof(OpenEnumConverter))]
	public class OpenEnumCln : EnumCln
	{
		private ArrayList _suggestedValues = new ArrayList();

		public override Classifier Meta{
			set{
				// base.Meta already adds the current value through the overridden
				// AddSelectedValue. So with a current value "x" and valid values [a, x], the
				// suggestions end up [x, a].
				base.Meta = value;
				java.util.Vector suggestedValues = m_classifier.getValidValues();
				for(int i = 0; i < suggestedValues.size(); ++i)
				{
					AddSuggestedValue((string)suggestedValues.elementAt(i));
				}
			}
		}

		public bool HasValue(string val){
			foreach(string v in _suggestedValues){
				// Case-insensitive, so "Foo" matches "foo".
				if(v.ToLower().Equals(val.ToLower())){
					return true;
				}
			}
			return false;
		}

		public override bool AddSelectedValue(Classifier clr){
			if(clr != null){
				base.AddSelectedValue(clr);
				// Any selected value missing from the suggestions is added, so suggestions always
				// include every value selected so far.
				if(!HasValue(clr.getValue())){
					AddSuggestedValue(clr.getValue());
				}
				return true;
			}
			return false;
		}

		public void AddSuggestedValue(string v)
		{
			// Skips null, blank and case-insensitive duplicate values.
			if(v != null && !HasValue(v) && v.Trim().Length > 0){
				_suggestedValues.Add(v);
			}
		}

		public ArrayList GetSuggestedValues()
		{
			return _suggestedValues;
		}
	}

	[TypeConverter(typeof(ClosedEnumConverter))]
	public class ClosedEnumCln : EnumCln
	{
		private ArrayList validValues = new ArrayList();
		public override Classifier Meta{
			set{
				base.Meta = value;
				java.util.Vector vals = m_classifier.getValidValues();
				for(int i = 0; i < vals.size(); ++i)
				{
					// Valid values are copied once per Meta assignment, so setting Meta twice
					// appends them again.
					validValues.Add(vals.elementAt(i));
				}
			}
		}

		[Browsable(false)]
		public ArrayList ValidValues{
			get{ return validValues; }
			set{ validValues = value; }
		}
	}
}
