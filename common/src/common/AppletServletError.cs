namespace com.selrorex.common
{
	using System;
	
	/// <summary>
	/// Serializable so it can be sent between an applet and a servlet as an error payload.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class AppletServletError : java.io.Serializable
	{
		/// <summary> Message associated with the error passed into the constructor.
		/// 
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public System.String message;
		
		/// <summary>
		/// The message starts out null.
		/// </summary>
		public AppletServletError()
		{
			AppletServletError thisObject = this;
			thisObject.initFields();
		}
		
		/// <summary> Constructor
		/// 
		/// </summary>
		/// <param name="msg">Message associated with the error.
		/// 
		/// </param>
		public AppletServletError(System.String msg)
		{
			AppletServletError thisObject = this;
			thisObject.initFields();
			// initFields runs first and sets message to null; this line then overwrites it with
			// the argument.
			message = msg;
		}
		
		/// <summary> Getter for the error message property
		/// 
		/// </summary>
		/// <returns> <code>System.String</code>
		/// 
		/// </returns>
		public virtual System.String getMessage()
		{
			return this.message;
		}
		
		/// <summary> Setter for the error message property
		/// 
		/// </summary>
		/// <param name="newMessage"><code>System.String</code> message
		/// 
		/// </param>
		public virtual void  setMessage(System.String newMessage)
		{
			this.message = newMessage;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private void  initFields()
		{
			this.message = null;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
