/*
 * Holds a preference key as a static string, so callers share one spelling of the key.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.services
{
	
	public class IPreferenceConstants
	{
        /// <summary>
        /// The field name and the key text differ: lookups use the text "REFRESH_ASSETS", not the
        /// field name.
        /// </summary>
        [JavaFlags(25)]
        public static string REFRESH_OPEN_ITEMS = "REFRESH_ASSETS";

        /// <exception cref="CloneNotSupportedException">
        /// Signals that an  attempt
        /// to clone an object has failed.
        /// </exception>
        [JavaFlags(32772)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
