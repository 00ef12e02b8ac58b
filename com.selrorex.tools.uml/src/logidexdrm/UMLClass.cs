namespace com.selrorex.tools.uml.logidexdrm
{
	using System;
	using System.ComponentModel;
	using java.util;
	using CommonUtils = com.selrorex.common.CommonUtils;
	using Helper = com.selrorex.common.Helper;
	using LogEvent = com.selrorex.tools.utilities.log.LogEvent;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using org.jdom;
	/// <summary>
	/// Wraps a JDOM element as a read-only class. The stereotype comes from the element name.
	/// Children form a tree: a component spec yields its interfaces, and an interface yields its
	/// operations.
	/// </summary>
	[JavaInterfaces("2;com/selrorex/tools/uml/IUMLClass;com/selrorex/tools/uml/logidexdrm/UMLCon"
		 + "stants;")]
	public class UMLClass
		: UMLObject
		, IUMLClass
		, UMLConstants
	{
		/// <summary>
		/// The class is read-only, so adding a child has no effect.
		/// </summary>
		public virtual void addChild(Object @object)
		{
			// We should never be called
		}
		public virtual void removeAllChildren()
		{
			// We should never be called
		}
		/// <summary>  Creating a UMLClass is not supported by this read-only model.
		/// 
		/// </summary>
		/// <param name="classname">  The name of the Class which
		/// would be created.
		/// </param>
		/// <returns>  always null
		/// </returns>
		public static UMLClass create(String classname)
		{
			// Always null, because classes cannot be created in this model.
			return null;
		}
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[JavaFlags(0x8002)]
		private void initFields()
		{
			// The caches start as null and are filled on first use. iv_Interfaces and
			// iv_interfaceElements also begin as null through the field defaults.
			this.childrenAdded = new ArrayList();
			this.iv_realizeRelations = (Vector)null;
			this.iv_realizeRelElements = (Vector)null;
			this.iv_Operations = (Vector)null;
			this.iv_QName = "";
			this.iv_dataTypes = (HashSet)null;
			this.iv_fundamentalTypes = (HashSet)null;
		}
		/// <summary>  Constructor to create a Umlclass from an element. </summary>
		/// <param name="classElement">  Element
		/// </param>
		public UMLClass(Element classElement)
			: base(classElement)
		{
			this.initFields();
			// For a null element, iv_class and the stereotype stay null. setQualifiedName below is
			// still called.
			if (classElement != (Element)null)
			{
				iv_class = classElement;
				base.setElement(iv_class);
				// "component" in any case becomes "comp spec", which isComponentSpec tests for.
				// Any other element name is kept as the stereotype, e.g. an element named
				// "interface" makes isInterface true.
				if (StringImpl.equalsIgnoreCase(classElement.getName(), "component"))
				{
					this.setStereoType("comp spec");
				}
				else
				// convert key name to be backwards compat.
				{
					this.setStereoType(classElement.getName());
				}
			}
			// This runs after iv_class is assigned, so the qualified name is taken from the
			// element just stored.
			this.setQualifiedName(UMLUtils.getQualifiedName(iv_class));
		}
		public virtual Collection getAssociateRoles()
		{
			return null;
		}
		public virtual Collection getAttributes()
		{
			if (iv_class == (Element)null)
			{
				LogEvent.raiseLogEvent(
					10,
					"Object not set",
					"The iv_class has not been set",
					"Please report this problem",
					(java.lang.Throwable)new java.lang.Exception("Object not set"));
			}
			else
			{
				return null;
			}
			return null;
		}
		public virtual Collection getInheritRelations()
		{
			if (iv_class == (Element)null)
			{
				LogEvent.raiseLogEvent(
					10,
					"Object not set",
					"The iv_class has not been set",
					"Please report this problem",
					(java.lang.Throwable)new java.lang.Exception("Object not set"));
			}
			else
			{
				return null;
			}
			return null;
		}
		public virtual Collection getOperations()
		{
			// Built once. If iv_class is null, an empty vector is cached, and later calls return
			// it without logging again.
			if (iv_Operations == (Vector)null)
			{
				iv_Operations = new Vector();
				if (iv_class == (Element)null)
				{
					LogEvent.raiseLogEvent(
						10,
						"Object not set",
						"The iv_class has not been set",
						"Please report this problem",
						(java.lang.Throwable)new java.lang.Exception("Object not set"));
				}
				else
				{
					// if the class is a component spec, we simulate
					// all the functions provided by ALL the interfaces this spec realizes.
					if (isComponentSpec())
					{
						// This call fills iv_interfaceElements. Without it, the field could still
						// be null when it is enumerated below.
						this.getInterfaces();
						Enumeration interfaceEnum = iv_interfaceElements.elements();
						while (interfaceEnum.hasMoreElements())
						{
							Element interfaceElement = (Element)interfaceEnum.nextElement();
							List chilEleIt = interfaceElement.getChildren();
							Iterator chilEleIterator = chilEleIt.iterator();
							while (chilEleIterator.hasNext())
							{
								Element sectionPart = (Element)chilEleIterator.next();
								// Only children named "function", in any case, become operations.
								// A function found under two interfaces is added twice.
								if (StringImpl.equalsIgnoreCase(sectionPart.getName(), "function"))
								{
									iv_Operations.addElement(new UMLOperation(sectionPart));
								}
							}
						}
					}
					else
					if (isInterface())
					{
						// This is an interface, process normally
						iv_Operations = UMLUtils.getOperations(iv_class);
					}
				}
			}
			return CommonUtils.create().toArrayList(iv_Operations);
		}
		public virtual IUMLClass getParentClass()
		{
			return null;
		}
		public virtual Collection getRealizeRelations()
		{
			return null;
		}
		// Get the interfaces that the class realizes.
		public virtual Vector getInterfaces()
		{
			// if this is a component spec, return the interfaces
			// this spec realizes
			if (iv_Interfaces == (Vector)null)
			{
				// Both vectors grow together, so index i of iv_interfaceElements is the element
				// wrapped at index i of iv_Interfaces.
				iv_interfaceElements = new Vector();
				iv_Interfaces = new Vector();
				if (iv_class == (Element)null)
				{
					LogEvent.raiseLogEvent(
						10,
						"Object not set",
						"The iv_class has not been set",
						"Please report this problem",
						(java.lang.Throwable)new java.lang.Exception("Object not set"));
				}
				else
				{
					if (isComponentSpec())
					{
						List l = iv_class.getChildren();
						Iterator chilEleIterator = l.iterator();
						while (chilEleIterator.hasNext())
						{
							Element sectionPart = (Element)chilEleIterator.next();
							// This match is case-sensitive, unlike the "function" test in
							// getOperations.
							if (StringImpl.equals(sectionPart.getName(), "interface"))
							{
								iv_interfaceElements.addElement(sectionPart);
								// The wrapped element is named "interface", so the new UMLClass
								// answers true to isInterface.
								iv_Interfaces.addElement(new UMLClass(sectionPart));
							}
						}
					}
				}
			}
			return this.iv_Interfaces;
		}
		public virtual Collection getRoles()
		{
			if (iv_class == (Element)null)
			{
				LogEvent.raiseLogEvent(
					10,
					"Object not set",
					"The iv_class has not been set",
					"Please report this problem",
					(java.lang.Throwable)new java.lang.Exception("Object not set"));
			}
			return null;
		}
		public virtual Collection getSubclasses()
		{
			if (iv_class == (Element)null)
			{
				LogEvent.raiseLogEvent(
					10,
					"Object not set",
					"The iv_class has not been set",
					"Please report this problem",
					(java.lang.Throwable)new java.lang.Exception("Object not set"));
			}
			return null;
		}
		public virtual Collection getSuperClasses()
		{
			if (iv_class == (Element)null)
			{
				LogEvent.raiseLogEvent(
					10,
					"Object not set",
					"The iv_class has not been set",
					"Please report this problem",
					(java.lang.Throwable)new java.lang.Exception("Object not set"));
			}
			return null;
		}
		public virtual void assignToComponent(IUMLComponent theComponent)
		{
		}
		public virtual IUMLOperation cloneOperation(IUMLOperation theOperation)
		{
			// We should never be called
			return (IUMLOperation)null;
		}
		public virtual bool isFundamental()
		{
			// Logged on every call. The result is always false.
			LogEvent.raiseLogEvent(
				35,
				"**NEED TO IMPLEMENT**",
				"UMLClass.isFundamental()",
				"Currently hardcoded to return false");
			return false;
		}
		public virtual bool isInterface()
		{
			if (iv_class == (Element)null)
			{
				LogEvent.raiseLogEvent(
					10,
					"Object not set",
					"The iv_class has not been set",
					"Please report this problem",
					(java.lang.Throwable)new java.lang.Exception("Object not set"));
			}
			else if (StringImpl.equalsIgnoreCase(getStereoType(), "interface"))
			{
				return true;
			}
			return false;
		}
		public virtual bool isComponentSpec()
		{
			if (iv_class == (Element)null)
			{
				LogEvent.raiseLogEvent(
					10,
					"Object not set",
					"The iv_class has not been set",
					"Please report this problem",
					(java.lang.Throwable)new java.lang.Exception("Object not set"));
			}
			else if (StringImpl.equalsIgnoreCase(getStereoType(), "comp spec"))
			{
				return true;
			}
			return false;
		}
		public virtual bool isComponent()
		{
			return false;
		}
		public virtual bool operationExists(IUMLOperation theOperation)
		{
			if (iv_class == (Element)null)
			{
				LogEvent.raiseLogEvent(
					10,
					"Object not set",
					"The iv_class has not been set",
					"Please report this problem",
					(java.lang.Throwable)new java.lang.Exception("Object not set"));
			}
			else
			{
				// Fills iv_Operations before the lookup, since the cache may still be null.
				getOperations();
				if (iv_Operations.contains(theOperation))
				{
					return true;
				}
			}
			return false;
		}
		public virtual bool realizesOperation(Collection interfacesRealized, IUMLOperation theOperation)
		{
			return false;
		}
		public virtual void setRealizeRelation(IUMLClass theInterface)
		{
		}
		public virtual Collection getComponentSpecDataTypes(IUMLModel mdl)
		{
			// Both sets are filled in one pass. mdl is used only on the first call of either
			// accessor, and later calls ignore it.
			if (iv_dataTypes == (HashSet)null)
			{
				this.determineDataTypes(mdl);
			}
			return iv_dataTypes;
		}
		public virtual Collection getComponentSpecFunctions(IUMLModel mdl)
		{
			return getOperations();
		}
		private void determineDataTypes(IUMLModel mdl)
		{
			iv_dataTypes = new HashSet();
			iv_fundamentalTypes = new HashSet();
			/* Walk through all functions */
			String functionType;
			UMLOperation theOperation;
			Collection operations = getOperations();
			Iterator opIter = operations.iterator();
			while (opIter.hasNext())
			{
				// Every operation, and each of its parameters, must be a UMLOperation and a
				// UMLParameter, or these casts fail.
				theOperation = (UMLOperation)opIter.next();
				Collection theParameters = theOperation.getParameters();
				Iterator operationIterator = theParameters.iterator();
				while (operationIterator.hasNext())
				{
					UMLParameter theParameter = (UMLParameter)operationIterator.next();
					functionType = theParameter.getType();
					try
					{
						// A type name the model resolves is a data type. NameNotFoundException
						// puts the name among the fundamental types instead.
						IUMLClass aClass = mdl.findClassByName(functionType);
						iv_dataTypes.add(aClass);
					}
					catch (NameNotFoundException)
					{
						// this is a fundamental datatype.
						iv_fundamentalTypes.add(new UMLFundamental(functionType));
					}
				}
			}
		}
		public virtual Collection getComponentSpecFundamentalTypes(IUMLModel mdl)
		{
			if (iv_fundamentalTypes == (HashSet)null)
			{
				this.determineDataTypes(mdl);
			}
			return iv_fundamentalTypes;
		}
		// Pass-thru methods to emulate a object tree
		private Vector getChildren()
		{
			// Have two separate uses.
			// 1. Return <interface> from a component spec.
			// 2. Return <function> from an interface.
			Vector returnVector = new Vector();
			// Rebuilt on every call. A class that is neither a component spec nor an interface has
			// no children.
			if (isComponentSpec())
			{
				Helper.vectorPutAll(getInterfaces(), returnVector);
			}
			else if (isInterface())
			{
				Helper.vectorPutAll(getOperations().toArray(), returnVector);
			}
			return returnVector;
		}
		public virtual Object getChild(int index)
		{
			return getChildren().elementAt(index);
		}
		public virtual int getChildCount()
		{
			return getChildren().size();
		}
		public virtual int getIndexOfChild(Object child)
		{
			Vector childVector = getChildren();
			// Linear search using Equals. Returns -1 when the child is absent.
			for (int index = 0; index < childVector.size(); index++)
			{
				if (childVector.elementAt(index).Equals(child))
				{
					return index;
				}
			}
			return -1;
		}
		public override String ToString()
		{
			return this.getName();
		}
		/// <method>    removeChild </method>
		/// <summary>  Class is read-only </summary>
		/// <returns>  void </returns>
		public virtual void removeChild(Object @object)
		{
			// We should never be called
		}
		/// <summary>  Sets the stereotype attribute of the UMLClass object </summary>
		/// <param name="stereotype">  The new stereotype value </param>
		public virtual void setStereoType(String stereotype)
		{
			iv_stereoType = stereotype;
		}
		public override String getStereoType()
		{
			return iv_stereoType;
		}
		/// <summary>  Implement UMLObject
		/// 
		/// </summary>
		/// <returns>  java.lang.String
		/// </returns>
		public override String getName()
		{
			// Reads the "name" attribute, so a null element makes this throw. ToString depends on
			// it.
			return iv_class.getAttributeValue("name");
		}
		/// <summary>  Implement UMLObject
		/// 
		/// </summary>
		/// <returns>  java.lang.String
		/// </returns>
		public override String getQualifiedName()
		{
			return iv_QName;
		}
		/// <summary>  Implement UMLObject.
		/// 
		/// </summary>
		/// <returns>  void
		/// </returns>
		public virtual void setQualifiedName(String theQualifiedClassName)
		{
			iv_QName = theQualifiedClassName;
		}
		/// <summary>  Copyright Notice </summary>
		[JavaFlags(25)]
		public static String COPYRIGHT;
		private ArrayList childrenAdded;
		private static Hashtable iv_hashTable;
		[JavaFlags(0)]
		public Element iv_class;
		[JavaFlags(0)]
		public String iv_stereoType;
		[JavaFlags(0)]
		public Vector iv_Interfaces;
		[JavaFlags(0)]
		public Vector iv_interfaceElements;
		[JavaFlags(0)]
		public Vector iv_realizeRelations;
		[JavaFlags(0)]
		public Vector iv_realizeRelElements;
		[JavaFlags(0)]
		public Vector iv_Operations;
		/// <summary>  the fully qualified name of this class, aka c++ world </summary>
		private String iv_QName;
		/// <summary>  keep a runing reference to all the datatypes this class uses </summary>
		private HashSet iv_dataTypes;
		/// <summary>  keep a runing reference to all the fundamental types this class uses </summary>
		private HashSet iv_fundamentalTypes;
	}
}
