/*
 * Data holder implementing IExtensibleArtifact. Category, name, containment mode, reference and
 * source file are set by the constructor, while the artifact id is kept as a plain string that can
 * be set later. The copy constructor fills every field from any other IExtensibleArtifact through
 * its getters.
 */
using com.selrorex.common.metadata.asset;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.selrorex.logidex.plugins.extensibility
{
	[JavaInterfaces("1;com/selrorex/logidex/plugins/extensibility/IExtensibleArtifact;")]
	public class ExtensibleArtifact : IExtensibleArtifact
	{
		/// <summary>
		/// Containment modes; the three aliases below reuse the same values 1, 2 and 3.
		/// </summary>
		public const int BY_VALUE = 1;
		public const int BY_REFERENCE = 2;
		public const int BY_DESCRIPTION = 3;
		public const int COMPOSITION_BY_VALUE = BY_VALUE;
		public const int ABSTRACTION_BY_REFERENCE = BY_REFERENCE;
		public const int DESCRIPTION_BY_DECRIPTION = BY_DESCRIPTION;
		private int m_containtment;
		private string m_reference;
		private string m_category;
		private string m_name;
		private string m_sourceFile;
		private string m_artifactId;
		public ExtensibleArtifact(string category, string name, int containtment, string reference, string sourceFile)
		{
			InitializeFields();
			// Any containment outside 1 to 3 falls back to BY_VALUE, so for example 0 or 7 is
			// stored as 1.
			if (containtment != 1 && containtment != 2 && containtment != 3)
			{
				containtment = 1;
			}
			m_reference = reference;
			m_containtment = containtment;
			m_category = category;
			m_sourceFile = sourceFile;
			m_name = name;
		}

		public ExtensibleArtifact(IExtensibleArtifact artifactToCopy)
		{
			InitializeFields();
			m_reference = artifactToCopy.getReference();
			m_containtment = artifactToCopy.getContainment();
			m_category = artifactToCopy.getArtifactCategory();
			m_sourceFile = artifactToCopy.getSourceFile();
			m_name = artifactToCopy.getArtifactName();
			// Only the id's string value is kept, so the copy does not hold the source's
			// ArtifactID object.
			if (null == artifactToCopy.getArtifactID())
			{
				m_artifactId = null;
			}
			else
			{
				m_artifactId = artifactToCopy.getArtifactID().getValue();
			}
		}

		public virtual int getContainment()
		{
			return m_containtment;
		}

		public virtual string getReference()
		{
			return m_reference;
		}

		public virtual string getArtifactCategory()
		{
			return m_category;
		}

		public virtual string getArtifactName()
		{
			return m_name;
		}

		public virtual string getSourceFile()
		{
			return m_sourceFile;
		}

		public virtual void setArtifactID(string artifactId)
		{
			m_artifactId = artifactId;
		}

		/// <summary>
		/// Returns null while no id is set. Otherwise each call wraps the stored string in a new
		/// ArtifactID, so two calls never return the same instance.
		/// </summary>
		public virtual ArtifactID getArtifactID()
		{
			if (null == m_artifactId)
			{
				return null;
			}
			return new ArtifactID(m_artifactId);
		}

		[JavaFlags(0x8002)]
		[EditorBrowsable((EditorBrowsableState)1)]
		private void InitializeFields()
		{
			m_artifactId = null;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x8004)]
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
