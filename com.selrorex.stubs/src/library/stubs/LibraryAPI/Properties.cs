using System.Collections;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>A <tt>Properties</tt> class represents a hashtable of properties.  Properties classes can be defined in terms of a defaults Properties as well.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class Properties : Hashtable
	{
		/// <summary>
		/// This Properties reference is shared, not copied, by MemberwiseClone. It is not marked
		/// nullable, so a null value is left out of the XML rather than sent as nil.
		/// </summary>
		public Properties defaults;

		/// <summary>Creates a new instance of a serializable Hashtable.</summary>
		public Properties()
		{
		}
	}
}
