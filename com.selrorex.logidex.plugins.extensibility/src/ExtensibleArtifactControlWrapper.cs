/*
 * Pairs an extensible artifact control with two values a caller attaches to it: the last saved
 * ExtensibleArtifact and an artifact id string. The control is fixed by the constructor. The saved
 * artifact and the id start null and change only through their setters, which store the given
 * reference unchanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.selrorex.logidex.plugins.extensibility
{
	public class ExtensibleArtifactControlWrapper
	{
		private IExtensibleArtifactControl m_extensibleArtifactControl;
		private ExtensibleArtifact m_savedExtensibleArtifact;
		private string m_extensibleArtifactId;
		/// <summary>
		/// The control is stored as given, with no null check.
		/// </summary>
		public ExtensibleArtifactControlWrapper(IExtensibleArtifactControl control)
		{
			InitializeFields();
			m_extensibleArtifactControl = control;
		}

		public virtual IExtensibleArtifactControl GetExtensibleArtifactControl()
		{
			return m_extensibleArtifactControl;
		}

		public virtual ExtensibleArtifact GetSavedExtensibleArtifact()
		{
			return m_savedExtensibleArtifact;
		}

		public virtual void SetSavedExtensibleArtifact(ExtensibleArtifact savedExtensibleArtifact)
		{
			m_savedExtensibleArtifact = savedExtensibleArtifact;
		}

		public virtual string GetExtensibleArtifactId()
		{
			return m_extensibleArtifactId;
		}

		public virtual void SetExtensibleArtifactId(string extensibleArtifactId)
		{
			m_extensibleArtifactId = extensibleArtifactId;
		}

		[JavaFlags(0x8002)]
		[EditorBrowsable((EditorBrowsableState)1)]
		private void InitializeFields()
		{
			m_extensibleArtifactId = null;
		}

		[JavaFlags(0x8004)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(0x8001)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
