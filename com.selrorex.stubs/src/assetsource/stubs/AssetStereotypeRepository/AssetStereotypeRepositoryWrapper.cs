/*
 * Converts asset stereotypes between the external model class and the wire-level AssetStereotype
 * class, one at a time or in batches. Encoding copies the library id, name and description and
 * always sets the wire criteria to null. Decoding copies the wire criteria array into a
 * java.util.ArrayList for the external constructor. The batch methods loop over the single-item
 * methods and keep element order.
 */
using System;

namespace com.selrorex.assetsource.stubs.AssetStereotypeRepository
{
	public class AssetStereotypeRepositoryWrapper
	{

		public AssetStereotypeRepositoryWrapper()
		{
		}
		
		
		/// <summary>
		/// Criteria are always dropped here, and decoding turns null criteria into an empty list,
		/// so an encode followed by a decode gives a stereotype with an empty criteria list.
		/// </summary>
		public static AssetStereotype EncodeAssetStereotype(com.selrorex.external.assetsource.AssetStereotype src)
		{
			if (src == null)
			{
				return null;
			}
			AssetStereotype assetstereotype = new AssetStereotype();
			assetstereotype.iv_libraryId = src.iv_libraryId;
			assetstereotype.iv_name = src.iv_name;
			assetstereotype.iv_description = src.iv_description;
			assetstereotype.iv_classifierCriteria = null;

			return assetstereotype;
		}
		
		public static com.selrorex.external.assetsource.AssetStereotype DecodeAssetStereotype(AssetStereotype src)
		{
			if(src == null)
				return null;
			// A wire stereotype whose criteria are null decodes with an empty criteria list.
			java.util.ArrayList assignCriteria = new java.util.ArrayList();
			if(src.iv_classifierCriteria != null)
			for(int i = 0; i < src.iv_classifierCriteria.Length; i++)
				assignCriteria.add(src.iv_classifierCriteria[i]);

			return new com.selrorex.external.assetsource.AssetStereotype(src.iv_libraryId, src.iv_name, src.iv_description, assignCriteria);
		}

		/// <summary>
		/// Null input gives an empty collection, not null. Each element must be a wire
		/// AssetStereotype or the cast throws, and a null element becomes a null entry.
		/// </summary>
		public static java.util.Collection DecodeAssetStereotypes(Object[] src)
		{
			if(src == null)
				return new java.util.ArrayList();
			AssetStereotype js;
			java.util.Collection wr = new java.util.ArrayList();
			for(int i = 0; i < src.Length; i++)
			{
				js = (AssetStereotype)src[i];
				wr.add(DecodeAssetStereotype(js));
			}

			return wr;
		}

		public static AssetStereotype[] EncodeAssetStereotypes(com.selrorex.common.ArrayListImpl src)
		{
			if(src == null)
				return null;
			AssetStereotype[] enc = new AssetStereotype[src.size()];
			for(int i = 0; i < enc.Length; i++)
				enc[i] = EncodeAssetStereotype((com.selrorex.external.assetsource.AssetStereotype)src.get(i));

			return enc;
		}

		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}

}
