/*
 * Serializable value type for a validity state, with three shared instances for the codes 0, 1 and
 * 2. Instances compare by integer code through equals(Status), and ToString maps the code to a
 * lowercase word.
 */
namespace com.selrorex.common.metadata
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class Status : java.io.Serializable
	{
		private const long serialVersionUID = 1473440698479618956;
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		public static Status VALID = new Status(0);
		public static Status INVALID = new Status(1);
		public static Status UNSPECIFIED = new Status(2);
		
		private int status;
		
		public Status(int status)
		{
			Status thisObject = this;
			thisObject.initFields();
			this.status = status;
		}
		
		public virtual bool equals(Status status)
		{
			// Compares codes, not references, so new Status(1) equals INVALID. A null argument
			// throws.
			return (this.status == status.status?1:0) != 0;
		}
		
		public override System.String ToString()
		{
			System.String s = "";
			
			// Codes other than 0, 1 and 2 fall through and produce an empty string.
			switch (status)
			{
				
				case 0: 
					s = "valid";
					break;
				
				case 1: 
					s = "invalid";
					break;
				
				case 2: 
					s = "unspecified";
					break;
				}
			
			return s;
		}
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		private void  initFields()
		{
			this.status = 0;
		}
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
