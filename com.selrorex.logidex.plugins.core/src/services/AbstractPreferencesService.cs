using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.services
{
	
	/// <summary>
	/// Stores typed values as strings through the two abstract methods. Subclasses only supply the
	/// string storage.
	/// </summary>
	public abstract class AbstractPreferencesService : IPreferencesService
	{
		#region IPreferencesService Members

		/// <summary>
		/// A missing key or a value that is not a number gives 0.
		/// </summary>
		public virtual int getIntValue(System.String key)
		{
			int value_Renamed;
			return System.Int32.TryParse(((IPreferencesService) this).getStringValue(key), out value_Renamed) ? value_Renamed : 0;
		}

		public virtual void  setIntValue(System.String key, int value)
		{
			((IPreferencesService) this).setStringValue(key, System.Convert.ToString(value));
		}

		public virtual bool getBooleanValue(System.String key)
		{
			System.String value_Renamed = ((IPreferencesService) this).getStringValue(key);
			// Only "true", in any case and with surrounding blanks ignored, gives true. A missing
			// key or any other text gives false.
			if (value_Renamed != null && StringImpl.equalsIgnoreCase(StringImpl.trim(value_Renamed), "true"))
				return true;
			return false;
		}

		public virtual void  setBooleanValue(System.String key, bool value)
		{
			((IPreferencesService) this).setStringValue(key, StringImpl.valueOf(value));
		}

	    /// <summary> Returns the value to be associated with the specified key.
		/// 
		/// </summary>
		/// <param name="key">
		/// </param>
		/// <returns>
		/// </returns>
		public abstract System.String getStringValue(System.String key);

		public abstract void  setStringValue(System.String key, System.String value);
		#endregion

		/// <exception cref="CloneNotSupportedException">
		/// Signals that an  attempt
		/// to clone an object has failed.
		/// </exception>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(32772)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(32769)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
