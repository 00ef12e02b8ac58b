/*
 * Fills a MappingEngine with IC types and functions taken from a selection of reference-model UML
 * objects. A first pass walks the selection, expands each package into its component specs, and
 * reports progress through one StatusEvent. It collects data types and fundamental types into sets
 * and pairs each spec with its own function set. A second pass, under another StatusEvent, adds in
 * order the fundamental types read from an XML stream, the gathered fundamental types, the data
 * types and the functions. After the data types and again after the functions, the engine's
 * controller purges entries marked for delete if the engine reported any rejected ones.
 */
using System;
using System.Collections;
using com.selrorex.common;
using com.selrorex.tools.mapping;
using com.selrorex.tools.uml;
using com.selrorex.tools.utilities.log;
using java.io;
using org.jdom.input;
using org.jdom;

namespace com.selrorex.tools.mapping
{
	/// <summary>
	/// A collection of utililty method useful when creating a Mapping Engine.
	/// </summary>
	public class MappingHelper
	{
		/// <summary>
		/// These values are passed as the first argument of every LogEvent.raiseLogEvent call in
		/// this class, chosen by the kind of message.
		/// </summary>
		private const int LOG_ERROR_REPORT = 10;
		private const int LOG_WARNING_REPORT = 30;
		private const int LOG_ACTION_REQUIRED = 35;
		private const int LOG_TRACE = 40;

		#region setup

		public static void initializeMappingEngineWithIC(MappingEngine mappingEngine, IUMLObject[] umlObjs, IUMLModel mdl, InputStream fundamentalTypesStream)
		{
			// A null selection returns before any progress event is raised and before the stream
			// is read, leaving the engine unchanged.
			if (umlObjs == null)
			{
				return;
			}
			LogEvent.raiseLogEvent(LOG_ACTION_REQUIRED, "Add ability to determine if fundamental types,  datatypes, and functions need to be recalculated", "Mapping.initializeMappingEngineWithIC", null);
			// The sets merge a type reached through several component specs into one entry, going
			// by the types' own equality. bigStruct holds Object[] pairs of class and function
			// set, and because arrays compare by reference every pair added is kept.
			java.util.Collection dt = new java.util.HashSet();
			java.util.Collection ft = new java.util.HashSet();
			java.util.HashSet bigStruct = new java.util.HashSet();
			// The task maximum starts at one per selected object and grows by each package's spec
			// count, because progress steps once per spec and once per object. Two objects, one a
			// package of three specs, give a maximum of 5 and a final count of 5.
			int allComponentSpecsCount = umlObjs.Length;
			int count = 0;
			StatusEvent scanRefMdl = new StatusEvent("Inspecting Reference Model...", allComponentSpecsCount);
			scanRefMdl.setProgress(count);
			for (int i = 0; i < umlObjs.Length; i++)
			{
				if (umlObjs[i] is IUMLPackage)
				{
					LogEvent.raiseLogEvent(LOG_TRACE, "Inspecting ", umlObjs[i].getQualifiedName(), "Mapping.initializeMappingEngineWithIC(), iterating through selected ref itesm");
					java.util.Collection compSpecs = ((IUMLPackage)umlObjs[i]).getComponentSpecs();
					allComponentSpecsCount = allComponentSpecsCount + compSpecs.size();
					scanRefMdl.setMaxTasks(allComponentSpecsCount);
					java.util.Iterator it = compSpecs.iterator();
					while (it.hasNext())
					{
						IUMLClass compSpec = (IUMLClass)it.next();
						java.util.Collection dataTypes = compSpec.getComponentSpecDataTypes(mdl);
						java.util.Iterator dti = dataTypes.iterator();
						while (dti.hasNext())
						{
							dt.add(dti.next());
						}
						java.util.Collection fundTypes = compSpec.getComponentSpecFundamentalTypes(mdl);
						java.util.Iterator fti = fundTypes.iterator();
						while (fti.hasNext())
						{
							ft.add(fti.next());
						}
						// A fresh set per spec keeps each bigStruct pair limited to that spec's
						// own functions.
						java.util.HashSet functions = new java.util.HashSet(500);
						java.util.Collection funcs = compSpec.getComponentSpecFunctions(mdl);
						java.util.Iterator fnci = funcs.iterator();
						while (fnci.hasNext())
						{
							functions.add(fnci.next());
						}
						// Specs with no functions are not queued, so addICFunctions is only called
						// with a non-empty set.
						if (!functions.isEmpty())
						{
							Object[] objs = {compSpec, functions};
							bigStruct.add(objs);
						}
						scanRefMdl.setProgress(++count);
					}
					//  END IUMLPackage
				}
				else if (umlObjs[i] is IUMLClass)
				{
					LogEvent.raiseLogEvent(LOG_TRACE, "Inspecting ", umlObjs[i].getQualifiedName(), "Mapping.initializeMappingEngineWithIC(), iterating through selected ref itesm");
					IUMLClass refClass = (IUMLClass)umlObjs[i];
					// Only a directly selected class with the stereotype "comp spec" contributes
					// types and functions; any other class is itself added as a data type.
					if (refClass.getStereoType().Equals("comp spec"))
					{
						dt.addAll(refClass.getComponentSpecDataTypes(mdl));
						ft.addAll(refClass.getComponentSpecFundamentalTypes(mdl));
						java.util.HashSet functions = new java.util.HashSet(50);
						functions.addAll(refClass.getComponentSpecFunctions(mdl));
						if (!functions.isEmpty())
						{
							Object[] objs = {refClass, functions};
							bigStruct.add(objs);
						}
					}
					else
					{
						dt.add(refClass);
					}
				}
				else
				{
					// Objects that are neither packages nor classes are reported and skipped, but
					// they still advance the scan progress below.
					LogEvent.raiseLogEvent(LOG_ERROR_REPORT, "Tree object of an unexpected type encountered", "Please report this problem" + "(" + umlObjs[i].getQualifiedName() + ")", "Mapping.initializeMappingEngineWithIC()");
				}
				scanRefMdl.setProgress(++count);
			} // END FOR LOOP 
			scanRefMdl.finished();
			// The count is one step per fundamental type, one for the data types, one per function
			// pair and two closing steps. With 4 fundamental types and 2 pairs that is 4+1+2+1+1 =
			// 9, matching the increments that follow.
			int numberTasks = ft.size() + 1 + bigStruct.size() + 1 + 1;
			int progressCount = 0;
			StatusEvent progress = new StatusEvent("Reference Mapping Initialization: ", numberTasks);
			progress.setProgress(progressCount);
			// Types from the stream are added under "DRM" before those gathered from the
			// selection, and they take no progress step of their own.
			setICFundamentalTypesFromFile("DRM", mappingEngine, mdl, fundamentalTypesStream);
			java.util.Iterator fundIter = ft.iterator();
			while (fundIter.hasNext())
			{
				IUMLClass imp = (IUMLClass)fundIter.next();
				LogEvent.raiseLogEvent(LOG_TRACE, "Adding IC PrimitiveType from selected ICs", "DRM" + ", " + imp.getUniqueID() + ", " + imp.getName() + ", " + imp.getQualifiedName(), "Mapping.initializeMappingEngineWithIC");
				mappingEngine.addICPrimitiveType("DRM", imp.getUniqueID(), imp.getName(), imp.getQualifiedName());
				progress.setProgress(++progressCount);
			}

			//use the classes from selected components to initialize the MapEngineCache
			LogEvent.raiseLogEvent(LOG_TRACE, "Adding IC DataType from compDgm", dt.ToString(), "Mapping.initializeMappingEngineWithIC");
			// Data types go in as one batch before any functions are added. A non-empty result
			// leads to removal of every data type the controller has marked for delete.
			java.util.Collection invalidDataTypes = mappingEngine.addICDataTypes(dt);
			if (!invalidDataTypes.isEmpty())
			{
				LogEvent.raiseLogEvent(LOG_WARNING_REPORT, "Datatypes have been deleted from mapping information due to changes in the Reference Model ", null, null);
				mappingEngine.getICDataTypeController().deleteAllICDataTypesMarkedForDelete();;
			}
			progress.setProgress(++progressCount);
			//Add IC Functions
			java.util.Iterator it1 = bigStruct.iterator();
			while (it1.hasNext())
			{
				IUMLClass imp = null;
				Object[] objs = (Object[])it1.next();
				imp = (IUMLClass)objs[0];
				java.util.Collection funcs = (java.util.Collection)objs[1];
				LogEvent.raiseLogEvent(LOG_TRACE, "Adding IC Functions", "For class:" + imp + ", func:" + funcs, "Mapping.initializeMappingEngineWithIC");
				mappingEngine.addICFunctions(imp, funcs);
				progress.setProgress(++progressCount);
			}
       // submitICFunctions comes only after every addICFunctions call. As with the data types
       // above, a non-empty result leads to purging the functions marked for delete.
       java.util.Collection invalidFunctions = mappingEngine.submitICFunctions();
		if (!invalidFunctions.isEmpty())
			{
     LogEvent.raiseLogEvent(LOG_WARNING_REPORT, "Functions have been deleted from mapping information due to changes in the Reference Model ", null, null);
				mappingEngine.getICFunctionController().deleteAllICFunctionsMarkedForDelete();;
			}
			// These two increments are the two closing steps counted in numberTasks, bringing
			// progress to its maximum before finished is called.
			progress.setProgress(++progressCount);
	progress.setProgress(++progressCount);
			progress.finished();
		}

		/// <summary> 
		/// Adds the Fundamental Types described in the specified inputstream to the MappingEngine.
		/// </summary>
		/// <param name="language">the String of the language within which these Fundamental Types have meaning.</param>
		/// <param name="mappingEngine">the MappingEngine into which the objects are to be added.</param>
		/// <param name="drmMdl">the IUMLModel from which the Fundamental Types are retrieved.</param>
		/// <param name="fundamentalTypesStream">stream of the Fundamental Types; must be valid against fundamentalTypes.xsd, and cannot be <code>null</code>.</param>
		private static void setICFundamentalTypesFromFile(String language, MappingEngine mappingEngine, IUMLModel drmMdl, InputStream fundamentalTypesStream)
		{
			if (drmMdl != null)
			{
				// A null model skips the stream altogether. Each entry is a String[4] whose
				// elements map in order onto addICPrimitiveType's four arguments.
				java.util.Collection fundTypes = getFundamentalTypesFromStream(language, drmMdl, fundamentalTypesStream);
				java.util.Iterator it = fundTypes.iterator();
				while (it.hasNext())
				{
					String[] fundType = (String[]) it.next();
					LogEvent.raiseLogEvent(LOG_TRACE, "Adding IC PrimitiveType", fundType[0] + ", " + fundType[1] + ", " + fundType[2] + ", " + fundType[3], "Mapping.setICFundamentalTypes");
					mappingEngine.addICPrimitiveType(fundType[0], fundType[1], fundType[2], fundType[3]);
				}
			}
		}

		/// <summary>
		/// Reads the fundamental types from the specified stream and looks each
		/// one up in the model. A fundamental type that cannot be found in the
		/// model gets a generated unique id.
		/// </summary>
		/// <param name="language">the language stored with each fundamental type.</param>
		/// <param name="model">A valid IUMLModel. For each fundamental type element
		/// present, this method will attempt to match it against a class within
		/// this model.</param>
		/// <param name="fundamentalTypesStream">should point at a resource
		/// that is valid against the reference_model/fundamentalTypes.xsd.</param>
		/// <returns>a collection of String[4]: language, unique id, name and qualified name.</returns>
		 private static java.util.Collection getFundamentalTypesFromStream(String language, IUMLModel model, InputStream fundamentalTypesStream)
		{
			java.util.ArrayList retValue = new java.util.ArrayList();
			Document doc = null;
			LogEvent.raiseLogEvent(LOG_WARNING_REPORT, "Determining Fundamental Types for Language:" + language + " of Model:" + model.getName(),null,null);
			SAXBuilder builder;
			try
			{
				// The JDOM builder is created non-validating with entity expansion turned off, so
				// the schema is not checked while parsing.
				builder = new SAXBuilder(false);
				builder.setExpandEntities(false);
				doc = builder.build(fundamentalTypesStream);
				LogEvent.raiseLogEvent(LOG_WARNING_REPORT, " fundamentalTypes successfully processed", null, null);
			}
			catch (JDOMException e)
			{
				LogEvent.raiseLogEvent(LOG_WARNING_REPORT, " fundamentalTypes failed processing", null, null, e);
			}
			
			Element rootElem = doc.getRootElement();
			Element fundTypesElem = null;
			java.util.List rootChildList = rootElem.getChildren();
			java.util.Iterator iter = rootChildList.iterator();
			bool found = false;
			// Only the first child of the root that carries a "name" attribute is used as the
			// container of fundamental types. Later siblings are ignored, and if no child has the
			// attribute an empty list is returned.
			while (!found && iter.hasNext())
			{
				fundTypesElem = (Element)iter.next();
				String prefName = fundTypesElem.getAttributeValue("name");
				if (prefName != null)
					found = true;
			}
			if (!found)
				return new java.util.ArrayList(); //No fundamental types found
			java.util.List  fundTypeChildrenList = fundTypesElem.getChildren();
			for (int index = 0; index < fundTypeChildrenList.size(); index++)
			{
				Element fundTypeElem = (Element)fundTypeChildrenList.get(index);
				String qualifiedTypeName = fundTypeElem.getAttributeValue("qualified-type-name");
				String typeName = fundTypeElem.getAttributeValue("type-name");
				// A qualified name ending in "*" is expanded through the model, and every class
				// returned becomes its own entry; a null expansion adds nothing.
				if (qualifiedTypeName != null && qualifiedTypeName.EndsWith("*"))
				{
					java.util.List expDocs = model.expandPackage(qualifiedTypeName);
					if (expDocs != null)
					{
						for (int i = 0; i < expDocs.size(); i++)
						{
							IUMLClass clz = (IUMLClass)expDocs.get(i);
							String[] entry = new String[4];
							entry[0] = language;
							entry[1] = clz.getUniqueID();
							entry[2] = clz.getName();
							entry[3] = clz.getQualifiedName();
							retValue.add(entry);
						}
					}
				}
				else
				{
					IUMLClass clz = null;
					try
					{
						// The qualified name takes priority; the plain type name is looked up only
						// when the element has no qualified-type-name attribute.
						if (qualifiedTypeName != null)
						{
							clz = model.findClassByQualifiedName(qualifiedTypeName);
						}
						else
						{
							clz = model.findClassByName(typeName);
						}
						String[] entry = new String[4];
						entry[0] = language;
						entry[1] = clz.getUniqueID();
						entry[2] = clz.getName();
						entry[3] = clz.getQualifiedName();
						retValue.add(entry);
					}
					catch (NameNotFoundException)
					{
						String[] entry = new String[4];
						entry[0] = language;
						entry[1] = "LLIFundType_" + typeName;
						entry[2] = typeName;
						entry[3] = qualifiedTypeName != null ? qualifiedTypeName : typeName;
						retValue.add(entry);
					}
				}
			}
			LogEvent.raiseLogEvent(LOG_TRACE, "DONE Determining Fundamental Types", language, null);
			return retValue;
		}

		#endregion setup
	}
}
