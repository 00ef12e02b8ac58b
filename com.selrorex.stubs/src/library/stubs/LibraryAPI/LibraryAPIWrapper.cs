/*
 * Every converter builds a new target object, copies plain fields one by one and passes nested
 * objects and arrays to the matching single-item converter, so a query with its criteria, assets
 * and participants is rebuilt by a chain of calls. All conversion methods are static and read none
 * of the class's fields, so calls need no set-up or order. Null handling follows the return shape:
 * most single-item converters give null for null, Collection and ArrayList decoders give an empty
 * list, and array converters mostly give null. Entity-family converters take an optional
 * destination so a subtype can fill base fields on the same object.
 */
using java.util;
using com.selrorex.common;
using com.selrorex.common.logging;

namespace com.selrorex.library.stubs.LibraryAPI
{
	public partial class LibraryAPIWrapper
	{
		/// <summary>
		/// Static converters between the web-service proxy types (unqualified names) and the
		/// internal library types (fully qualified com.selrorex.external names). Decode methods
		/// turn proxy objects into internal ones and Encode methods do the reverse.
		/// </summary>
		public static string COPYRIGHT = "Copyright (c) 2002-2005 SelroRex, Inc. All rights reserved.";

		private static string CLASS_NAME = "LibraryAPIWrapper";

		private static Logger logger = null;

		private static Hashtable typesTable;

		public LibraryAPIWrapper()
		{
		}

		// classified asset tree methods
		public static com.selrorex.external.library.ClassifiedAssetTree DecodeClassifiedAssetTree(ClassifiedAssetTree CAT)
		{
			// Decoding a tree takes two passes. Each top-level proxy node is decoded with the new
			// tree and a null parent and then added. After that, fixNodesParent walks the finished
			// tree and sets every parent link. A null proxy tree gives null, not an empty tree, so
			// callers must check the result.
			if (CAT == null)
			{
				return null;
			}

			com.selrorex.external.library.ClassifiedAssetTree ext_CAT = new com.selrorex.external.library.ClassifiedAssetTree();

			// A null child array leaves the tree empty; fixNodesParent then iterates an empty
			// child list and returns at once.
			if (CAT.iv_childNodes != null)
			{
				for (int i = 0; i < CAT.iv_childNodes.Length; i++)
				{
					// The parent passed here is null for every top-level node. Correct parent
					// references are set afterwards by fixNodesParent, so this call does not need
					// to know a node's parent.
					com.selrorex.external.library.ClassifierNode node = DecodeClassifierNode(ext_CAT, null, CAT.iv_childNodes[i]);

					ext_CAT.addNode(node);
				}
			}

			// This must run after the loop, because it iterates the tree's own child list and only
			// fixes nodes already in it. Passing null leaves the top-level nodes with no parent
			// node; every deeper node gets the intermediate node that holds it.
			fixNodesParent(ext_CAT.getChildNodes(), null);

			return ext_CAT;
		}

		/// <summary>
		/// Encodes the internal tree by sizing the proxy child array to the internal child list,
		/// then encoding each node in order with the new proxy tree and a null parent. Example: an
		/// internal list of 3 nodes yields a 3-element array whose slot i holds the encoding of
		/// list element i.
		/// </summary>
		public static ClassifiedAssetTree EncodeClassifiedAssetTree(com.selrorex.external.library.ClassifiedAssetTree CAT)
		{
			if (CAT == null)
			{
				return null;
			}

			ClassifiedAssetTree iv_CAT = new ClassifiedAssetTree();
			// A null internal child list gives a zero-length array rather than null, so a non-null
			// proxy tree always carries a child array.
			iv_CAT.iv_childNodes = new ClassifierNode[CAT.iv_childNodes == null ? 0 : CAT.iv_childNodes.size()];

			int size;

			if (CAT.iv_childNodes != null)
			{
				size = CAT.iv_childNodes.size();

				for (int i = 0; i < size; i++)
				{
					// Each list element is cast to the internal ClassifierNode type; any other
					// object in the list throws InvalidCastException.
					iv_CAT.iv_childNodes[i] = EncodeClassifierNode(iv_CAT, null, (com.selrorex.external.library.ClassifierNode)CAT.iv_childNodes.get(i));
				}
			}

			return iv_CAT;
		}


		/// <summary>
		/// Recursively sets each child's parent node to the given parent and descends into every
		/// intermediate node with that node as the new parent. Example: top-level intermediate node
		/// A holding leaf B first gets a null parent, then the recursive call on A's children sets
		/// B's parent to A. Recursion depth equals tree depth.
		/// </summary>
		private static void fixNodesParent(ArrayList children, com.selrorex.external.library.ClassifierNode parent)
		{
			Iterator iter = children.iterator();

			while (iter.hasNext())
			{
				object node = iter.next();

				com.selrorex.external.library.ClassifierNode child = (com.selrorex.external.library.ClassifierNode) node;

				// The cast succeeds for null at the top level. In recursive calls it also
				// succeeds, because parent is always a child that passed the intermediate-node
				// test below.
				child.setParentNode((com.selrorex.external.library.ClassifierIntermediateNode) parent);

				// Only intermediate nodes hold children that need fixing; a leaf ends the descent
				// on its branch.
				if (child is com.selrorex.external.library.ClassifierIntermediateNode)
				{
					fixNodesParent(((com.selrorex.external.library.ClassifierIntermediateNode) child).getChildNodes(), child);
				}
			}
		}


		// Display Assets
		public static Collection DecodeDisplayAssets(object[] prxDisplayAssets)
		{
			// A null proxy array decodes to an empty list, not null, so callers can iterate the
			// result directly.
			if (prxDisplayAssets == null)
			{
				return new ArrayList();
			}

			ArrayList result = new ArrayList();

			for (int i = 0, imax = prxDisplayAssets.Length; i < imax; i++)
			{
				// Every element must be a proxy DisplayAsset or the cast throws. A null element
				// decodes to a null entry, which keeps positions aligned with the input.
				DisplayAsset prxTmp = (DisplayAsset) prxDisplayAssets [i];

				com.selrorex.external.library.DisplayAsset asset = DecodeDisplayAsset(prxTmp);

				result.add(asset);
			}

			return result;
		}

		/// <summary>
		/// The elements are internal DisplayAsset objects, whatever the parameter name says. They
		/// are encoded into a proxy array of the same length and order, and a null input array
		/// gives null.
		/// </summary>
		public static DisplayAsset[] EncodeDisplayAssets(object[] prxDisplayAssets)
		{
			if (prxDisplayAssets == null)
			{
				return null;
			}

			DisplayAsset[] assets = new DisplayAsset[prxDisplayAssets.Length];

			for (int i = 0, imax = prxDisplayAssets.Length; i < imax; i++)
			{
				assets[i] = EncodeDisplayAsset((com.selrorex.external.library.DisplayAsset) prxDisplayAssets [i]);
			}

			return assets;
		}

		public static com.selrorex.external.library.DisplayAsset DecodeDisplayAsset(DisplayAsset prxDispAsset)
		{
			if (prxDispAsset == null)
			{
				return null;
			}

			com.selrorex.external.library.DisplayAsset outDispAsset = new com.selrorex.external.library.DisplayAsset();

			// Name, version and URN go through the internal type's setters, while description and
			// id are written straight to its fields.
			outDispAsset.setAssetName(prxDispAsset.iv_assetName);
			outDispAsset.setAssetVersion(prxDispAsset.iv_assetVersion);
			outDispAsset.iv_assetDescription = prxDispAsset.iv_assetDescription;
			outDispAsset.setAssetURNString(prxDispAsset.iv_assetURNString);
			outDispAsset.iv_assetId = prxDispAsset.iv_assetId;

			return outDispAsset;

		}

		/// <summary>
		/// Reverse of DecodeDisplayAsset. It reads all five fields directly from the internal
		/// object, and null maps to null.
		/// </summary>
		public static DisplayAsset EncodeDisplayAsset(com.selrorex.external.library.DisplayAsset prxDispAsset)
		{
			if (prxDispAsset == null)
			{
				return null;
			}

			DisplayAsset result = new DisplayAsset();

			result.iv_assetName = prxDispAsset.iv_assetName;
			result.iv_assetVersion = prxDispAsset.iv_assetVersion;
			result.iv_assetDescription = prxDispAsset.iv_assetDescription;
			result.iv_assetURNString = prxDispAsset.iv_assetURNString;
			result.iv_assetId = prxDispAsset.iv_assetId;

			return result;
		}

		// Asset Identifiers
		public static Collection DecodeAssetIdentifiers(object[] prxDisplayAssets)
		{
			// Null input decodes to an empty list. Each element is cast to the proxy
			// AssetIdentifier before decoding, so a wrongly typed element throws.
			if (prxDisplayAssets == null)
			{
				return new ArrayList();
			}

			ArrayList result = new ArrayList();

			for (int i = 0, imax = prxDisplayAssets.Length; i < imax; i++)
			{
				AssetIdentifier prxTmp = (AssetIdentifier) prxDisplayAssets [i];

				com.selrorex.external.assetsource.AssetIdentifier asset = DecodeAssetIdentifier(prxTmp);

				result.add(asset);
			}

			return result;
		}

		/// <summary>
		/// Takes a Collection rather than an array and walks it with an iterator, filling the
		/// result by a separate index. The array is sized from size() before iteration, so the
		/// count must match the number of elements the iterator returns.
		/// </summary>
		public static AssetIdentifier[] EncodeAssetIdentifiers(Collection prxDisplayAssets)
		{
			if (prxDisplayAssets == null)
			{
				return null;
			}

			AssetIdentifier[] assets = new AssetIdentifier[prxDisplayAssets.size()];
			Iterator iter = prxDisplayAssets.iterator();

			int i = 0;
			while (iter.hasNext())
			{
				com.selrorex.external.assetsource.AssetIdentifier id = (com.selrorex.external.assetsource.AssetIdentifier)iter.next();

				assets[i] = EncodeAssetIdentifier(id);
				i++;
			}

			return assets;
		}

		/// <summary>
		/// Copies the nine identifier fields one to one by direct field assignment, so no setter on
		/// the internal object runs.
		/// </summary>
		public static com.selrorex.external.assetsource.AssetIdentifier DecodeAssetIdentifier(AssetIdentifier prxDispAsset)
		{
			if (prxDispAsset == null)
			{
				return null;
			}

			com.selrorex.external.assetsource.AssetIdentifier outAssetIdentifier = new com.selrorex.external.assetsource.AssetIdentifier();

			outAssetIdentifier.iv_assetId = prxDispAsset.iv_assetId;
			outAssetIdentifier.iv_assetName = prxDispAsset.iv_assetName;
			outAssetIdentifier.iv_assetState = prxDispAsset.iv_assetState;
			outAssetIdentifier.iv_assetType = prxDispAsset.iv_assetType;
			outAssetIdentifier.iv_assetVersion = prxDispAsset.iv_assetVersion;
			outAssetIdentifier.iv_completingUser = prxDispAsset.iv_completingUser;
			outAssetIdentifier.iv_description = prxDispAsset.iv_description;
			outAssetIdentifier.iv_lastModifiedTime = prxDispAsset.iv_lastModifiedTime;
			outAssetIdentifier.iv_lockedBy = prxDispAsset.iv_lockedBy;

			return outAssetIdentifier;

		}

		/// <summary>
		/// Mirror of DecodeAssetIdentifier over the same nine fields; null maps to null.
		/// </summary>
		public static AssetIdentifier EncodeAssetIdentifier(com.selrorex.external.assetsource.AssetIdentifier prxDispAsset)
		{
			if (prxDispAsset == null)
			{
				return null;
			}

			AssetIdentifier result = new AssetIdentifier();

			result.iv_assetId = prxDispAsset.iv_assetId;
			result.iv_assetName = prxDispAsset.iv_assetName;
			result.iv_assetState = prxDispAsset.iv_assetState;
			result.iv_assetType = prxDispAsset.iv_assetType;
			result.iv_assetVersion = prxDispAsset.iv_assetVersion;
			result.iv_completingUser = prxDispAsset.iv_completingUser;
			result.iv_description = prxDispAsset.iv_description;
			result.iv_lastModifiedTime = prxDispAsset.iv_lastModifiedTime;
			result.iv_lockedBy = prxDispAsset.iv_lockedBy;

			return result;
		}

		public static com.selrorex.external.library.AssetLicense DecodeAssetLicense(AssetLicense src)
		{
			// A license whose five fields are all null is treated as absent and decodes to null,
			// just like a null reference. Example: a proxy license with only a requester set
			// passes this test and is decoded, while one with nothing set returns null.
			if (src == null || (src.m_assetLicenseStatus == null &&
								src.m_assetURN == null &&
								src.m_licenseURN == null &&
								src.m_requester == null &&
								src.m_statusName == null))
			{
				return null;
			}

			com.selrorex.external.library.AssetLicense dest = new com.selrorex.external.library.AssetLicense();

			// The status is a nested object and goes through its own decoder, which maps a null
			// status to null.
			dest.m_assetLicenseStatus = DecodeAssetLicenseStatus(src.m_assetLicenseStatus);
			dest.m_assetURN = src.m_assetURN;
			dest.m_licenseURN = src.m_licenseURN;
			dest.m_requester = src.m_requester;
			dest.m_statusName = src.m_statusName;

			return dest;
		}

		public static AssetLicense EncodeAssetLicense(com.selrorex.external.library.AssetLicense src)
		{
			// Encoding has no all-fields-null test, so an internal license with every field null
			// still produces a proxy license.
			if (src == null)
			{
				return null;
			}

			AssetLicense dest = new AssetLicense();

			dest.m_assetLicenseStatus = EncodeAssetLicenseStatus(src.m_assetLicenseStatus);
			dest.m_assetURN = src.m_assetURN;
			dest.m_licenseURN = src.m_licenseURN;
			dest.m_requester = src.m_requester;
			dest.m_statusName = src.m_statusName;

			return dest;
		}


		/// <summary>
		/// Status objects carry only a name, copied directly in each direction.
		/// </summary>
		public static com.selrorex.external.library.AssetLicenseStatus DecodeAssetLicenseStatus(AssetLicenseStatus src)
		{
			if (src == null)
			{
				return null;
			}

			com.selrorex.external.library.AssetLicenseStatus dest = new com.selrorex.external.library.AssetLicenseStatus();

			dest.mName = src.mName;

			return dest;
		}

		public static AssetLicenseStatus EncodeAssetLicenseStatus(com.selrorex.external.library.AssetLicenseStatus src)
		{
			if (src == null)
			{
				return null;
			}

			AssetLicenseStatus dest = new AssetLicenseStatus();

			dest.mName = src.mName;

			return dest;
		}

		// Asset Queries

		public static Collection DecodeTACIdentifiers(object[] prxTAQs, bool bTAQ)
		{
			// Decodes query identifiers and stamps each one with a type chosen by the flag,
			// overriding whatever type the proxy carried. Example: with bTAQ false, an identifier
			// received as TAQ comes back typed TCS. A null array gives an empty list.
			if (prxTAQs == null)
			{
				return new ArrayList();
			}

			ArrayList result = new ArrayList();

			for (int i = 0, imax = prxTAQs.Length; i < imax; i++)
			{
				AssetQueryIdentifier prxTmp = (AssetQueryIdentifier) prxTAQs [i];

				com.selrorex.external.library.AssetQueryIdentifier TAQ = DecodeTACIdentifier(prxTmp);

				// This setType call runs after DecodeTACIdentifier has already set the proxy's own
				// type, so the flag always decides the final type.
				if (bTAQ)
				{
					TAQ.setType("TAQ");
				}
				else
				{
					TAQ.setType("TCS");

				}

				result.add(TAQ);
			}

			return result;
		}

		/// <summary>
		/// Encoding mirrors decoding. Each encoded identifier's iv_type is overwritten from the
		/// flag after EncodeTACIdentifier copied the internal type. A null input array gives null.
		/// </summary>
		public static AssetQueryIdentifier[] EncodeTACIdentifiers(object[] prxTAQs, bool bTAQ)
		{
			if (prxTAQs == null)
			{
				return null;
			}

			AssetQueryIdentifier[] TAQs = new AssetQueryIdentifier[prxTAQs.Length];

			for (int i = 0, imax = prxTAQs.Length; i < imax; i++)
			{
				TAQs[i] = EncodeTACIdentifier((com.selrorex.external.library.AssetQueryIdentifier) prxTAQs [i]);

				if (bTAQ)
				{
					TAQs[i].iv_type = "TAQ";
				}
				else
				{
					TAQs[i].iv_type = "TCS";
				}
			}

			return TAQs;
		}

		public static com.selrorex.external.library.AssetQueryIdentifier DecodeTACIdentifier(AssetQueryIdentifier TACId)
		{
			if (TACId == null)
			{
				return null;
			}

			com.selrorex.external.library.AssetQueryIdentifier decodedTAQId = new com.selrorex.external.library.AssetQueryIdentifier();

			// The proxy field iv_projectName is passed to setProjectURN. The rerun flag and
			// subscription are copied to fields directly rather than through setters.
			decodedTAQId.setLibraryID(TACId.iv_libraryID);
			decodedTAQId.setName(TACId.iv_name);
			decodedTAQId.setProjectURN(TACId.iv_projectName);
			decodedTAQId.setType(TACId.iv_type);
			decodedTAQId.setUserID(TACId.iv_userID);
			decodedTAQId.setURN(TACId.iv_urn);
			decodedTAQId.isNeedRerun  = TACId.isNeedRerun;
			decodedTAQId.iv_subscribed = TACId.iv_subscribed;

			return decodedTAQId;

		}

		/// <summary>
		/// Reads through getters and maps getProjectURN back into iv_projectName; the subscription
		/// flag is copied directly.
		/// </summary>
		public static AssetQueryIdentifier EncodeTACIdentifier(com.selrorex.external.library.AssetQueryIdentifier extTACId)
		{
			if (extTACId == null)
			{
				return null;
			}

			AssetQueryIdentifier encTACId = new AssetQueryIdentifier();

			encTACId.iv_libraryID = extTACId.getLibraryID();
			encTACId.iv_name = extTACId.getName();
			encTACId.iv_projectName = extTACId.getProjectURN();
			encTACId.iv_type = extTACId.getType();
			encTACId.iv_userID = extTACId.getUserID();
			encTACId.iv_urn = extTACId.getURN();
			encTACId.iv_subscribed = extTACId.iv_subscribed;

			return encTACId;
		}


		/// <summary>
		/// Decodes a standard query in three groups. The query-scope flags and subscription are
		/// assigned directly; identity, dates and status go through setters; and participants,
		/// criteria and attached assets go through their own decoders.
		/// </summary>
		public static com.selrorex.external.library.StandardQuery DecodeTAQ(StandardQuery TAQ)
		{
			if (TAQ == null)
			{
				return null;
			}

			com.selrorex.external.library.StandardQuery decl_TAQ = new com.selrorex.external.library.StandardQuery();

			// The query* fields are assigned as they are, without any conversion between the two
			// types.
			decl_TAQ.iv_queryFunctionDescriptions = TAQ.iv_queryFunctionDescriptions;
			decl_TAQ.iv_queryFunctionNames = TAQ.iv_queryFunctionNames;
			decl_TAQ.iv_queryAssetDescriptions = TAQ.iv_queryAssetDescriptions;
			decl_TAQ.iv_queryAssetNames = TAQ.iv_queryAssetNames;
			decl_TAQ.iv_queryAllClassifiers = TAQ.iv_queryAllClassifiers;
			decl_TAQ.iv_queryArtifacts = TAQ.iv_queryArtifacts;
			decl_TAQ.iv_queryOverviews = TAQ.iv_queryOverviews;

			decl_TAQ.iv_subscribed = TAQ.iv_subscribed;

			decl_TAQ.setAssetNameSpecification(TAQ.iv_assetNameSpecification);
			decl_TAQ.setDescription(TAQ.iv_description);
			decl_TAQ.setLibraryID(TAQ.iv_libraryID);
			decl_TAQ.setName(TAQ.iv_name);
			decl_TAQ.setProjectURN(TAQ.iv_projectNAme);
			decl_TAQ.setURN(TAQ.iv_urn);
			decl_TAQ.setUserID(TAQ.iv_userID);
			decl_TAQ.setCreatedDate(TAQ.iv_createdDate);
			decl_TAQ.setLastModifiedDate(TAQ.iv_lastModifiedDate);
			// DecodeProjectUsers returns null for a null participant array, so the query may
			// receive null participants.
			decl_TAQ.setParticipants(DecodeProjectUsers(TAQ.iv_participants));
			decl_TAQ.setStatusName(TAQ.iv_statusName);
			// DecodeNFRs is declared to return Collection but always builds an ArrayList, which is
			// why this cast holds.
			decl_TAQ.setNonFunctionalRequirements((ArrayList) DecodeNFRs(TAQ.iv_NFRs));
			// Attached assets decode to an ArrayList that is never null; a null proxy array
			// becomes an empty list.
			decl_TAQ.setAttachedAssets(DecodeSelectedAssets(TAQ.iv_attachedAssets));
			decl_TAQ.iv_matchAllTokens = TAQ.iv_matchAllTokens;
			decl_TAQ.isNeedRerun = TAQ.isNeedRerun;
			return decl_TAQ;

		}

		/// <summary>
		/// Decodes each element with DecodeSelectedAsset, keeping input order and keeping null
		/// elements as null entries.
		/// </summary>
		public static ArrayList DecodeSelectedAssets(object[] prxSelAssetsList)
		{
			if (prxSelAssetsList == null) return new ArrayList();

			ArrayList outSelAssetsList = new ArrayList();

			for (int i = 0, imax = prxSelAssetsList.Length; i < imax; i++)
			{
				outSelAssetsList.add(DecodeSelectedAsset(prxSelAssetsList[i]));
			}

			return outSelAssetsList;
		}

		public static object DecodeSelectedAsset(object prxSelectedAsset)
		{
			if (prxSelectedAsset == null) return null;

			// Dispatches on the runtime proxy type. Standard-query assets take this branch, and
			// every other non-null object is cast to the model-based type, so anything that is
			// neither throws.
			if (prxSelectedAsset is StandardQuerySelectedAsset)
			{
				StandardQuerySelectedAsset prxTAQSelectedAsset = (StandardQuerySelectedAsset)prxSelectedAsset;

				com.selrorex.external.library.StandardQuerySelectedAsset outTAQSelectedAsset = new com.selrorex.external.library.StandardQuerySelectedAsset();

				outTAQSelectedAsset.setName(prxTAQSelectedAsset.iv_name);
				outTAQSelectedAsset.setDescription(prxTAQSelectedAsset.iv_description);
				outTAQSelectedAsset.setURN(prxTAQSelectedAsset.iv_urn);
				outTAQSelectedAsset.setValid(prxTAQSelectedAsset.iv_valid);
				outTAQSelectedAsset.setVersion(prxTAQSelectedAsset.iv_version);

				return outTAQSelectedAsset;
			}

			// Model-based assets carry a score and serialized scoring info on top of the five
			// fields that both kinds share.
			ModelBasedQuerySelectedAsset prxTCSSelectedAsset = (ModelBasedQuerySelectedAsset) prxSelectedAsset;

			com.selrorex.external.library.ModelBasedQuerySelectedAsset outTCSSelectedAsset = new com.selrorex.external.library.ModelBasedQuerySelectedAsset();

			outTCSSelectedAsset.setName(prxTCSSelectedAsset.iv_name);
			outTCSSelectedAsset.setDescription(prxTCSSelectedAsset.iv_description);
			outTCSSelectedAsset.setURN(prxTCSSelectedAsset.iv_urn);
			outTCSSelectedAsset.setValid(prxTCSSelectedAsset.iv_valid);
			outTCSSelectedAsset.setVersion(prxTCSSelectedAsset.iv_version);
			outTCSSelectedAsset.setScore(prxTCSSelectedAsset.iv_score);
			outTCSSelectedAsset.setSerializedScoringInfo(prxTCSSelectedAsset.iv_scoringInfo);

			return outTCSSelectedAsset;
		}

		public static Collection DecodeNFRs(object[] NFRs)
		{
			// A null array gives an empty ArrayList; otherwise each criterion is decoded in order
			// with DecodeNFR, and null elements stay null.
			if (NFRs == null)
			{
				return new ArrayList();
			}

			ArrayList outNFRs = new ArrayList();

			for (int i = 0, imax = NFRs.Length; i < imax; i++)
			{
				outNFRs.add(DecodeNFR(NFRs[i]));
			}

			return outNFRs;
		}

		public static object DecodeNFR(object prxNFR)
		{
			if (prxNFR == null)
			{
				return null;
			}

			com.selrorex.external.assetsource.ClassifierCriteria outNFR = null;

			// The internal criterion is built by testing the proxy's runtime type against three
			// kinds in order: ordered, closed enumeration and open enumeration. outNFR stays null
			// until one branch matches. Ordered criteria carry a value type and a minimum and
			// maximum, all set through setters.
			if (prxNFR is OrderedClassifierCriteria)
			{
				OrderedClassifierCriteria prxOrderPrxNFR = (OrderedClassifierCriteria) prxNFR;

				com.selrorex.external.assetsource.OrderedClassifierCriteria outOrderNFR = new com.selrorex.external.assetsource.OrderedClassifierCriteria();

				outOrderNFR.setName(prxOrderPrxNFR.iv_name);
				outOrderNFR.setValueType(prxOrderPrxNFR.iv_valueType);
				outOrderNFR.setMaxValue(prxOrderPrxNFR.iv_maxValue);
				outOrderNFR.setMinValue(prxOrderPrxNFR.iv_minValue);

				outNFR = outOrderNFR;
			}
			else if (prxNFR is ClosedEnumClassifierCriteria)
			{
				ClosedEnumClassifierCriteria prxClosedPrxNFR = (ClosedEnumClassifierCriteria) prxNFR;

				com.selrorex.external.assetsource.ClosedEnumClassifierCriteria outClosedNFR = new com.selrorex.external.assetsource.ClosedEnumClassifierCriteria();

				outClosedNFR.setName(prxClosedPrxNFR.iv_name);
				outClosedNFR.setMultiValued(prxClosedPrxNFR.iv_multiValueClassifier);

				// Closed enumeration arrays are rebuilt element by element into new ArrayLists, so
				// a null proxy array becomes an empty list rather than null.
				ArrayList temp = new ArrayList();

				if (prxClosedPrxNFR.iv_validValues != null)
				{
					for (int i = 0, imax = prxClosedPrxNFR.iv_validValues.Length; i < imax; i++)
					{
						temp.add(prxClosedPrxNFR.iv_validValues[i]);
					}
				}

				outClosedNFR.setValidValues(temp);

				// A fresh list is created for the selected values, so the valid and selected
				// values never share one list object.
				temp = new ArrayList();

				if (prxClosedPrxNFR.iv_selectedValues != null)
				{
					for (int i = 0, imax = prxClosedPrxNFR.iv_selectedValues.Length; i < imax; i++)
					{
						temp.add(prxClosedPrxNFR.iv_selectedValues[i]);
					}
				}

				outClosedNFR.setSelectedValues(temp);

				outNFR = outClosedNFR;
			}
			else if (prxNFR is OpenEnumClassifierCriteria)
			{
				OpenEnumClassifierCriteria prxOpenPrxNFR = (OpenEnumClassifierCriteria) prxNFR;

				com.selrorex.external.assetsource.OpenEnumClassifierCriteria outOpenNFR = new com.selrorex.external.assetsource.OpenEnumClassifierCriteria();

				outOpenNFR.setName(prxOpenPrxNFR.iv_name);
				outOpenNFR.setMultiValued(prxOpenPrxNFR.iv_multiValueClassifier);

				// Open enumeration criteria hold suggested values instead of valid values,
				// converted the same way, so null arrays become empty lists.
				ArrayList temp = new ArrayList();

				if (prxOpenPrxNFR.iv_suggestedValues != null)
				{
					for (int i = 0, imax = prxOpenPrxNFR.iv_suggestedValues.Length; i < imax; i++)
					{
						temp.add(prxOpenPrxNFR.iv_suggestedValues[i]);
					}
				}

				outOpenNFR.setSuggestedValues(temp);

				temp = new ArrayList();

				if (prxOpenPrxNFR.iv_selectedValues != null)
				{
					for (int i = 0, imax = prxOpenPrxNFR.iv_selectedValues.Length; i < imax; i++)
					{
						temp.add(prxOpenPrxNFR.iv_selectedValues[i]);
					}
				}

				outOpenNFR.setSelectedValues(temp);

				outNFR = outOpenNFR;
			}

			// Runs after the subtype branches and applies to any input that is a
			// ClassifierCriteria. It writes the value type straight to the field of the object
			// built above.
			if (prxNFR is ClassifierCriteria)
			{
				ClassifierCriteria prxALLPrxNFR = (ClassifierCriteria) prxNFR;

				outNFR.iv_valueType = prxALLPrxNFR.iv_valueType;
			}

			return outNFR;
		}

		public static com.selrorex.external.library.ModelBasedQuery DecodeTCS(ModelBasedQuery TCS)
		{
			// Follows the DecodeTAQ pattern for identity, dates, participants, criteria, attached
			// assets and status, and adds the reference model and the selected functions. A null
			// query gives null.
			if (TCS == null)
			{
				return null;
			}

			com.selrorex.external.library.ModelBasedQuery decl_TCS = new com.selrorex.external.library.ModelBasedQuery();

			decl_TCS.setDescription(TCS.iv_description);
			decl_TCS.setLibraryID(TCS.iv_libraryID);
			decl_TCS.setName(TCS.iv_name);
			decl_TCS.setProjectURN(TCS.iv_projectNAme);
			decl_TCS.setURN(TCS.iv_urn);
			decl_TCS.setUserID(TCS.iv_userID);
			decl_TCS.setCreatedDate(TCS.iv_createdDate);
			decl_TCS.setLastModifiedDate(TCS.iv_lastModifiedDate);
			decl_TCS.setParticipants(DecodeProjectUsers(TCS.iv_participants));

			// The reference model is set only when present, so a null one leaves the new query's
			// default in place instead of calling the setter with null.
			if (TCS.iv_drm != null)
			{
				decl_TCS.setReferenceModel(DecodeReferenceModel(TCS.iv_drm));
			}

			decl_TCS.setNonFunctionalRequirements((ArrayList) DecodeNFRs(TCS.iv_NFRs));
			decl_TCS.setAttachedAssets(DecodeSelectedAssets(TCS.iv_attachedAssets));
			// Selected functions become an ArrayList that is empty, not null, when the proxy has
			// none.
			decl_TCS.setSelectedFunctions(DecodeSelectedFunctions(TCS.iv_functions));
			decl_TCS.setStatusName(TCS.iv_statusName);
			decl_TCS.isNeedRerun = TCS.isNeedRerun;
			decl_TCS.iv_subscribed = TCS.iv_subscribed;

			return decl_TCS;
		}

		/// <summary>
		/// Builds one new internal user per element, in the same order. Each element must be
		/// non-null, because its fields are read without a check. This array form copies the
		/// manager flag and contact fields but neither the anonymous flag nor roles, which the
		/// single-user DecodeProjectUser does copy.
		/// </summary>
		public static com.selrorex.external.library.ProjectUser[] DecodeProjectUsers(ProjectUser[] src)
		{
			if (src == null)
			{
				return null;
			}

			com.selrorex.external.library.ProjectUser[] dest = new com.selrorex.external.library.ProjectUser[src.Length];

			for (int i = 0; i < src.Length; i++)
			{
				dest[i] = new com.selrorex.external.library.ProjectUser();

				dest[i].setProjectManager(src[i].isProjectManager);
				dest[i].mAccountName = src[i].mAccountName;
				dest[i].mEmail = src[i].mEmail;
				dest[i].mFirstName = src[i].mFirstName;
				dest[i].mLastName = src[i].mLastName;
				dest[i].mProjectURN = src[i].mProjectURN;
				dest[i].mURN = src[i].mURN;
			}

			return dest;
		}

		/// <summary>
		/// Array mirror of DecodeProjectUsers. It copies the same fields, and its elements must
		/// also be non-null.
		/// </summary>
		public static ProjectUser[] EncodeProjectUsers(com.selrorex.external.library.ProjectUser[] src)
		{
			if (src == null)
			{
				return null;
			}

			ProjectUser[] dest = new ProjectUser[src.Length];

			for (int i = 0; i < src.Length; i++)
			{
				dest[i] = new ProjectUser();

				dest[i].isProjectManager = src[i].isProjectManager();
				dest[i].mAccountName = src[i].mAccountName;
				dest[i].mEmail = src[i].mEmail;
				dest[i].mFirstName = src[i].mFirstName;
				dest[i].mLastName = src[i].mLastName;
				dest[i].mProjectURN = src[i].mProjectURN;
				dest[i].mURN = src[i].mURN;
			}

			return dest;
		}

		public static StandardQuery EncodeTAQ(com.selrorex.external.library.StandardQuery TAQ)
		{
			if (TAQ == null)
			{
				return null;
			}

			// makeArraysForSerialization is called on the source query before anything is read, so
			// every field copied below sees the query as that call leaves it. Keep this call ahead
			// of the copies.
			TAQ.makeArraysForSerialization();

			StandardQuery outTAQ = new StandardQuery();

			outTAQ.iv_queryFunctionDescriptions = TAQ.iv_queryFunctionDescriptions;
			outTAQ.iv_queryFunctionNames = TAQ.iv_queryFunctionNames;
			outTAQ.iv_queryAssetDescriptions = TAQ.iv_queryAssetDescriptions;
			outTAQ.iv_queryAssetNames = TAQ.iv_queryAssetNames;
			outTAQ.iv_queryAllClassifiers = TAQ.iv_queryAllClassifiers;
			outTAQ.iv_queryArtifacts = TAQ.iv_queryArtifacts;
			outTAQ.iv_queryOverviews = TAQ.iv_queryOverviews;
			outTAQ.iv_assetNameSpecification= TAQ.getAssetNameSpecification();
			outTAQ.iv_description= TAQ.getDescription();
			outTAQ.iv_libraryID= TAQ.getLibraryID();
			outTAQ.iv_name= TAQ.getName();
			outTAQ.iv_projectNAme= TAQ.getProjectURN();
			outTAQ.iv_urn= TAQ.getURN();
			outTAQ.iv_userID= TAQ.getUserID();
			// getAttachedAssets and getNonFunctionalRequirements feed encoders that take an
			// ArrayList; each encoder returns null for a null list.
			outTAQ.iv_attachedAssets = EncodeSelectedAssets(TAQ.getAttachedAssets());
			outTAQ.iv_NFRs = EncodeNFRs(TAQ.getNonFunctionalRequirements());
			outTAQ.iv_lastModifiedDate = TAQ.iv_lastModifiedDate;
			outTAQ.iv_createdDate = TAQ.iv_createdDate;
			outTAQ.iv_statusName = TAQ.getStatusName();
			outTAQ.isNeedRerun = TAQ.isNeedRerun;
			outTAQ.iv_subscribed = TAQ.iv_subscribed;
			outTAQ.iv_matchAllTokens = TAQ.iv_matchAllTokens;
			// Participants use the array encoder, which returns null for a null array.
			outTAQ.iv_participants = EncodeProjectUsers(TAQ.iv_participants);

			return outTAQ;

		}

		public static ModelBasedQuery EncodeTCS(com.selrorex.external.library.ModelBasedQuery TCS)
		{
			if (TCS == null)
			{
				return null;
			}

			// Same pattern as EncodeTAQ: makeArraysForSerialization comes first and the copies
			// follow. The reference model is encoded only when present, so otherwise iv_drm keeps
			// its default.
			TCS.makeArraysForSerialization();

			ModelBasedQuery outTCS = new ModelBasedQuery();

			outTCS.iv_description = TCS.getDescription();
			outTCS.iv_libraryID = TCS.getLibraryID();
			outTCS.iv_name = TCS.getName();
			outTCS.iv_projectNAme = TCS.getProjectURN();
			outTCS.iv_urn = TCS.getURN();
			outTCS.iv_userID = TCS.getUserID();

			if (TCS.getReferenceModel() != null)
			{
				outTCS.iv_drm = EncodeDRM(TCS.getReferenceModel());
			}

			outTCS.iv_attachedAssets = EncodeSelectedAssets(TCS.getAttachedAssets());
			// toArray is called directly on the selected-functions list, so that list must be
			// non-null. Its elements must be internal SelectedFunction objects for the object[]
			// EncodeFunctions overload.
			outTCS.iv_functions = EncodeFunctions((object[]) TCS.getSelectedFunctions().toArray());
			outTCS.iv_NFRs = EncodeNFRs(TCS.getNonFunctionalRequirements());
			outTCS.iv_lastModifiedDate = TCS.iv_lastModifiedDate;
			outTCS.iv_createdDate = TCS.iv_createdDate;
			outTCS.iv_statusName = TCS.getStatusName();
			outTCS.isNeedRerun = TCS.isNeedRerun;
			outTCS.iv_subscribed = TCS.iv_subscribed;
			outTCS.iv_participants = EncodeProjectUsers(TCS.iv_participants);

			return outTCS;
		}

		/// <summary>
		/// Copies the four reference-model fields directly. EncodeReferenceModels also uses it for
		/// each element.
		/// </summary>
		public static ReferenceModel EncodeDRM(com.selrorex.external.library.ReferenceModel DRM)
		{
			if (DRM == null)
			{
				return null;
			}

			ReferenceModel result = new ReferenceModel();

			result.iv_assetID = DRM.iv_assetID;
			result.iv_description = DRM.iv_description;
			result.iv_name = DRM.iv_name;
			result.iv_urn = DRM.iv_urn;

			return result;
		}

		/// <summary>
		/// Reads a selected function through its getters, mapping getICInterfaceName to
		/// iv_interfaceName and getICName to iv_icname; the weight passes through unchanged.
		/// </summary>
		public static SelectedFunction EncodeFunction(com.selrorex.external.library.SelectedFunction AFunction)
		{
			if (AFunction == null)
			{
				return null;
			}

			SelectedFunction prxAFunction = new SelectedFunction();

			prxAFunction.iv_name = AFunction.getName();
			prxAFunction.iv_weight = AFunction.getWeight();
			prxAFunction.iv_interfaceName = AFunction.getICInterfaceName();
			prxAFunction.iv_icname = AFunction.getICName();
			prxAFunction.iv_signature = AFunction.getSignature();
			prxAFunction.iv_urn = AFunction.getURN();
			prxAFunction.iv_DRMURN = AFunction.getDRMURN();

			return prxAFunction;
		}

		/// <summary>
		/// This overload takes object[] and casts each element to the internal SelectedFunction.
		/// The other EncodeFunctions overload handles AssetFunction arrays, and the argument type
		/// picks between them.
		/// </summary>
		public static SelectedFunction[] EncodeFunctions(object[] AFunctions)
		{
			if (AFunctions == null)
			{
				return null;
			}

			SelectedFunction[] result = new SelectedFunction[AFunctions.Length];

			for (int i = 0, imax = AFunctions.Length; i < imax; i++)
			{
				result[i] = EncodeFunction((com.selrorex.external.library.SelectedFunction) AFunctions [i]);
			}

			return result;
		}

		/// <summary>
		/// Encodes each selected asset in list order. EncodeSelectedAsset returns object, so each
		/// result is cast to SelectedAsset before it is stored.
		/// </summary>
		public static SelectedAsset[] EncodeSelectedAssets(ArrayList SelAssetsList)
		{
			if (SelAssetsList == null)
			{
				return null;
			}

			SelectedAsset[] result = new SelectedAsset[SelAssetsList.size()];

			for (int i = 0, imax = SelAssetsList.size(); i < imax; i++)
			{
				result[i] = (SelectedAsset) EncodeSelectedAsset((com.selrorex.external.library.SelectedAsset) SelAssetsList.get(i));
			}

			return result;
		}

		public static object EncodeSelectedAsset(com.selrorex.external.library.SelectedAsset SelectedAsset)
		{
			// Only model-based assets take this branch. Any other input is encoded as a
			// standard-query asset, so an object of a third kind fails the cast below.
			if (SelectedAsset is com.selrorex.external.library.ModelBasedQuerySelectedAsset)
			{
				ModelBasedQuerySelectedAsset encSelAsset = new ModelBasedQuerySelectedAsset();

				com.selrorex.external.library.ModelBasedQuerySelectedAsset selAsset = (com.selrorex.external.library.ModelBasedQuerySelectedAsset) SelectedAsset;

				encSelAsset.iv_name = selAsset.getName();
				encSelAsset.iv_description = selAsset.getDescription();
				encSelAsset.iv_urn = selAsset.getURN();
				encSelAsset.iv_valid = selAsset.isValid();
				encSelAsset.iv_version = selAsset.getVersion();
				encSelAsset.iv_score = selAsset.getScore();
				encSelAsset.iv_scoringInfo = selAsset.getSerializedScoringInfo();

				return encSelAsset;
			}

			StandardQuerySelectedAsset encStdSelAsset = new StandardQuerySelectedAsset();

			com.selrorex.external.library.StandardQuerySelectedAsset stdSelAsset = (com.selrorex.external.library.StandardQuerySelectedAsset) SelectedAsset;

			encStdSelAsset.iv_name = stdSelAsset.getName();
			encStdSelAsset.iv_description = stdSelAsset.getDescription();
			encStdSelAsset.iv_urn = stdSelAsset.getURN();
			encStdSelAsset.iv_valid = stdSelAsset.isValid();
			encStdSelAsset.iv_version = stdSelAsset.getVersion();

			return encStdSelAsset;
		}

		/// <summary>
		/// Encodes each criterion and casts the object result to ClassifierCriteria. A criterion of
		/// none of the three handled kinds leaves a null entry, because EncodeNFR returns null for
		/// it.
		/// </summary>
		public static ClassifierCriteria[] EncodeNFRs(ArrayList NFRs)
		{
			if (NFRs == null)
			{
				return null;
			}

			ClassifierCriteria[] result = new ClassifierCriteria[NFRs.size()];

			for (int i = 0, imax = NFRs.size(); i < imax; i++)
			{
				result[i] = (ClassifierCriteria) EncodeNFR(NFRs.get(i));
			}

			return result;
		}

		public static object EncodeNFR(object NFR)
		{
			// Null maps to null before the cast that follows, which requires every other input to
			// be an internal ClassifierCriteria.
			if (NFR == null)
			{
				return null;
			}

			((com.selrorex.external.assetsource.ClassifierCriteria)NFR).makeArraysForSerialization();

			// Comes after makeArraysForSerialization on the criterion, so the list fields read in
			// the branches below are taken after that call. encNFR stays null when no branch
			// matches.
			object encNFR = null;

			if (NFR is com.selrorex.external.assetsource.OrderedClassifierCriteria)
			{
				com.selrorex.external.assetsource.OrderedClassifierCriteria orderNFR = (com.selrorex.external.assetsource.OrderedClassifierCriteria) NFR;

				OrderedClassifierCriteria encOrderNFR = new OrderedClassifierCriteria();

				encOrderNFR.iv_name = orderNFR.getName();
				// Of the three branches, only the ordered one copies the value type into the
				// proxy.
				encOrderNFR.iv_valueType = orderNFR.iv_valueType;
				encOrderNFR.iv_maxValue = orderNFR.getMaxValue();
				encOrderNFR.iv_minValue = orderNFR.getMinValue();

				encNFR = encOrderNFR;
			}
			else if (NFR is com.selrorex.external.assetsource.ClosedEnumClassifierCriteria)
			{
				com.selrorex.external.assetsource.ClosedEnumClassifierCriteria closedNFR = (com.selrorex.external.assetsource.ClosedEnumClassifierCriteria) NFR;
				// makeArraysForSerialization is called a second time for closed criteria, on the
				// already-cast object.
				closedNFR.makeArraysForSerialization();
				ClosedEnumClassifierCriteria encClosedNFR = new ClosedEnumClassifierCriteria();

				encClosedNFR.iv_multiValueClassifier = closedNFR.isMultiValued();
				encClosedNFR.iv_name = closedNFR.getName();
				// The selected and valid value lists must be ArrayListImpl instances. toArray with
				// an empty string array returns a string array holding exactly the list's
				// elements.
				encClosedNFR.iv_selectedValues = (string[]) ((ArrayListImpl)(closedNFR.iv_selectedValues)).toArray(new string[0]);
				encClosedNFR.iv_validValues = (string[]) ((ArrayListImpl)(closedNFR.iv_validValues)).toArray(new string[0]);

				encNFR = encClosedNFR;
			}
			else if (NFR is com.selrorex.external.assetsource.OpenEnumClassifierCriteria)
			{
				com.selrorex.external.assetsource.OpenEnumClassifierCriteria openNFR = (com.selrorex.external.assetsource.OpenEnumClassifierCriteria) NFR;

				OpenEnumClassifierCriteria encOpenNFR = new OpenEnumClassifierCriteria();

				encOpenNFR.iv_name = openNFR.getName();
				encOpenNFR.iv_multiValueClassifier = openNFR.isMultiValued();
				// Same conversion as the closed branch, applied to the selected and suggested
				// values.
				encOpenNFR.iv_selectedValues = (string[]) ((ArrayListImpl)(openNFR.iv_selectedValues)).toArray(new string[0]);
				encOpenNFR.iv_suggestedValues = (string[]) ((ArrayListImpl)(openNFR.iv_suggestedValues)).toArray(new string[0]);
				encNFR = encOpenNFR;
			}

			return encNFR;
		}

		public static string[] EncodeList(Collection list)
		{
			// Copies a collection of strings into an array in iteration order. Every element must
			// be a string or the cast throws, and null gives null.
			if (list == null)
			{
				return null;
			}

			string[] enclist = new string[list.size()];

			Iterator iter = list.iterator();
			int i = 0;

			while (iter.hasNext())
			{
				enclist[i] = (string) iter.next();
				i++;
			}
			return enclist;
		}

		// Asset Functions
		public static com.selrorex.external.library.AssetFunction DecodeFunction(AssetFunction AFunction)
		{
			// Asset functions carry only a name and description; decoding sets them through
			// setters and null maps to null.
			if (AFunction == null)
			{
				return null;
			}

			com.selrorex.external.library.AssetFunction decAFunction = new com.selrorex.external.library.AssetFunction();

			decAFunction.setName(AFunction.m_name);
			decAFunction.setDescription(AFunction.m_description);
			return decAFunction;

		}

		public static AssetFunction EncodeFunction(com.selrorex.external.library.AssetFunction AFunction)
		{
			if (AFunction == null)
			{
				return null;
			}

			AssetFunction AEncFunction = new AssetFunction();

			AEncFunction.m_name = AFunction.m_name;
			AEncFunction.m_description = AFunction.m_description;

			return AEncFunction;
		}

		/// <summary>
		/// Returns an array of the same length, and null elements stay null because DecodeFunction
		/// maps null to null. A null input array gives null.
		/// </summary>
		public static com.selrorex.external.library.AssetFunction[] DecodeFunctions(object[] AFunctions)
		{
			if (AFunctions == null)
			{
				return null;
			}

			com.selrorex.external.library.AssetFunction[] out_AFunctions = new com.selrorex.external.library.AssetFunction[AFunctions.Length];

			for (int i = 0, imax = AFunctions.Length; i < imax; i++)
			{
				out_AFunctions[i] = DecodeFunction((AssetFunction) AFunctions [i]);
			}

			return out_AFunctions;
		}

		public static AssetFunction[] EncodeFunctions(com.selrorex.external.library.AssetFunction[] AFunctions)
		{
			if (AFunctions == null)
			{
				return null;
			}

			AssetFunction[] out_AFunctions = new AssetFunction[AFunctions.Length];

			for (int i = 0, imax = AFunctions.Length; i < imax; i++)
			{
				out_AFunctions[i] = EncodeFunction((com.selrorex.external.library.AssetFunction) AFunctions [i]);
			}

			return out_AFunctions;
		}

		/// <summary>
		/// Inverse of EncodeFunction for selected functions: each proxy field feeds the matching
		/// setter, including the IC names and the DRM URN.
		/// </summary>
		public static com.selrorex.external.library.SelectedFunction DecodeSelectedFunction(SelectedFunction AFunction)
		{
			if (AFunction == null)
			{
				return null;
			}

			com.selrorex.external.library.SelectedFunction decAFunction = new com.selrorex.external.library.SelectedFunction();

			decAFunction.setName(AFunction.iv_name);
			decAFunction.setICName(AFunction.iv_icname);
			decAFunction.setICInterfaceName(AFunction.iv_interfaceName);
			decAFunction.setDRMURN(AFunction.iv_DRMURN);
			decAFunction.setSignature(AFunction.iv_signature);
			decAFunction.setURN(AFunction.iv_urn);
			decAFunction.setWeight(AFunction.iv_weight);
			return decAFunction;

		}

		public static ArrayList DecodeSelectedFunctions(object[] AFunctions)
		{
			// The list is created before the null test, so a null input returns it empty rather
			// than returning null.
			ArrayList ret = new ArrayList();

			if (AFunctions == null) return ret;

			for (int i = 0, imax = AFunctions.Length; i < imax; i++)
			{
				ret.add(DecodeSelectedFunction((SelectedFunction) AFunctions [i]));
			}

			return ret;
		}

		// Asset Artifacts
		public static com.selrorex.external.library.AssetArtifact[] DecodeArtifacts(object[] Artifacts)
		{
			// Null input gives null. Each element is cast to the proxy artifact type and decoded
			// position by position.
			if (Artifacts == null)
			{
				return null;
			}

			com.selrorex.external.library.AssetArtifact[] out_Artifacts = new com.selrorex.external.library.AssetArtifact[Artifacts.Length];

			for (int i = 0, imax = Artifacts.Length; i < imax; i++)
			{
				out_Artifacts[i] = DecodeArtifact((AssetArtifact) Artifacts [i]);
			}

			return out_Artifacts;
		}

		public static AssetArtifact[] EncodeArtifacts(object[] Artifacts)
		{
			if (Artifacts == null)
			{
				return null;
			}

			AssetArtifact[] out_Artifacts = new AssetArtifact[Artifacts.Length];

			for (int i = 0, imax = Artifacts.Length; i < imax; i++)
			{
				out_Artifacts[i] = EncodeArtifact((com.selrorex.external.library.AssetArtifact) Artifacts [i]);
			}

			return out_Artifacts;
		}

		public static com.selrorex.external.library.AssetArtifact DecodeArtifact(AssetArtifact AssetArtifact)
		{
			if (AssetArtifact == null)
			{
				return null;
			}

			// Identity and descriptive fields go through setters. The by-description flag and the
			// two visibility values are assigned to fields directly.
			com.selrorex.external.library.AssetArtifact outAssetArtifact = new com.selrorex.external.library.AssetArtifact();

			outAssetArtifact.setId(AssetArtifact.iv_id);
			outAssetArtifact.setDescription(AssetArtifact.iv_description);
			outAssetArtifact.setName(AssetArtifact.iv_name);
			outAssetArtifact.setCategory(AssetArtifact.iv_category);
			outAssetArtifact.setArtifactType(AssetArtifact.iv_artifactType);
			outAssetArtifact.setReference(AssetArtifact.iv_reference);
			outAssetArtifact.iv_isByDescription = AssetArtifact.iv_isByDescription;
			outAssetArtifact.iv_publiclyVisible = AssetArtifact.iv_publiclyVisible;
			outAssetArtifact.iv_primaryVisibility = AssetArtifact.iv_primaryVisibility;
			return outAssetArtifact;

		}

		/// <summary>
		/// Mirror of DecodeArtifact, reading every value from fields; null maps to null.
		/// </summary>
		public static AssetArtifact EncodeArtifact(com.selrorex.external.library.AssetArtifact AssetArtifact)
		{
			if (AssetArtifact == null)
			{
				return null;
			}

			AssetArtifact prx_AssetArtifact = new AssetArtifact();

			prx_AssetArtifact.iv_id = AssetArtifact.iv_id;
			prx_AssetArtifact.iv_description = AssetArtifact.iv_description;
			prx_AssetArtifact.iv_name = AssetArtifact.iv_name;
			prx_AssetArtifact.iv_category = AssetArtifact.iv_category;
			prx_AssetArtifact.iv_artifactType = AssetArtifact.iv_artifactType;
			prx_AssetArtifact.iv_reference = AssetArtifact.iv_reference;
			prx_AssetArtifact.iv_isByDescription = AssetArtifact.iv_isByDescription;
			prx_AssetArtifact.iv_publiclyVisible = AssetArtifact.iv_publiclyVisible;
			prx_AssetArtifact.iv_primaryVisibility = AssetArtifact.iv_primaryVisibility;
			return prx_AssetArtifact;
		}

		// Asset Classifiers
		public static com.selrorex.external.library.AssetClassifier[] DecodeDescriptors(object[] prxAssetClassifiers)
		{
			// Classifiers are decoded inline rather than through a single-item helper. Each
			// element must be non-null, because its fields are read without a check.
			if (prxAssetClassifiers == null)
			{
				return null;
			}

			com.selrorex.external.library.AssetClassifier[] decDescriptors = new com.selrorex.external.library.AssetClassifier[prxAssetClassifiers.Length];

			for (int i = 0, imax = prxAssetClassifiers.Length; i < imax; i++)
			{
				AssetClassifier prxDescriptor = (AssetClassifier) prxAssetClassifiers[i];
				com.selrorex.external.library.AssetClassifier descriptor = new com.selrorex.external.library.AssetClassifier();

				descriptor.setName(prxDescriptor.iv_name);
				// Classifier values travel as a single string, passed unchanged to
				// setValuesAsString.
				descriptor.setValuesAsString(prxDescriptor.iv_valuesAsString);

				decDescriptors[i] = descriptor;
			}

			return decDescriptors;

		}

		/// <summary>
		/// Inline mirror of DecodeDescriptors, with the same requirement that every element be
		/// non-null.
		/// </summary>
		public static AssetClassifier[] EncodeDescriptors(object[] prxAssetClassifiers)
		{
			if (prxAssetClassifiers == null)
			{
				return null;
			}

			AssetClassifier[] encClassifiers = new AssetClassifier[prxAssetClassifiers.Length];

			for (int i = 0, imax = prxAssetClassifiers.Length; i < imax; i++)
			{
				com.selrorex.external.library.AssetClassifier classifier = (com.selrorex.external.library.AssetClassifier) prxAssetClassifiers[i];
				AssetClassifier prxEncClassifier = new AssetClassifier();

				prxEncClassifier.iv_name = classifier.iv_name;
				prxEncClassifier.iv_valuesAsString = classifier.iv_valuesAsString;

				encClassifiers[i] = prxEncClassifier;
			}

			return encClassifiers;

		}

		// Related Assets
		public static com.selrorex.external.library.RelatedAsset[] DecodeRelatedAssets(object[] RelatedAssets)
		{
			// Null gives null. Each element is decoded in place, so the output array matches the
			// input in length and order.
			if (RelatedAssets == null)
			{
				return null;
			}

			com.selrorex.external.library.RelatedAsset[] out_RelatedAssets = new com.selrorex.external.library.RelatedAsset[RelatedAssets.Length];

			for (int i = 0, imax = RelatedAssets.Length; i < imax; i++)
			{
				out_RelatedAssets[i] = DecodeRelatedAsset((RelatedAsset) RelatedAssets [i]);
			}

			return out_RelatedAssets;
		}

		public static RelatedAsset[] EncodeRelatedAssets(object[] RelatedAssets)
		{
			if (RelatedAssets == null)
			{
				return null;
			}

			RelatedAsset[] out_RelatedAssets = new RelatedAsset[RelatedAssets.Length];

			for (int i = 0, imax = RelatedAssets.Length; i < imax; i++)
			{
				out_RelatedAssets[i] = EncodeRelatedAsset((com.selrorex.external.library.RelatedAsset) RelatedAssets [i]);
			}

			return out_RelatedAssets;
		}

		public static com.selrorex.external.library.RelatedAsset DecodeRelatedAsset(RelatedAsset RelatedAsset)
		{
			if (RelatedAsset == null)
			{
				return null;
			}

			com.selrorex.external.library.RelatedAsset outRelatedAsset = new com.selrorex.external.library.RelatedAsset();

			// The proxy iv_relType feeds setRelationshipType; the other fields map by name through
			// setters.
			outRelatedAsset.setId(RelatedAsset.iv_id);
			outRelatedAsset.setName(RelatedAsset.iv_name);
			outRelatedAsset.setRelationshipType(RelatedAsset.iv_relType);
			outRelatedAsset.setVersion(RelatedAsset.iv_version);
			outRelatedAsset.setURN(RelatedAsset.iv_urn);
			return outRelatedAsset;

		}

		public static RelatedAsset EncodeRelatedAsset(com.selrorex.external.library.RelatedAsset RelatedAsset)
		{
			if (RelatedAsset == null)
			{
				return null;
			}

			RelatedAsset prx_RelatedAsset = new RelatedAsset();

			prx_RelatedAsset.iv_id = RelatedAsset.iv_id;
			prx_RelatedAsset.iv_name = RelatedAsset.iv_name;
			prx_RelatedAsset.iv_relType = RelatedAsset.iv_relType;
			prx_RelatedAsset.iv_version = RelatedAsset.iv_version;
			prx_RelatedAsset.iv_urn = RelatedAsset.iv_urn;
			return prx_RelatedAsset;
		}

		// Published Assets
		public static com.selrorex.external.library.PublishedAsset DecodePublishedAsset(PublishedAsset PAsset)
		{
			// Decodes a published asset with its four nested arrays, each through its own decoder.
			// A null nested array stays null, because each of those array decoders returns null
			// for null.
			if (PAsset == null)
			{
				return null;
			}

			com.selrorex.external.library.PublishedAsset outPAsset = new com.selrorex.external.library.PublishedAsset();

			outPAsset.setName(PAsset.m_name);
			outPAsset.setDescription(PAsset.m_description);
			outPAsset.setOverview(PAsset.m_overview);
			outPAsset.setURN(PAsset.m_stringURN);
			outPAsset.setVersion(PAsset.m_version);
			outPAsset.setAssetId(PAsset.m_assetID);
			outPAsset.setFunctions(DecodeFunctions(PAsset.m_functions));
			outPAsset.setArtifacts(DecodeArtifacts(PAsset.m_artifacts));
			outPAsset.setRelatedAssets(DecodeRelatedAssets(PAsset.m_relatedAssets));
			outPAsset.setAssetClassifiers(DecodeDescriptors(PAsset.m_assetClassifiers));
			outPAsset.setSubscribed(PAsset.iv_isSubscribed);

			return outPAsset;
		}

		/// <summary>
		/// The nested fields must hold arrays of internal objects, because each array encoder casts
		/// its elements to the internal type.
		/// </summary>
		public static PublishedAsset EncodePublishedAsset(com.selrorex.external.library.PublishedAsset PAsset)
		{
			if (PAsset == null)
			{
				return null;
			}

			PublishedAsset prx_PAsset = new PublishedAsset();

			prx_PAsset.m_name = PAsset.m_name;
			prx_PAsset.m_description = PAsset.m_description;
			prx_PAsset.m_overview = PAsset.m_overview;
			prx_PAsset.m_stringURN = PAsset.m_stringURN;
			prx_PAsset.m_version = PAsset.m_version;
			prx_PAsset.m_assetID = PAsset.m_assetID;
			prx_PAsset.m_functions = EncodeFunctions(PAsset.m_functions);
			prx_PAsset.m_artifacts = EncodeArtifacts(PAsset.m_artifacts);
			prx_PAsset.m_relatedAssets = EncodeRelatedAssets(PAsset.m_relatedAssets);
			prx_PAsset.m_assetClassifiers = EncodeDescriptors(PAsset.m_assetClassifiers);
			prx_PAsset.iv_isSubscribed = PAsset.iv_isSubscribed;

			return prx_PAsset;
		}

		public static Collection DecodeLibraryIdentifiers(object[] prxLibIds)
		{
			// Always returns a list, which is empty when the proxy array is null.
			ArrayList outLibIDs = new ArrayList();

			if (prxLibIds != null)
			{
				for (int i = 0, imax = prxLibIds.Length; i < imax; i++)
				{
					LibraryIdentifier prxLibId = (LibraryIdentifier) prxLibIds [i];
					com.selrorex.external.library.LibraryIdentifier outLibId = DecodeLibraryIdentifier(prxLibId);

					outLibIDs.add(outLibId);
				}
			}

			return outLibIDs;
		}

		/// <summary>
		/// Array encoder for library identifiers; null gives null.
		/// </summary>
		public static LibraryIdentifier[] EncodeLibraryIdentifiers(object[] prxLibIds)
		{
			if (prxLibIds == null)
			{
				return null;
			}

			LibraryIdentifier[] encLibIDs = new LibraryIdentifier[prxLibIds.Length];

			for (int i = 0, imax = prxLibIds.Length; i < imax; i++)
			{
				encLibIDs[i] = EncodeLibraryIdentifier((com.selrorex.external.library.LibraryIdentifier) prxLibIds [i]);
			}

			return encLibIDs;
		}

		public static com.selrorex.external.library.LibraryIdentifier DecodeLibraryIdentifier(LibraryIdentifier LibId)
		{
			if (LibId == null)
			{
				return null;
			}

			com.selrorex.external.library.LibraryIdentifier outLibId = new com.selrorex.external.library.LibraryIdentifier();

			outLibId.setLibraryId(LibId.iv_libraryId);
			outLibId.setLibraryName(LibId.iv_libraryName);

			return outLibId;
		}

		public static LibraryIdentifier EncodeLibraryIdentifier(com.selrorex.external.library.LibraryIdentifier LibId)
		{
			if (LibId == null)
			{
				return null;
			}

			LibraryIdentifier prxLibId = new LibraryIdentifier();

			prxLibId.iv_libraryId = LibId.iv_libraryId;
			prxLibId.iv_libraryName = LibId.iv_libraryName;

			return prxLibId;
		}

		public static com.selrorex.external.library.LibraryProject DecodeLibraryProject(LibraryProject Project)
		{
			if (Project == null)
			{
				return null;
			}

			// The profile URN is assigned to the field directly, while the other four values go
			// through setters.
			com.selrorex.external.library.LibraryProject out_Project = new com.selrorex.external.library.LibraryProject();

			out_Project.setLibraryID(Project.iv_libraryID);
			out_Project.setName(Project.iv_name);
			out_Project.setDescription(Project.iv_description);
			out_Project.setURN(Project.iv_urn);
			out_Project.iv_ProfileURN = Project.iv_ProfileURN;
			return out_Project;
		}

		public static LibraryProject EncodeLibraryProject(com.selrorex.external.library.LibraryProject Project)
		{
			if (Project == null)
			{
				return null;
			}

			LibraryProject prx_Project = new LibraryProject();

			prx_Project.iv_libraryID = Project.iv_libraryID;
			prx_Project.iv_name = Project.iv_name;
			prx_Project.iv_description = Project.iv_description;
			prx_Project.iv_urn = Project.iv_urn;
			prx_Project.iv_ProfileURN = Project.iv_ProfileURN;
			return prx_Project;
		}

		public static Collection DecodeLibraryProjects(object[] prxProjs)
		{
			// The list is built before the null test, so a null input returns it empty.
			ArrayList outProjs = new ArrayList();

			if (prxProjs != null)
			{
				for (int i = 0; i < prxProjs.Length; i++)
				{
					LibraryProject prxProj = (LibraryProject) prxProjs [i];

					outProjs.add(DecodeLibraryProject(prxProj));
				}
			}

			return outProjs;

		}

		/// <summary>
		/// Array mirror of DecodeLibraryProjects, except that null input gives null rather than an
		/// empty array.
		/// </summary>
		public static LibraryProject[] EncodeLibraryProjects(object[] prxProjs)
		{
			if (prxProjs == null)
			{
				return null;
			}

			LibraryProject[] prxTemp = new LibraryProject[prxProjs.Length];

			for (int i = 0; i < prxProjs.Length; i++)
			{
				prxTemp [i] = EncodeLibraryProject((com.selrorex.external.library.LibraryProject) prxProjs [i]);
			}

			return prxTemp;

		}

		/// <summary>
		/// Counterpart of EncodeDRM: the four reference-model values go through setters.
		/// </summary>
		public static com.selrorex.external.library.ReferenceModel DecodeReferenceModel(ReferenceModel prxDRM)
		{
			if (prxDRM == null)
			{
				return null;
			}

			com.selrorex.external.library.ReferenceModel outDRM = new com.selrorex.external.library.ReferenceModel();

			outDRM.setName(prxDRM.iv_name);
			outDRM.setDescription(prxDRM.iv_description);
			outDRM.setAssetId(prxDRM.iv_assetID);
			outDRM.setURN(prxDRM.iv_urn);

			return outDRM;
		}

		public static Collection DecodeReferenceModels(object[] prxDRM)
		{
			// Returns a Collection that is empty for null input; DecodeOrgGroup turns it into an
			// array afterwards.
			ArrayList result = new ArrayList();

			if (prxDRM != null)
			{
				for (int i = 0, imax = prxDRM.Length; i < imax; i++)
				{
					result.add(DecodeReferenceModel((ReferenceModel) prxDRM [i]));
				}
			}

			return result;
		}

		/// <summary>
		/// Reuses EncodeDRM for each element, casting it to the internal ReferenceModel.
		/// </summary>
		public static ReferenceModel[] EncodeReferenceModels(object[] prxDRM)
		{
			if (prxDRM == null)
			{
				return null;
			}

			ReferenceModel[] result = new ReferenceModel[prxDRM.Length];

			for (int i = 0, imax = prxDRM.Length; i < imax; i++)
			{
				result[i] = EncodeDRM((com.selrorex.external.library.ReferenceModel) prxDRM [i]);
			}

			return result;
		}

		public static com.selrorex.external.library.AssetQueryResultAsset DecodeTAQResult(AssetQueryResultAsset TACRes)
		{
			if (TACRes == null)
			{
				return null;
			}

			// The id comes from iv_assetId, and iv_membership feeds
			// setResultAndSelectedMembership.
			com.selrorex.external.library.AssetQueryResultAsset out_TACRes = new com.selrorex.external.library.AssetQueryResultAsset();

			out_TACRes.setId(TACRes.iv_assetId);
			out_TACRes.setName(TACRes.iv_name);
			out_TACRes.setDescription(TACRes.iv_description);
			out_TACRes.setURN(TACRes.iv_urn);
			out_TACRes.setVersion(TACRes.iv_version);
			out_TACRes.setResultAndSelectedMembership(TACRes.iv_membership);

			return out_TACRes;
		}

		public static AssetQueryResultAsset EncodeTAQResult(com.selrorex.external.library.AssetQueryResultAsset TACRes)
		{
			if (TACRes == null)
			{
				return null;
			}

			AssetQueryResultAsset prxTACRes = new AssetQueryResultAsset();

			prxTACRes.iv_assetId = TACRes.iv_assetId;
			prxTACRes.iv_name = TACRes.iv_name;
			prxTACRes.iv_description = TACRes.iv_description;
			prxTACRes.iv_urn = TACRes.iv_urn;
			prxTACRes.iv_version = TACRes.iv_version;
			prxTACRes.iv_membership = TACRes.iv_membership;

			return prxTACRes;
		}

		public static ArrayList DecodeTAQResults(object[] TAQResults)
		{
			// Builds the list first, so null input gives an empty list. Elements are cast to the
			// proxy result type.
			ArrayList out_TAQResults = new ArrayList();

			if (TAQResults != null)
			{
				for (int i = 0, imax = TAQResults.Length; i < imax; i++)
				{
					com.selrorex.external.library.AssetQueryResultAsset out_TAQRes = DecodeTAQResult((AssetQueryResultAsset) TAQResults [i]);

					out_TAQResults.add(out_TAQRes);
				}
			}

			return out_TAQResults;
		}

		public static AssetQueryResultAsset[] EncodeTAQResults(object[] TAQResults)
		{
			if (TAQResults == null)
			{
				return null;
			}

			AssetQueryResultAsset[] encTAQResults = new AssetQueryResultAsset[TAQResults.Length];

			for (int i = 0, imax = TAQResults.Length; i < imax; i++)
			{
				encTAQResults[i] = EncodeTAQResult((com.selrorex.external.library.AssetQueryResultAsset) TAQResults [i]);
			}

			return encTAQResults;
		}

		public static ArrayList DecodeTCSResults(object[] TCSResults)
		{
			ArrayList out_TCSResults = new ArrayList();

			if (TCSResults != null)
			{
				for (int i = 0, imax = TCSResults.Length; i < imax; i++)
				{
					com.selrorex.external.library.ModelBasedQueryResultAsset out_TCSRes = DecodeTCSResult((ModelBasedQueryResultAsset) TCSResults [i]);

					out_TCSResults.add(out_TCSRes);
				}
			}

			return out_TCSResults;
		}

		public static ModelBasedQueryResultAsset[] EncodeTCSResults(object[] TCSResults)
		{

			// There is no null test, so the array argument must be non-null; reading Length on
			// null throws NullReferenceException.
			ModelBasedQueryResultAsset[] encTCSResults = new ModelBasedQueryResultAsset[TCSResults.Length];

			for (int i = 0, imax = TCSResults.Length; i < imax; i++)
			{
				encTCSResults[i] = EncodeTCSResult((com.selrorex.external.library.ModelBasedQueryResultAsset) TCSResults [i]);
			}

			return encTCSResults;
		}

		public static ModelBasedQueryResultAsset EncodeTCSResult(com.selrorex.external.library.ModelBasedQueryResultAsset TCSRes)
		{
			// Same precondition: the result must be non-null. It adds score and scoring info to
			// the fields that the standard query result carries.
			ModelBasedQueryResultAsset encTCSRes = new ModelBasedQueryResultAsset();

			encTCSRes.iv_assetId = TCSRes.iv_assetId;
			encTCSRes.iv_name = TCSRes.iv_name;
			encTCSRes.iv_description = TCSRes.iv_description;
			encTCSRes.iv_urn = TCSRes.iv_urn;
			encTCSRes.iv_version = TCSRes.iv_version;
			encTCSRes.iv_membership = TCSRes.iv_membership;
			encTCSRes.iv_score = TCSRes.iv_score;
			encTCSRes.iv_scoringInfo = TCSRes.iv_scoringInfo;
			return encTCSRes;
		}

		public static com.selrorex.external.library.ModelBasedQueryResultAsset DecodeTCSResult(ModelBasedQueryResultAsset TCSRes)
		{
			// Reads the proxy without a null test, so every element that DecodeTCSResults passes
			// in must be non-null.
			com.selrorex.external.library.ModelBasedQueryResultAsset out_TCSRes = new com.selrorex.external.library.ModelBasedQueryResultAsset();

			out_TCSRes.setId(TCSRes.iv_assetId);
			out_TCSRes.setName(TCSRes.iv_name);
			out_TCSRes.setDescription(TCSRes.iv_description);
			out_TCSRes.setURN(TCSRes.iv_urn);
			out_TCSRes.setVersion(TCSRes.iv_version);
			out_TCSRes.setResultAndSelectedMembership(TCSRes.iv_membership);
			out_TCSRes.setScore(TCSRes.iv_score);
			out_TCSRes.setSerializedScoringInfo(TCSRes.iv_scoringInfo);

			return out_TCSRes;
		}

		public static com.selrorex.external.library.ProjectUser DecodeProjectUser(ProjectUser src)
		{
			// The single-user form copies the anonymous flag and roles, which the array form
			// DecodeProjectUsers leaves out. It reads src without a null test.
			com.selrorex.external.library.ProjectUser dest = new com.selrorex.external.library.ProjectUser();

			dest.setAnonymous(src.isAnonymous);
			dest.setProjectManager(src.isProjectManager);
			dest.mAccountName = src.mAccountName;
			dest.mEmail = src.mEmail;
			dest.mFirstName= src.mFirstName;
			dest.mLastName = src.mLastName;
			dest.mProjectURN = src.mProjectURN;

			// Roles are converted only when present; otherwise the internal user keeps whatever
			// roles its constructor gives it.
			if (src.mRoles != null)
			{
				// The helper's list result is cast to ArrayList, so it must return that type.
				dest.setRoles((ArrayList) CommonUtils.create().toList(src.mRoles));
			}

			dest.mURN = src.mURN;

			return dest;
		}

		public static ProjectUser EncodeProjectUser(com.selrorex.external.library.ProjectUser src)
		{
			ProjectUser dest = new ProjectUser();

			dest.isAnonymous = src.isAnonymous();
			dest.isProjectManager = src.isProjectManager();
			dest.mAccountName = src.mAccountName;
			dest.mEmail = src.mEmail;
			dest.mFirstName= src.mFirstName;
			dest.mLastName = src.mLastName;
			dest.mProjectURN = src.mProjectURN;

			if (src.mRoles != null)
			{
				// toArray with an empty string array yields a string array sized to the roles
				// list.
				dest.mRoles = (string[]) src.mRoles.toArray(new string[0]);
			}

			dest.mURN = src.mURN;

			return dest;
		}

		public static ArrayList DecodeByAssetQueryResults(object[] prxResTAQs)
		{
			// Empty list for null. Each element is cast to the proxy ResultAssetQuery and decoded
			// without a null test, so elements must be non-null.
			ArrayList outResTAQ = new ArrayList();

			if (prxResTAQs != null)
			{
				for (int i = 0, imax = prxResTAQs.Length; i < imax; i++)
				{
					com.selrorex.external.library.ResultAssetQuery out_ResTAQ = DecodeByAssetQueryResult((ResultAssetQuery) prxResTAQs [i]);

					outResTAQ.add(out_ResTAQ);
				}
			}

			return outResTAQ;
		}

		public static ResultAssetQuery[] EncodeByAssetQueryResults(object[] prxResTAQs)
		{
			// Neither the array nor its elements are checked for null, so both must be present.
			ResultAssetQuery[] encResTAQs = new ResultAssetQuery[prxResTAQs.Length];

			for (int i = 0, imax = prxResTAQs.Length; i < imax; i++)
			{
				encResTAQs[i] = EncodeByAssetQueryResult((com.selrorex.external.library.ResultAssetQuery) prxResTAQs [i]);
			}

			return encResTAQs;
		}

		public static com.selrorex.external.library.ResultAssetQuery DecodeByAssetQueryResult(ResultAssetQuery prxResTAQ)
		{
			com.selrorex.external.library.ResultAssetQuery result_TAQ = new com.selrorex.external.library.ResultAssetQuery();

			result_TAQ.setName(prxResTAQ.iv_name);
			result_TAQ.setDescription(prxResTAQ.iv_description);
			result_TAQ.setURN(prxResTAQ.iv_urn);
			result_TAQ.setLibraryID(prxResTAQ.iv_libraryID);
			result_TAQ.setCreatedDate(prxResTAQ.iv_createdDate);
			result_TAQ.setModifiedDate(prxResTAQ.iv_modifiedDate);
			result_TAQ.setType(prxResTAQ.iv_type);
			result_TAQ.setURN(prxResTAQ.iv_urn);
			result_TAQ.setUserID(prxResTAQ.iv_userID);
			result_TAQ.iv_subscribed = prxResTAQ.iv_subscribed;

			return result_TAQ;

		}

		public static ResultAssetQuery EncodeByAssetQueryResult(com.selrorex.external.library.ResultAssetQuery prxResTAQ)
		{
			ResultAssetQuery result_TAQ = new ResultAssetQuery();

			result_TAQ.iv_name = prxResTAQ.iv_name;
			result_TAQ.iv_description = prxResTAQ.iv_description;
			result_TAQ.iv_urn = prxResTAQ.iv_urn;
			result_TAQ.iv_libraryID = prxResTAQ.iv_libraryID;
			result_TAQ.iv_createdDate = prxResTAQ.iv_createdDate;
			result_TAQ.iv_modifiedDate = prxResTAQ.iv_modifiedDate;
			result_TAQ.iv_type = prxResTAQ.iv_type;
			result_TAQ.iv_urn = prxResTAQ.iv_urn;
			result_TAQ.iv_userID = prxResTAQ.iv_userID;
			result_TAQ.iv_subscribed = prxResTAQ.iv_subscribed;
			return result_TAQ;

		}
		public static EventFilter EncodeEventFilter(com.selrorex.external.notification.EventFilter src)
		{
			// Copies the eight filter fields as they are; src must be non-null because there is no
			// test.
			EventFilter dest = new EventFilter();
			dest.iv_assetIds = src.iv_assetIds;
			dest.iv_categories = src.iv_categories;
			dest.iv_components = src.iv_components;
			dest.iv_eventTypes = src.iv_eventTypes;
			dest.iv_orgGroupNames = src.iv_orgGroupNames;
			dest.iv_severities = src.iv_severities;
			dest.iv_stereotypeName = src.iv_stereotypeName;
			dest.iv_userIds = src.iv_userIds;
			return dest;
		}

		public static com.selrorex.external.notification.EventFilter DecodeEventFilter(EventFilter src)
		{
			com.selrorex.external.notification.EventFilter dest = new com.selrorex.external.notification.EventFilter();
			dest.iv_assetIds = src.iv_assetIds;
			dest.iv_categories = src.iv_categories;
			dest.iv_components = src.iv_components;
			dest.iv_eventTypes = src.iv_eventTypes;
			dest.iv_orgGroupNames = src.iv_orgGroupNames;
			dest.iv_severities = src.iv_severities;
			dest.iv_stereotypeName = src.iv_stereotypeName;
			dest.iv_userIds = src.iv_userIds;
			return dest;
		}

		public static Note EncodeNote(com.selrorex.external.library.Note src)
		{
			// Notes copy four fields directly in each direction; src must be non-null because
			// there is no test.
			Note dest = new Note();
			dest.iv_date = src.iv_date;
			dest.iv_text = src.iv_text;
			dest.iv_userFullName = src.iv_userFullName;
			dest.iv_userURN = src.iv_userURN;
			return dest;
		}

		public static com.selrorex.external.library.Note DecodeNote(Note src)
		{
			com.selrorex.external.library.Note dest = new com.selrorex.external.library.Note();
			dest.iv_date = src.iv_date;
			dest.iv_text = src.iv_text;
			dest.iv_userFullName = src.iv_userFullName;
			dest.iv_userURN = src.iv_userURN;
			return dest;
		}

		public static Note[] EncodeNotes(object[] src)
		{
			// Null array gives null, and every element must be an internal Note.
			if (src == null)
			{
				return null;
			}

			Note[] dest = new Note[src.Length];

			for (int i = 0, imax = src.Length; i < imax; i++)
			{
				dest[i] = EncodeNote((com.selrorex.external.library.Note)src [i]);
			}

			return dest;
		}

		public static Collection DecodeNotes(Note[] src)
		{
			// A null array gives an empty list, which DecodeAssetReference then turns into a typed
			// array.
			if (src == null)
			{
				return new ArrayList();
			}

			ArrayList dest = new ArrayList();

			for (int i = 0, imax = src.Length; i < imax; i++)
			{
				dest.add(DecodeNote((Note)src [i]));
			}

			return dest;
		}

		public static OrgGroup[] EncodeOrgGroups(object[] src)
		{
			if (src == null)
			{
				return null;
			}

			OrgGroup[] dest = new OrgGroup[src.Length];

			for (int i = 0; i < src.Length; i++)
			{
				// Null is passed as the destination, so each group is encoded into a new proxy
				// object.
				dest[i] = EncodeOrgGroup((com.selrorex.external.library.OrgGroup)src[i], null);
			}

			return dest;
		}

		public static com.selrorex.external.library.OrgGroup[] DecodeOrgGroups(OrgGroup[] src)
		{
			if (src == null)
			{
				return null;
			}

			com.selrorex.external.library.OrgGroup[] dest = new com.selrorex.external.library.OrgGroup[src.Length];

			for (int i = 0; i < src.Length; i++)
			{
				dest[i] = DecodeOrgGroup((OrgGroup)src[i], null);
			}

			return dest;
		}

		public static OrgGroup EncodeOrgGroup(com.selrorex.external.library.OrgGroup src, OrgGroup dest)
		{
			// The dest parameter lets a subtype converter pass in its own object. EncodeProject
			// hands in a Project, so this method fills the group fields on it, and EncodeEntity in
			// turn fills the entity fields. With null, a plain OrgGroup is created.
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new OrgGroup();
			}

			// Base fields go first onto the same object. The return value is not needed, because
			// dest is filled in place.
			EncodeEntity(src, dest);

			dest.AssetViewsChanged = src.AssetViewsChanged;
			dest.AssociationsChanged = src.AssociationsChanged;
			dest.mAcquisitionApprovalRequired = src.mAcquisitionApprovalRequired;
			// Views, reference models and associations are encoded through their array helpers,
			// and each helper gives null for null.
			dest.mAssetViews = EncodeAssetViews(src.mAssetViews);
			dest.mDescription = src.mDescription;
			dest.mDrms = EncodeReferenceModels(src.mDrms);
			dest.mOGAs = EncodeOrgGroupAssociations(src.mOGAs);
			dest.mOwner = src.mOwner;
			dest.mParent = src.mParent;
			dest.mProfile = src.mProfile;
			dest.mProjectFlag = src.mProjectFlag;
			dest.mDefaultPublishTemplate = src.mDefaultPublishTemplate;
			// The template map becomes an array of key/value pairs; EncodeHashPairs fixes neither
			// the pair order nor anything beyond string casts.
			dest.mDirectlyContainedTemplates = EncodeHashPairs(src.mDirectlyContainedTemplates);

			return dest;
		}

		public static com.selrorex.external.library.OrgGroup DecodeOrgGroup(OrgGroup src, com.selrorex.external.library.OrgGroup dest)
		{
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new com.selrorex.external.library.OrgGroup();
			}

			// Same layering as EncodeOrgGroup: entity fields first on dest, then group fields.
			DecodeEntity(src, dest);

			dest.AssetViewsChanged = src.AssetViewsChanged;
			dest.AssociationsChanged = src.AssociationsChanged;
			dest.mAcquisitionApprovalRequired = src.mAcquisitionApprovalRequired;
			dest.mAssetViews = DecodeAssetViews(src.mAssetViews);
			dest.mDescription = src.mDescription;
			// Reference models decode to a Collection that is never null. That list goes to
			// Helper.toArray together with an empty ReferenceModel array, and the result is cast
			// to that array type.
			dest.mDrms = (com.selrorex.external.library.ReferenceModel[]) Helper.toArray((ArrayList) DecodeReferenceModels(src.mDrms), new com.selrorex.external.library.ReferenceModel[0]);
			dest.mOGAs = DecodeOrgGroupAssociations(src.mOGAs);
			dest.mOwner = src.mOwner;
			dest.mParent = src.mParent;
			dest.mProfile = src.mProfile;
			dest.mProjectFlag = src.mProjectFlag;
			dest.mDefaultPublishTemplate = src.mDefaultPublishTemplate;
			// A null pair array decodes to an empty HashMap, not null.
			dest.mDirectlyContainedTemplates = DecodeHashPairs(src.mDirectlyContainedTemplates);

			return dest;
		}

		public static Entity EncodeEntity(com.selrorex.external.library.Entity src, Entity dest)
		{
			// This is the shared base step for every entity-family converter. It fills library id,
			// name and URN on dest, creates a plain Entity only when none is given, and returns
			// the filled object.
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new Entity();
			}

			dest.iv_libraryId = src.iv_libraryId;
			dest.iv_name = src.iv_name;
			dest.iv_urn = src.iv_urn;

			return dest;
		}

		public static com.selrorex.external.library.Entity DecodeEntity(Entity src, com.selrorex.external.library.Entity dest)
		{
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new com.selrorex.external.library.Entity();
			}

			dest.iv_libraryId = src.iv_libraryId;
			dest.iv_name = src.iv_name;
			dest.iv_urn = src.iv_urn;

			return dest;
		}

		public static AssetView[] EncodeAssetViews(object[] src)
		{
			if (src == null)
			{
				return null;
			}

			AssetView[] dest = new AssetView[src.Length];

			for (int i = 0; i < src.Length; i++)
			{
				dest[i] = EncodeAssetView((com.selrorex.external.library.AssetView)src[i], null);
			}

			return dest;
		}

		public static com.selrorex.external.library.AssetView[] DecodeAssetViews(AssetView[] src)
		{
			if (src == null)
			{
				return null;
			}

			com.selrorex.external.library.AssetView[] dest = new com.selrorex.external.library.AssetView[src.Length];

			for (int i = 0; i < src.Length; i++)
			{
				dest[i] = DecodeAssetView((AssetView)src[i], null);
			}

			return dest;
		}

		public static AssetView EncodeAssetView(com.selrorex.external.library.AssetView src, AssetView dest)
		{
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new AssetView();
			}

			EncodeEntity(src, dest);

			dest.iv_assetReferences = EncodeAssetReferences(src.iv_assetReferences);
			dest.iv_description = src.iv_description;
			// The view's criteria are held as an array. Helper.arrayToCollection turns them into a
			// collection, cast to ArrayList because EncodeNFRs takes that type.
			dest.iv_nonFunctionalRequirements = EncodeNFRs((ArrayList)Helper.arrayToCollection(src.iv_nonFunctionalRequirements));

			return dest;
		}

		public static com.selrorex.external.library.AssetView DecodeAssetView(AssetView src, com.selrorex.external.library.AssetView dest)
		{
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new com.selrorex.external.library.AssetView();
			}

			DecodeEntity(src, dest);

			dest.iv_assetReferences = DecodeAssetReferences(src.iv_assetReferences);
			dest.iv_description = src.iv_description;
			// Reverse direction: DecodeNFRs returns an ArrayList that is never null, and
			// Helper.toArray with an empty ClassifierCriteria array turns it into the typed array.
			dest.iv_nonFunctionalRequirements = (com.selrorex.external.assetsource.ClassifierCriteria[]) Helper.toArray((ArrayList) DecodeNFRs(src.iv_nonFunctionalRequirements), new com.selrorex.external.assetsource.ClassifierCriteria[0]);

			return dest;
		}

		public static AssetReference[] EncodeAssetReferences(com.selrorex.external.library.AssetReference[] src)
		{
			if (src == null)
			{
				return null;
			}

			AssetReference[] dest = new AssetReference[src.Length];

			for (int i = 0; i < src.Length; i++)
			{
				dest[i] = EncodeAssetReference(src[i], null);
			}

			return dest;
		}

		public static com.selrorex.external.library.AssetReference[] DecodeAssetReferences(AssetReference[] src)
		{
			if (src == null)
			{
				return null;
			}

			com.selrorex.external.library.AssetReference[] dest = new com.selrorex.external.library.AssetReference[src.Length];

			for (int i = 0; i < src.Length; i++)
			{
				dest[i] = DecodeAssetReference(src[i], null);
			}

			return dest;
		}

		public static AssetReference EncodeAssetReference(com.selrorex.external.library.AssetReference src, AssetReference dest)
		{
			// Fills the entity fields, the two URNs and the notes array; null maps to null.
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new AssetReference();
			}

			EncodeEntity(src, dest);

			dest.iv_assetViewURN = src.iv_assetViewURN;
			dest.iv_theAssetURN = src.iv_theAssetURN;
			dest.iv_theNotes = EncodeNotes(src.iv_theNotes);

			return dest;
		}

		public static com.selrorex.external.library.AssetReference DecodeAssetReference(AssetReference src, com.selrorex.external.library.AssetReference dest)
		{
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new com.selrorex.external.library.AssetReference();
			}

			DecodeEntity(src, dest);

			dest.iv_assetViewURN = src.iv_assetViewURN;
			dest.iv_theAssetURN = src.iv_theAssetURN;
			// Notes decode to a list first, which is empty for a null proxy array, and then to a
			// typed Note array.
			dest.iv_theNotes = (com.selrorex.external.library.Note[]) Helper.toArray((ArrayList) DecodeNotes(src.iv_theNotes), new com.selrorex.external.library.Note[0]);

			return dest;
		}

		public static OrgGroupAssociation[] EncodeOrgGroupAssociations(com.selrorex.external.library.OrgGroupAssociation[] src)
		{
			if (src == null)
			{
				return null;
			}

			OrgGroupAssociation[] dest = new OrgGroupAssociation[src.Length];

			for (int i = 0; i < src.Length; i++)
			{
				dest[i] = EncodeOrgGroupAssociation(src[i], null);
			}

			return dest;
		}

		public static com.selrorex.external.library.OrgGroupAssociation[] DecodeOrgGroupAssociations(OrgGroupAssociation[] src)
		{
			if (src == null)
			{
				return null;
			}

			com.selrorex.external.library.OrgGroupAssociation[] dest = new com.selrorex.external.library.OrgGroupAssociation[src.Length];

			for (int i = 0; i < src.Length; i++)
			{
				dest[i] = DecodeOrgGroupAssociation(src[i], null);
			}

			return dest;
		}

		public static OrgGroupAssociation EncodeOrgGroupAssociation(com.selrorex.external.library.OrgGroupAssociation src, OrgGroupAssociation dest)
		{
			// Entity fields first, then the role and the two URNs that link a user to a group.
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new OrgGroupAssociation();
			}

			EncodeEntity(src, dest);

			dest.iv_role = src.iv_role;
			dest.iv_theOrgGroupURN = src.iv_theOrgGroupURN;
			dest.iv_theUserURN = src.iv_theUserURN;

			return dest;
		}

		public static com.selrorex.external.library.OrgGroupAssociation DecodeOrgGroupAssociation(OrgGroupAssociation src, com.selrorex.external.library.OrgGroupAssociation dest)
		{
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new com.selrorex.external.library.OrgGroupAssociation();
			}

			DecodeEntity(src, dest);

			dest.iv_role = src.iv_role;
			dest.iv_theOrgGroupURN = src.iv_theOrgGroupURN;
			dest.iv_theUserURN = src.iv_theUserURN;

			return dest;
		}

		public static Project[] EncodeProjects(object[] src)
		{
			if (src == null)
			{
				return null;
			}

			Project[] dest = new Project[src.Length];

			for (int i = 0; i < src.Length; i++)
			{
				dest[i] = EncodeProject((com.selrorex.external.library.Project)src[i], null);
			}

			return dest;
		}

		public static com.selrorex.external.library.Project[] DecodeProjects(Project[] src)
		{
			if (src == null)
			{
				return null;
			}

			com.selrorex.external.library.Project[] dest = new com.selrorex.external.library.Project[src.Length];

			for (int i = 0; i < src.Length; i++)
			{
				dest[i] = DecodeProject(src[i], null);
			}

			return dest;
		}

		public static Project EncodeProject(com.selrorex.external.library.Project src, Project dest)
		{
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new Project();
			}

			// Passing dest into EncodeOrgGroup fills the entity and group fields on this Project
			// before the project-only fields. The call compiles with a Project, so a Project is an
			// OrgGroup.
			EncodeOrgGroup(src, dest);

			dest.mOldProjectManager = src.mOldProjectManager;
			dest.mUpdateProjectFlag = src.mUpdateProjectFlag;
			dest.mOrgGroup = src.mOrgGroup;
			// Participants and project managers go through EncodeUsers, whose elements must be
			// internal User objects.
			dest.mParticipants = EncodeUsers(src.mParticipants);
			dest.mPMs = EncodeUsers(src.mPMs);

			return dest;
		}

		public static com.selrorex.external.library.Project DecodeProject(Project src, com.selrorex.external.library.Project dest)
		{
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new com.selrorex.external.library.Project();
			}

			DecodeOrgGroup(src, dest);

			dest.mOldProjectManager = src.mOldProjectManager;
			dest.mUpdateProjectFlag = src.mUpdateProjectFlag;
			dest.mOrgGroup = src.mOrgGroup;
			dest.mParticipants = DecodeUsers(src.mParticipants);
			dest.mPMs = DecodeUsers(src.mPMs);

			return dest;
		}

		public static User[] EncodeUsers(object[] src)
		{
			if (src == null)
			{
				return null;
			}

			User[] dest = new User[src.Length];

			for (int i = 0; i < src.Length; i++)
			{
				dest[i] = EncodeUser((com.selrorex.external.library.User)src[i], null);
			}

			return dest;
		}

		public static com.selrorex.external.library.User[] DecodeUsers(object[] src)
		{
			if (src == null)
			{
				return null;
			}

			com.selrorex.external.library.User[] dest = new com.selrorex.external.library.User[src.Length];

			for (int i = 0; i < src.Length; i++)
			{
				dest[i] = DecodeUser((User)src[i], null);
			}

			return dest;
		}

		public static User EncodeUser(com.selrorex.external.library.User src, User dest)
		{
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new User();
			}

			// Entity fields first, then the user fields copied directly, with roles and sort
			// classifiers as given.
			EncodeEntity(src, dest);

			dest.mAccountName = src.mAccountName;
			dest.mActiveFlag = src.mActiveFlag;
			dest.mAddress = src.mAddress;
			dest.mCompany = src.mCompany;
			// A contact is an entity too, so EncodeContact runs its own EncodeEntity step on a
			// fresh Contact.
			dest.mContact = EncodeContact(src.mContact, null);
			dest.mDefaultProjectURN = src.mDefaultProjectURN;
			dest.mEmail = src.mEmail;
			dest.mNotifyOnForumReply = src.mNotifyOnForumReply;
			dest.mPassword = src.mPassword;
			dest.mRoles = src.mRoles;
			dest.mRptOrgGrp = src.mRptOrgGrp;
			dest.mSortClassifiers = src.mSortClassifiers;
			dest.mUseProfileSortClassifiers = src.mUseProfileSortClassifiers;

			return dest;
		}

		public static com.selrorex.external.library.User DecodeUser(User src, com.selrorex.external.library.User dest)
		{
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new com.selrorex.external.library.User();
			}

			DecodeEntity(src, dest);

			dest.mAccountName = src.mAccountName;
			dest.mActiveFlag = src.mActiveFlag;
			dest.mAddress = src.mAddress;
			dest.mCompany = src.mCompany;
			dest.mContact = DecodeContact(src.mContact, null);
			dest.mDefaultProjectURN = src.mDefaultProjectURN;
			dest.mEmail = src.mEmail;
			dest.mNotifyOnForumReply = src.mNotifyOnForumReply;
			dest.mPassword = src.mPassword;
			dest.mRoles = src.mRoles;
			dest.mRptOrgGrp = src.mRptOrgGrp;
			dest.mSortClassifiers = src.mSortClassifiers;
			dest.mUseProfileSortClassifiers = src.mUseProfileSortClassifiers;

			return dest;
		}

		public static Contact EncodeContact(com.selrorex.external.library.Contact src, Contact dest)
		{
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new Contact();
			}

			EncodeEntity(src, dest);

			dest.mBusinessPhone = src.mBusinessPhone;
			dest.mCellPhone = src.mCellPhone;
			dest.mEmail = src.mEmail;
			dest.mFax = src.mFax;
			dest.mFirstName = src.mFirstName;
			dest.mHomePhone = src.mHomePhone;
			dest.mLastName = src.mLastName;
			dest.mMiddleName = src.mMiddleName;
			dest.mType = src.mType;

			return dest;
		}

		public static com.selrorex.external.library.Contact DecodeContact(Contact src, com.selrorex.external.library.Contact dest)
		{
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new com.selrorex.external.library.Contact();
			}

			DecodeEntity(src, dest);

			dest.mBusinessPhone = src.mBusinessPhone;
			dest.mCellPhone = src.mCellPhone;
			dest.mEmail = src.mEmail;
			dest.mFax = src.mFax;
			dest.mFirstName = src.mFirstName;
			dest.mHomePhone = src.mHomePhone;
			dest.mLastName = src.mLastName;
			dest.mMiddleName = src.mMiddleName;
			dest.mType = src.mType;

			return dest;
		}

		public static Profile[] EncodeProfiles(object[] src)
		{
			if (src == null)
			{
				return null;
			}

			Profile[] dest = new Profile[src.Length];

			for (int i = 0; i < src.Length; i++)
			{
				dest[i] = EncodeProfile((com.selrorex.external.library.Profile)src[i], null);
			}

			return dest;
		}

		public static com.selrorex.external.library.Profile[] DecodeProfiles(object[] src)
		{
			if (src == null)
			{
				// Null input gives an empty Profile array here, unlike the other entity-array
				// decoders, which return null.
				return new com.selrorex.external.library.Profile[0];
			}

			com.selrorex.external.library.Profile[] dest = new com.selrorex.external.library.Profile[src.Length];

			for (int i = 0; i < src.Length; i++)
			{
				dest[i] = DecodeProfile((Profile)src[i], null);
			}

			return dest;
		}

		public static Profile EncodeProfile(com.selrorex.external.library.Profile src, Profile dest)
		{
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new Profile();
			}

			EncodeEntity(src, dest);

			dest.mDescription = src.mDescription;
			dest.mSortClassifiers = src.mSortClassifiers;
			// Criteria follow the same array-to-ArrayList path as AssetView. Scoring parameters go
			// through their own encoder with a fresh destination.
			dest.mNFRs = EncodeNFRs((ArrayList)Helper.arrayToCollection(src.mNFRs));
			dest.mScoringParameters = EncodeScoringParameters(src.mScoringParameters, null);
			return dest;
		}

		public static com.selrorex.external.library.Profile DecodeProfile(Profile src, com.selrorex.external.library.Profile dest)
		{
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new com.selrorex.external.library.Profile();
			}

			DecodeEntity(src, dest);

			dest.mDescription = src.mDescription;
			dest.mSortClassifiers = src.mSortClassifiers;
			dest.mNFRs = (com.selrorex.external.assetsource.ClassifierCriteria[]) Helper.toArray((ArrayList) DecodeNFRs(src.mNFRs), new com.selrorex.external.assetsource.ClassifierCriteria[0]);
			dest.mScoringParameters = DecodeScoringParameters(src.mScoringParameters, null);
			return dest;
		}

		public static ScoringParameters EncodeScoringParameters(com.selrorex.external.library.ScoringParameters src, ScoringParameters dest)
		{
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new ScoringParameters();
			}

			// Copies the two function-logic flags and the two affinity thresholds unchanged, with
			// no range check on the thresholds.
			dest.iv_allowAdditionalLogicInFunctions = src.iv_allowAdditionalLogicInFunctions;
			dest.iv_allowPartialLogicInFunctions = src.iv_allowPartialLogicInFunctions;
			dest.iv_assetLevelAffinityThreshold = src.iv_assetLevelAffinityThreshold;
			dest.iv_individualFunctionAffinityThreshold = src.iv_individualFunctionAffinityThreshold;

			return dest;
		}

		public static com.selrorex.external.library.ScoringParameters DecodeScoringParameters(ScoringParameters src, com.selrorex.external.library.ScoringParameters dest)
		{
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new com.selrorex.external.library.ScoringParameters();
			}

			dest.iv_allowAdditionalLogicInFunctions = src.iv_allowAdditionalLogicInFunctions;
			dest.iv_allowPartialLogicInFunctions = src.iv_allowPartialLogicInFunctions;
			dest.iv_assetLevelAffinityThreshold = src.iv_assetLevelAffinityThreshold;
			dest.iv_individualFunctionAffinityThreshold = src.iv_individualFunctionAffinityThreshold;

			return dest;
		}

		public static Event EncodeEvent(com.selrorex.external.notification.Event src, Event dest)
		{
			if (src == null)
			{
				return null;
			}

			if (dest == null)
			{
				dest = new Event();
			}

			dest.iv_assetId = src.iv_assetId;
			dest.iv_category = src.iv_category;
			dest.iv_component = src.iv_component;
			dest.iv_eventId = src.iv_eventId;
			dest.iv_eventType = src.iv_eventType;
			dest.iv_libraryId = src.iv_libraryId;
			dest.iv_orgGroupName = src.iv_orgGroupName;
			dest.iv_propertyKeys = src.iv_propertyKeys;
			dest.iv_propertyValues = src.iv_propertyValues;
			dest.iv_severity = src.iv_severity;
			// The timestamp is the only converted field: EncodeLLDate reads it without a check, so
			// it must be non-null.
			dest.iv_timestamp = EncodeLLDate(src.iv_timestamp);
			dest.iv_userId = src.iv_userId;

			return dest;
		}

		public static com.selrorex.external.notification.Event DecodeEvent(Event src)
		{
			if (src == null)
			{
				return null;
			}

			com.selrorex.external.notification.Event dest = new com.selrorex.external.notification.Event();

			// Always creates a new internal event, with no destination parameter, and converts the
			// timestamp through DecodeLLDate.
			dest.iv_assetId = src.iv_assetId;
			dest.iv_category = src.iv_category;
			dest.iv_component = src.iv_component;
			dest.iv_eventId = src.iv_eventId;
			dest.iv_eventType = src.iv_eventType;
			dest.iv_libraryId = src.iv_libraryId;
			dest.iv_orgGroupName = src.iv_orgGroupName;
			dest.iv_propertyKeys = src.iv_propertyKeys;
			dest.iv_propertyValues = src.iv_propertyValues;
			dest.iv_severity = src.iv_severity;
			dest.iv_timestamp = DecodeLLDate(src.iv_timestamp);
			dest.iv_userId = src.iv_userId;

			return dest;
		}

		public static LLDate EncodeLLDate(com.selrorex.common.LLDate src)
		{
			// A date is carried as its millisecond count: getTimeInMillis on one side and
			// setTimeInMillis on the other, so a round trip keeps the count. Example: 1000 ms
			// encodes as iv_timeInMillis 1000 and decodes to a date set to 1000 ms.
			LLDate dest = new LLDate();
			dest.iv_timeInMillis = src.getTimeInMillis();
			return dest;
		}

		public static com.selrorex.common.LLDate DecodeLLDate(LLDate src)
		{
			com.selrorex.common.LLDate dest = new com.selrorex.common.LLDate();
			dest.setTimeInMillis(src.iv_timeInMillis);

			return dest;
		}

		public static HashMap DecodeHashPairs(object[] src)
		{
			// Each pair's key and value go into a new HashMap in array order. A repeated key keeps
			// the value of its last pair, because put replaces the earlier entry. Null gives an
			// empty map.
			if (src == null)
			{
				return new HashMap();
			}

			HashMap dest = new HashMap();

			for (int i = 0; i < src.Length; i++)
			{
				// Every element must be a HashPair or the cast throws.
				HashPair pair = (HashPair)src[i];
				dest.put(pair.iv_key, pair.iv_value);
			}

			return dest;
		}

		public static HashPair[] EncodeHashPairs(HashMap src)
		{
			if (src == null)
			{
				return null;
			}

			// The array is sized from size() and filled in key-set iteration order, which HashMap
			// does not fix, so callers must not rely on the order of the pairs.
			HashPair[] dest = new HashPair[src.size()];

			Iterator iter = src.keySet().iterator();

			object key = null;

			int i=0;

			while(iter.hasNext())
			{
				key = iter.next();
				dest[i] = new HashPair();
				// Every key and every value must be a string for these casts to succeed.
				dest[i].iv_key = (string) key;
				dest[i].iv_value = (string) src.get(key);
				i++;
			}

			return dest;
		}
	}
}
