/*
 * Orders metadata Element objects that describe asset changes so that changes to the same
 * classifier, artifact or related asset sort next to each other. The type string given to the
 * constructor picks which attribute is the sort key. When two keys are equal, a remove action
 * comes before an add. If type matches none of the three constants, every pair compares as 0. Two
 * comparators are equal when their type strings are equal.
 */
using System;
namespace com.selrorex.external.assetsource
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/util/Comparator;")]
	public class AssetChangeComparator : java.util.Comparator
	{
		/// <summary>
		/// These are the values type is meant to hold; compare matches type against them with
		/// StringImpl.equals, so string content decides the branch, not reference identity.
		/// </summary>
		public static System.String COMPARE_CLASSIFIERS = "CLASSIFIERS";
		public static System.String COMPARE_ARTIFACTS = "ARTIFACTS";
		public static System.String COMPARE_RELATED_ASSETS = "RELATED_ASSETS";
		
		[com.ms.vjsharp.cor.JavaFlags(0)]
		new public System.String type;
		
		/// <summary>
		/// Sets type after initFields has reset it to null.
		/// </summary>
		public AssetChangeComparator(System.String type):base()
		{
			this.initFields();
			this.type = type;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual System.String getType()
		{
			return type;
		}
		/// <summary>
		/// Both arguments are cast to Element, so the collection being sorted must hold only
		/// Element objects. Example with CLASSIFIERS: names "A" and "B" give a negative result from
		/// compareTo, so "A" sorts first. With the same name, REMOVE_CLASSIFIER against
		/// ADD_CLASSIFIER gives -1. Any other pair of different actions gives 1.
		/// </summary>
		public virtual int compare(System.Object obj1, System.Object obj2)
		{
			int retValue = 0;
			
			com.selrorex.common.metadata.Element a1 = (com.selrorex.common.metadata.Element) obj1;
			com.selrorex.common.metadata.Element a2 = (com.selrorex.common.metadata.Element) obj2;
			
			// The element name holds the change action, such as an add or a remove; it only breaks
			// ties between equal keys.
			System.String action1 = a1.getName();
			System.String action2 = a2.getName();
			
			if (com.ms.vjsharp.lang.StringImpl.equals(type, COMPARE_CLASSIFIERS))
			{
				System.String iv_classifierName1 = a1.getAttributeValue(AssetChange.CLASSIFIER_NAME);
				System.String iv_classifierName2 = a2.getAttributeValue(AssetChange.CLASSIFIER_NAME);
				
				if (com.ms.vjsharp.lang.StringImpl.equals(iv_classifierName1, iv_classifierName2))
				{
					if (com.ms.vjsharp.lang.StringImpl.equals(action1, action2))
						retValue = 0;
					else if (com.ms.vjsharp.lang.StringImpl.equals(action1, AssetChange.REMOVE_CLASSIFIER) && com.ms.vjsharp.lang.StringImpl.equals(action2, AssetChange.ADD_CLASSIFIER))
						retValue = - 1;
					else
						retValue = 1;
				}
				else
				{
					retValue = com.ms.vjsharp.lang.StringImpl.compareTo(iv_classifierName1, iv_classifierName2);
				}
			}
			else if (com.ms.vjsharp.lang.StringImpl.equals(type, COMPARE_ARTIFACTS))
			{
				System.String iv_artifactName1 = a1.getAttributeValue(AssetChange.ARTIFACT_NAME);
				System.String iv_artifactName2 = a2.getAttributeValue(AssetChange.ARTIFACT_NAME);
				
				if (com.ms.vjsharp.lang.StringImpl.equals(iv_artifactName1, iv_artifactName2))
				{
					if (com.ms.vjsharp.lang.StringImpl.equals(action1, action2))
						retValue = 0;
					else if (com.ms.vjsharp.lang.StringImpl.equals(action1, AssetChange.REMOVE_ARTIFACT) && com.ms.vjsharp.lang.StringImpl.equals(action2, AssetChange.ADD_ARTIFACT))
						retValue = - 1;
					else
						retValue = 1;
				}
				else
					retValue = com.ms.vjsharp.lang.StringImpl.compareTo(iv_artifactName1, iv_artifactName2);
			}
			else if (com.ms.vjsharp.lang.StringImpl.equals(type, COMPARE_RELATED_ASSETS))
			{
				System.String iv_relatedAssetName1 = a1.getAttributeValue(AssetChange.RELATED_ASSET_NAME);
				System.String iv_relatedAssetName2 = a2.getAttributeValue(AssetChange.RELATED_ASSET_NAME);
				
				if (com.ms.vjsharp.lang.StringImpl.equals(iv_relatedAssetName1, iv_relatedAssetName2))
				{
					if (com.ms.vjsharp.lang.StringImpl.equals(action1, action2))
						retValue = 0;
					else if (com.ms.vjsharp.lang.StringImpl.equals(action1, AssetChange.REMOVE_RELATED_ASSET) && com.ms.vjsharp.lang.StringImpl.equals(action2, AssetChange.ADD_RELATED_ASSET))
						retValue = - 1;
					else
						retValue = 1;
				}
				else
					retValue = com.ms.vjsharp.lang.StringImpl.compareTo(iv_relatedAssetName1, iv_relatedAssetName2);
			}
			// Stays 0 when type matched no branch, so every pair is equal and a stable sort keeps
			// the input order.
			return retValue;
		}
		
		/// <summary>
		/// The argument is cast to AssetChangeComparator before its type is read, so it must be
		/// one.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			AssetChangeComparator iv_compareObj = (AssetChangeComparator) obj;
			return com.ms.vjsharp.lang.StringImpl.equals(type, iv_compareObj.getType());
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
		private void  initFields()
		{
			type = null;
		}
		/// <summary>
		/// The result of ObjectImpl.clone is discarded; the caller gets the shallow copy made by
		/// base.MemberwiseClone.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public  override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
