using System.Collections;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>Subclassed by {@link Properties Properties}</summary>
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Properties))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class Hashtable : Dictionary
	{
		/// <summary>Creates a new, default instance of a Hashtable object.</summary>
		public Hashtable()
		{
		}
	}
}
