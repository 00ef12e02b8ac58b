/*
 * Adapts a java.util.ArrayList to the .NET IEnumerator contract by keeping a cursor index into the
 * list, so .NET foreach loops can walk it. The cursor starts at -1, before the first element.
 * MoveNext advances it, and Current reads the live list at that index.
 */
namespace com.selrorex.common
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("2;System/Collections/IEnumerator;java/io/Serializable;")]
	public class ArrayListEnumeratorNET : System.Collections.IEnumerator, java.io.Serializable
	{
		public virtual System.Object Current
		{
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;System/InvalidOperationException;")]
			get
			{
				// Reads the list at the cursor. Before the first MoveNext, or after MoveNext has
				// returned false, the index is out of range and the list's get throws.
				return mArrayList.get(idxCurrent);
			}
		}
		private java.util.ArrayList mArrayList;
		private int idxCurrent;
		
		public ArrayListEnumeratorNET(java.util.ArrayList alObj)
		{
			ArrayListEnumeratorNET thisObject = this;
			thisObject.initFields();
			mArrayList = alObj;
		}
		
		public virtual bool MoveNext()
		{
			// Advances first, then compares. For a 2-element list, successive calls move the index
			// to 0, 1 and 2 and return true, true, false.
			if ((idxCurrent += 1) >= mArrayList.size())
				return false;
			return true;
		}
		
		public virtual void  Reset()
		{
			idxCurrent = - 1;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private void  initFields()
		{
			this.mArrayList = null;
			this.idxCurrent = - 1;
		}
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
