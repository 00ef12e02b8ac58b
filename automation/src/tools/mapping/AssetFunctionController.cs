/*
 * Keeps captured UML operations as AssetFunction objects keyed by qualified name, with a
 * one-letter state on each entry: ' ' before a pass, then 'e' for unchanged, 'u' for changed, 'a'
 * for new, and 'd' for not seen. addAssetFunctions runs addAssetFunction for each operation, marks
 * unseen entries 'd' and returns the uids of 'u' and 'd' entries;
 * deleteAllAssetFunctionsMarkedForDelete later removes the 'd' ones. Return and parameter types
 * are resolved through the MappingEngine's AssetDataTypeController, so only types already held
 * there resolve. For publishing, generateMutations and replace build alternate function names by
 * substituting alias names, and the results go into common Function records or a FunctionsData
 * artifact.
 */
using System;

using com.selrorex.common;
using com.selrorex.common.logging;
using com.selrorex.automation.asset;
using com.selrorex.tools.uml;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using Collection = java.util.Collection;
using HashMap = java.util.HashMap;
using Iterator = java.util.Iterator;
using LinkedList = java.util.LinkedList;
using Map = java.util.Map;
using Serializable = java.io.Serializable;

namespace com.selrorex.tools.mapping
{

  /// <summary> The <c>AssetFunctionController</c> handles the interaction with the 
  /// set of AssetFunctions. This includes the capture of the model, management of
  /// the resulting set of objects and the addition, deletion, and update of the 
  /// associated database operation UIIDs. 
  /// </summary>
  public class AssetFunctionController : Serializable
	{
        public static string COPYRIGHT = "Copyright 2001-2005 Example Software, Inc."
            + " http://www.vendor.example";

		// member variables
		
		/// <summary>The HashMap containing the AssetFunction objects.</summary>
		public Map iv_AssetFunctions;
		
		/// <summary>The MappingEngine instance the controller belongs to.</summary>

		public MappingEngine mappingEngine;

		private static Logger logger = Logger.getLogger("com.selrorex.tools.mapping.AssetFunctionController");

		private const long serialVersionUID = -4062857788110579299L;


		/// <summary>
		/// The engine is kept by reference and later supplies both the data type controller and the
		/// alias list.
		/// </summary>
		public AssetFunctionController(MappingEngine me)
		{
			iv_AssetFunctions = new HashMap();
			mappingEngine = me;
		}


		public virtual void addAssetFunction( IUMLOperation assetFunction )
		{
			// Types are looked up by the type string the UML reports. A type not held by the data
			// type controller yields null, and that null is passed on into ReturnType or
			// Parameter.
			string assetFuncReturnTypeAQN = assetFunction.getReturnType();
			AssetDataTypeController assetDataTypeController = mappingEngine.getAssetDataTypeController();
            DataType assetFuncReturnType = assetDataTypeController.
                                           findAssetDataType( assetFuncReturnTypeAQN );
            ReturnType returnType = new ReturnType( assetFuncReturnType, null );

            // qualified name of Asset function
			string assetFunctionQualifiedName = ((IUMLObject)assetFunction).getQualifiedName();

			// populate the list of Asset function parameters

			Collection assetParams = assetFunction.getParameters();
			// Always a list, which stays empty for an operation without parameters.
			Collection parameters = new LinkedList();
			Iterator iteratorParams = assetParams.iterator();
			while (iteratorParams.hasNext())
			{
				IUMLParameter umlParameter = (IUMLParameter)iteratorParams.next();
				String paramTypeAQN = 
                    umlParameter.getType();
				DataType assetFuncParamType = assetDataTypeController.
                                              findAssetDataType( paramTypeAQN );
				Parameter parameter = 
                    new Parameter( umlParameter.getName(),
					                         null, paramTypeAQN, assetFuncParamType);
				parameters.add(parameter);
			}

			// create the Asset function
			Function assetFunc = new Function(( (IUMLObject) assetFunction ).getName(),
			                                  assetFunctionQualifiedName, 
			                                  returnType, 
			                                  parameters, // may be an empty list
			                                  ( (IUMLObject) assetFunction.getParentClass()).getName(),
			                                  ( (IUMLObject) assetFunction ).getDocumentation(),
			                                  null,
			                                  assetFunction.getSignature() );
			
			// Built with the operation's unique ID, whereas the map key below is its qualified
			// name.
			AssetFunction newAssetFunction = new AssetFunction( ( (IUMLObject) assetFunction).getUniqueID(),
				                                                assetFunc );
			
			AssetFunction assetFuncInList = (AssetFunction)iv_AssetFunctions.get(assetFunctionQualifiedName);

			logger.finer("AssetFunctionController.addAssetFunction(), GET assetFunctionQualifiedName=" +
				assetFunctionQualifiedName + ", assetFunc=" + 
				newAssetFunction + " ...");
			
			if (assetFuncInList != null)
			{
				// handle asset function that preexists, is modified or deleted
				if (assetFuncInList.getState() != ' ')
				{
					logger.finer("AssetFunctionController.addAssetFunction(), EXISTBEFORE");
					return; // do nothing
				}
				
				// Unlike data types, change detection uses AssetFunction.Equals, which compares
				// the inherited element fields and the whole Function.
				if (newAssetFunction.Equals(assetFuncInList))
				{
					// function is unchanged, mark it as existing
					assetFuncInList.setState('e');
					logger.finer("AssetFunctionController.addAssetFunction(), EXIST");
					return; 
				}
				
				// process entities with the same qualifiedName
				assetFuncInList.setState('u');
				newAssetFunction.setState('u');
				iv_AssetFunctions.put(assetFunctionQualifiedName, newAssetFunction);
				
				logger.finer("AssetFunctionController.addAssetFunction(), UPDATE");
				logger.finer("AssetFunctionController.addAssetFunction(), PUT assetFunctionQualifiedName=" +
					assetFunctionQualifiedName + ", assetFunc=" + 
					newAssetFunction);
				return;
			}

			// handle new asset function
			newAssetFunction.setState('a');
			logger.finer("AssetFunctionController.addAssetFunction(), DOES NOT EXIST");
			iv_AssetFunctions.put(assetFunctionQualifiedName, newAssetFunction);
			
			logger.finer("AssetFunctionController.addAssetFunction(), PUT assetFunctionQualifiedName=" +
				assetFunctionQualifiedName + ", assetFunc=" + 
				newAssetFunction);
		}



		/*
		 *<p>addAssetFunctions adds  a collection of Function objects to the controller
		 *</p> 
		 *@param assetFunctions Collection of captured functions
		 *@param assetModelChanged Inidcates wheter or not the asset model has changed
		 *@return On completion the method returns a collection
		 * of UIIDs that were marked for update or removal by the
		 * controller.
		 */
		public virtual Collection addAssetFunctions(Collection AssetFunctions, bool assetModelChanged)
		{
			// lets not be dumb and go through the whole process if asset model has not been changed
			if (!assetModelChanged)
			{
				// An unchanged model means no adds and no delete marking, and the caller gets an
				// empty list rather than null.
				return new LinkedList();
			}
			
			// AssetFunctions is dereferenced here and must not be null.
			Iterator iterator = AssetFunctions.iterator();
			IUMLOperation assetFunction = null;
			while (iterator.hasNext())
			{
				assetFunction = ( IUMLOperation) iterator.next();
				addAssetFunction(assetFunction);
			}
			
			// Must follow all adds. Entries not seen in this pass still hold ' ', become 'd' here,
			// and are reported together with the 'u' entries.
			markAssetFunctionsForDelete();
			return getAssetFunctionsMarkedForDeleteAndUpdate();
		}
		
		

		/*
		 *<p>deleteAllAssetFunctionsMarkedForDelete deletes all captured Functions that have
		 * been marked for deletion
		 *</p> 
		 */
		public virtual void deleteAllAssetFunctionsMarkedForDelete()
		{
			Collection assetFuncCollection = iv_AssetFunctions.values();
			Iterator iterator = assetFuncCollection.iterator();
			AssetFunction assetFunction = null;
			while (iterator.hasNext())
			{
				assetFunction = (AssetFunction) iterator.next();
				if (assetFunction.getState() == 'd')
				{
					// Iterator removal on values() removes the entry from the map itself.
					iterator.remove();
				}
			}
		}
		


		/*
		 *<p>findAssetFunction find the Function object with the specified name
		 *</p> 
		 */
		public virtual AssetFunction findAssetFunction(String qualifiedName)
		{
			// Returns null when no function is stored under that qualified name.
			AssetFunction assetFunc =(AssetFunction) iv_AssetFunctions.get(qualifiedName);
			logger.finest("AssetFunctionController.findAssetFunction(" + qualifiedName + 
				"), GET returning " + (assetFunc != null ? "an asset function" : "NULL"));

			return assetFunc;
		}
		
		
		/// <summary>
		/// Returns every lowercase variant of str made by swapping alias asset names for their IC
		/// names at or after pos, joined by Helper.LIST_DELIMITER, or null if there are none. For
		/// example, with str "getCustomer" and the alias customer-&gt;client, "getcustomer" matches
		/// at 3 and gives "getclient"; the recursion then starts at 3+6=9, which equals the length,
		/// so it returns null and the result is "getclient".
		/// </summary>
		public virtual string generateMutations(string str, int pos, Collection aliases, int mutationsLengthLimit)
		{
			logger.finest("AssetFunctionController.generateMutations(str=" + str +
				",pos=" + pos + ",aliases=" + aliases + ",mutationsLengthLimit=" +
				mutationsLengthLimit + ")");
			// A position at or past the end also ends the recursion.
			if (str == null || pos >= str.Length || aliases == null)
			{
				return null;
			}

			string mutations = "";
			Iterator aliasesIterator = aliases.iterator();
			logger.finest("AssetFunctionController.generateMutations(), iterating over aliases...");
			while (aliasesIterator.hasNext())
			{
				Alias currentAlias = (Alias) aliasesIterator.next();
				logger.finest("AssetFunctionController.generateMutations(), alias=" +
					currentAlias.getAssetName() + "->" + currentAlias.getICName());
				// Lowercasing makes matching case-insensitive, and every mutation comes out in
				// lowercase.
				str = str.ToLower();
				String assetName = currentAlias.getAssetName().ToLower();
				String icName = currentAlias.getICName().ToLower();
				// The index only shows whether a match exists and where the recursion resumes;
				// replace searches again from pos itself.
				int aliasIndex = str.IndexOf(assetName, pos, StringComparison.Ordinal);
				String mutation1 = null;
				if (aliasIndex != -1)
				{
					mutation1 = replace(assetName, icName, str, pos);
					if (mutation1 != null)
					{
						// Appends only when something is already collected and the total plus 3
						// and 6 stays under the limit; longer candidates are dropped without
						// notice.
						if (mutations.Length != 0 &&
							mutations.Length + mutation1.Length + 3 +
							6 < mutationsLengthLimit)
						{
							mutations += Helper.LIST_DELIMITER + mutation1;
						}
						// The first entry is checked against a fixed 640 rather than
						// mutationsLengthLimit.
						if (mutations.Length == 0 &&
							mutation1.Length + 3 +
							6 < 640)
						{
							mutations = mutation1;
						}
					}
					
					// The recursion resumes after the inserted IC name, so that name is not
					// searched again. Later matches and other aliases are then applied on top of
					// this mutation, producing combinations.
					String mutation2 = generateMutations(mutation1, aliasIndex +
						icName.Length, aliases, mutationsLengthLimit);
					if (mutation2 != null)
					{
						// Recursive results are appended under the same length rule as above.
						if (mutations.Length +
							mutation2.Length + 3 +
							6 < mutationsLengthLimit)
						{
							mutations += Helper.LIST_DELIMITER + mutation2;
						}
						if (mutations.Length == 0 &&
							mutation2.Length + 3 +
							6 < 640)
						{
							mutations = mutation2;
						}
					}
				}
			}
			// Returns null rather than an empty string when nothing was produced.
			if (mutations.Length != 0)
				return mutations;
			else
				return null;
		}
	
		/*
		 *<p>getAssetFunctions gets the value of the variable assetFunctions
		 *</p> 
		 */
		/* @return Map*/
		public virtual Map getAssetFunctions()
		{
			// Returns the live map, not a copy.
			return iv_AssetFunctions;
		}
		
		public virtual Collection getAssetFunctionsForPublish()
		{
			Collection result = new java.util.ArrayList();
			
			Collection target = iv_AssetFunctions.values();
			Iterator iterator = target.iterator();
			
			while (iterator.hasNext())
			{
				AssetFunction assetFunction = (AssetFunction) iterator.next();
				Function currentFunction = assetFunction.getFunction();
				// The limit passed is 640 minus the function name's length.
				string mutations =
					generateMutations(currentFunction.getFunctionName(), 0,
					                  mappingEngine.getAliases(), 640 -
					                  currentFunction.getFunctionName().Length);
				// The result is the delimiter, the name and the delimiter again, followed by the
				// mutation list and a closing delimiter when there is one. For example, with D as
				// the delimiter: D getCustomer D getclient D.
				String alternateNames = null;
				if (mutations == null)
				{
					alternateNames = Helper.LIST_DELIMITER +
					                 currentFunction.getFunctionName() +
					                 Helper.LIST_DELIMITER;
				}
				else
				{
					alternateNames = Helper.LIST_DELIMITER +
					                 currentFunction.getFunctionName() +
					                 Helper.LIST_DELIMITER +
					                 mutations +
					                 Helper.LIST_DELIMITER;
				}
				// The fully qualified name, interface, documentation and signature are copied
				// unchanged from the captured Function.
				com.selrorex.common.Function functionRecord =
					new com.selrorex.common.Function(currentFunction.getFullyQualifiedFunctionName(),
					                                     currentFunction.getInterfaceName(),
					                                     currentFunction.getFunctionDoc(),
					                                     alternateNames,
					                                     currentFunction.getSignature());
				result.add(functionRecord);
			}
			
			return result;
		}

		public virtual FunctionsData getFunctionsArtifact()
		{
			logger.entering("AssetFunctionController","getFunctionsArtifact");
			
			FunctionsData result = null;
			
			result = new FunctionsData();
			
			Collection target = iv_AssetFunctions.values();
			logger.finest("");
			Iterator iterator = target.iterator();
			logger.finest("about to interate through Asset functions");
			while (iterator.hasNext())
			{
				AssetFunction assetFunction = (AssetFunction) iterator.next();
				Function currentFunction = assetFunction.getFunction();
				logger.finest("iterating: " + currentFunction.getSignature());
				// Adds one record per stored function; its alternate names are attached right
				// after.
				com.selrorex.automation.asset.Function automationFunction = 
					result.addFunction(currentFunction.getFullyQualifiedFunctionName(),
					                                     currentFunction.getInterfaceName(),
					                                     currentFunction.getFunctionDoc(),
					                                     currentFunction.getSignature());
				generateAlterateFunctionNames(automationFunction);
			}

			logger.exiting("AssetFunctionController","getFunctionsArtifact");
			return result;
		}
		
		public virtual void generateAlterateFunctionNames(com.selrorex.automation.asset.Function function)
		{
			logger.entering("AssetFunctionController","generateAlternateFunctionNames");

			// Requires an AssetFunction stored under function.getQualifiedName(); without one, the
			// next line throws.
			AssetFunction assetFunction = findAssetFunction(function.getQualifiedName());
			Function currentFunction = assetFunction.getFunction();
			// Mutations come from the record's name, while the plain name placed first in the list
			// comes from the stored Function.
			string mutations =
				generateMutations(function.getName(), 0,
				                  mappingEngine.getAliases(), 640 -
				                  function.getName().Length);
			String alternateNames = null;
			if (mutations == null)
			{
				alternateNames = Helper.LIST_DELIMITER +
				                 currentFunction.getFunctionName() +
				                 Helper.LIST_DELIMITER;
			}
			else
			{
				alternateNames = Helper.LIST_DELIMITER +
				                 currentFunction.getFunctionName() +
				                 Helper.LIST_DELIMITER +
				                 mutations +
				                 Helper.LIST_DELIMITER;
			}
			logger.finest("AssetFunctionController.generateAlternateFunctionNames(), mutations=" + alternateNames);
			if (alternateNames != null)
			{
				// StringTokenizer treats each character of the delimiter as a separator and skips
				// empty tokens, so the leading and trailing delimiters yield no empty names.
				// setAlternateNames is called once per name, beginning with the plain function
				// name.
				java.util.StringTokenizer st = new java.util.StringTokenizer(alternateNames, Helper.LIST_DELIMITER);
				while (st.hasMoreTokens())
				{
					string alternateName = st.nextToken();
					function.setAlternateNames(alternateName);
				}
			}
			logger.exiting("AssetFunctionController","generateAlternateFunctionNames");
		}
		
		/*
		 *<p>getAssetFunctionsMarkedForDeleteAndUpdate gets all Function objects
		 * that have been marked for delete or update
		 *</p> 
		 *@return <c>Collection</c> containing the UIID of the objects marked 
		 * for delete or update.
		 */
		public virtual Collection getAssetFunctionsMarkedForDeleteAndUpdate()
		{
			Collection result = new LinkedList();
			Collection target = iv_AssetFunctions.values();
			Iterator iterator = target.iterator();
			AssetFunction assetFunction = null;
			while (iterator.hasNext())
			{
				assetFunction = (AssetFunction) iterator.next();
				// 'a' and 'e' entries are not reported.
				if (assetFunction.getState() == 'u' ||
					assetFunction.getState() == 'd')
				{
					result.add(assetFunction.getUid());
				}
			}
			return result;
		}
		
		/*
		 *<p>markAllAssetFunctionsAsExistBefore sets the state of all captured Functions
		 * to EXIST_BEFORE indicating they will be returned as deleted if not modified
		 * by the capture engine.
		 *</p> 
		 */
		public virtual void markAllAssetFunctionsAsExistBefore()
		{
			Collection assetFuncCollection = iv_AssetFunctions.values();
			Iterator iterator = assetFuncCollection.iterator();
			AssetFunction assetFunc = null;
			while (iterator.hasNext())
			{
				assetFunc = (AssetFunction) iterator.next();
				// Sets every entry to ' ', the not-yet-seen state that addAssetFunction and
				// markAssetFunctionsForDelete test for.
				assetFunc.setState(' ');
			}
		}
		
		
		/*
		 *<p>markAssetFunctionsForDelete determines which objects have not been
		 * modified after the last capture attempt and marks them to be deleted.
		 *</p> 
		 */
		public virtual void markAssetFunctionsForDelete()
		{
			Collection assetFuncCollection = iv_AssetFunctions.values();
			Iterator iterator = assetFuncCollection.iterator();
			AssetFunction assetFunc = null;
			while (iterator.hasNext())
			{
				assetFunc = (AssetFunction) iterator.next();
				// Only ' ' entries change; 'a', 'e' and 'u' entries stay as they are.
				if (assetFunc.getState() == ' ')
				{
					assetFunc.setState( 'd' );
				} 
			}
		}
		
		public virtual void removeAssetFunction(IUMLOperation assetFunction)
		{
		}
		
		/* ADDED TO SUPPORT ALIAS PARSING
		**/
		public virtual String replace( String replacedSubString,
			String replacingSubString,
			String replacedString,
			int position )
		{
			// Replaces only the first occurrence at or after position and returns null when there
			// is none. For example, replace("customer", "client", "getcustomerlist", 0) gives
			// "getclientlist".
			String result = null;

			// The argument check runs only when Debug.TOOLS is set.
			if (Debug.TOOLS) Debug.assert(replacedSubString != null && replacingSubString != null &&
				replacedString != null); // arguments

			int replacedSubStringIndex = replacedString.IndexOf(replacedSubString, position, StringComparison.Ordinal);

			if (replacedSubStringIndex > -1)
			{
				result = replacedString.Substring(0, replacedSubStringIndex) +
					replacingSubString +
					replacedString.Substring(replacedSubStringIndex + replacedSubString.Length);
			}

			return result;
		}

		public override String ToString()
		{
			Collection target = iv_AssetFunctions.values();
			Iterator iterator = target.iterator();
			string result = "";
			while (iterator.hasNext())
			{
				AssetFunction assetFunction = (AssetFunction) iterator.next();
				// Produces one line per stored function.
				result += assetFunction.ToString() + "\n";
			}
			return result;
		}
		
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// The returned copy comes from base.MemberwiseClone, a shallow copy, so it shares the
			// function map and the engine with this controller.
			return base.MemberwiseClone();
			
		}

	}
}
