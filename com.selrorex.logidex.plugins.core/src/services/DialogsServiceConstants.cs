using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.services
{
	
	/// <summary>
	/// Result codes for which button closed a dialog. OK, NO and CANCEL are distinct values.
	/// </summary>
	public class DialogsServiceConstants
	{
		/// <summary> "Ok" button has been pressed</summary>
		public const int OK = 0;
			
		/// <summary> "No" button has been pressed (yes / no dialog)</summary>
		public const int NO = 1;
			
		/// <summary> "Cancel" button has been pressed</summary>
		public const int CANCEL = 2;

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
