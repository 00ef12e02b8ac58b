/*
 * Implements IUMLModel on top of a FunctionsData instance: classes are kept by name in a private
 * ClassList, and operations are looked up through FunctionsData and returned as IUMLOperation
 * objects. Class lookups go through clsList. findClassWithID adds a new class when the lookup
 * misses, while findClassByName throws NameNotFoundException. Most other interface members answer
 * with null, false, true or 0 and keep no state.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.awt;
using java.util;
using com.selrorex.tools.uml;
using List = java.util.List;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;

namespace com.selrorex.automation.asset
{
    [JavaInterfaces("1;com/selrorex/tools/uml/IUMLModel;"), JavaFlags(32)]
    public class UMLModel : IUMLModel
    {
        [JavaFlags(25)]
        public static string COPYRIGHT;
        /// <summary>
        /// Created in initFields, so it exists before the constructor body runs.
        /// </summary>
        private UMLModel.ClassList clsList;
        /// <summary>
        /// Supplies functions by unique ID to findOperationWithID; initFields sets it to null and
        /// the constructor then stores the argument.
        /// </summary>
        private FunctionsData functionsData;
        public UMLModel(FunctionsData fa)
        {
            this.initFields();
            // Must come after initFields, which would otherwise reset it to null.
            this.functionsData = fa;
        }

        public virtual IUMLClass addClass(string name)
        {
            // Names are unique: a name already present makes this return null instead of adding a
            // second entry.
            if (!this.clsList.containsName(name))
            {
                UMLClass uMLClass = new UMLClass(name);
                this.clsList.add(uMLClass);
                return uMLClass;
            }
            return null;
        }

        public virtual IUMLPackage selectPackage(Component parentComponent)
        {
            return null;
        }

        public virtual string getLibraryName(IUMLPackage pkg)
        {
            return null;
        }

        public virtual Collection convertToIUMLObjects(string[] uids)
        {
            return null;
        }

        public virtual List expandPackage(string pkgToExpand)
        {
            return null;
        }

        public virtual HashMap getTimeStamp()
        {
            return null;
        }

        /// <summary>
        /// Always reports a change, whatever timestamp map is passed.
        /// </summary>
        public virtual bool isChanged(HashMap timeStamp)
        {
            return true;
        }

        public virtual IUMLPackage addPackage(string theName)
        {
            return null;
        }

        [JavaThrownExceptions("1;com/selrorex/tools/uml/UniqueIdNotFound;")]
        public virtual IUMLClass findClassWithID(string theID)
        {
            // The ID is looked up as a class name in clsList.
            IUMLClass @class = this.clsList.getClass(theID);
            if (@class == null)
            {
                // On a miss, a class named after the ID is created and registered, so an unknown
                // ID yields a new class rather than UniqueIdNotFound. Because the lookup just
                // failed, addClass does not return null here.
                return this.addClass(theID);
            }
            return @class;
        }

        [JavaThrownExceptions("1;com/selrorex/tools/uml/UniqueIdNotFound;")]
        public virtual IUMLOperation findOperationWithID(string theID)
        {
            // Resolution is delegated entirely to FunctionsData, and the operation comes from the
            // returned Function.
            Function functionByUID = this.functionsData.getFunctionByUID(theID);
            return functionByUID.getIUMLOperation();
        }

        [JavaThrownExceptions("1;com/selrorex/tools/uml/NameNotFoundException;")]
        public virtual IUMLClass findClassByName(string theClsName)
        {
            IUMLClass umlClass = this.clsList.getClass(theClsName);
            if (umlClass == null)
            {
                // Unlike findClassWithID, a name that is not registered is an error here, not a
                // reason to add a class.
                throw new NameNotFoundException();
            }
            return umlClass;
        }

        public virtual Collection getClasses()
        {
            return null;
        }

        public virtual IUMLComponent addComponent(string theName, IUMLComponentDiagram theDiagram)
        {
            return null;
        }

        public virtual IUMLComponentDiagram addComponentDiagram(string theName)
        {
            return null;
        }

        public virtual Collection getComponentDiagrams()
        {
            return null;
        }

        public virtual int getNumberOfClasses()
        {
            // Counts registered names, which equals the number of classes because ClassList grows
            // both of its lists together.
            return this.clsList.size();
        }

        [JavaThrownExceptions("1;com/selrorex/tools/uml/NameNotFoundException;")]
        public virtual IUMLPackage findPackage(string theName)
        {
            return null;
        }

        [JavaThrownExceptions("1;com/selrorex/tools/uml/UniqueIdNotFound;")]
        public virtual IUMLObject findWithID(string theUID)
        {
            return null;
        }

        [JavaThrownExceptions("1;com/selrorex/tools/uml/NameNotFoundException;")]
        public virtual IUMLClass findClassByQualifiedName(string theQualifiedName)
        {
            return null;
        }

        [JavaThrownExceptions("1;com/selrorex/tools/uml/UniqueIdNotFound;")]
        public virtual IUMLClassDiagram findClassDiagramWithID(string theID)
        {
            return null;
        }

        public virtual IUMLModelProperties getProperties()
        {
            return null;
        }

        public virtual IUMLClass createExternalInterface(IUMLClass theClass, IUMLPackage thePackage, string externalFuncPropertyName, string externalDataTypePropertyName, string externalPropertyTrueValue)
        {
            return null;
        }

        [JavaThrownExceptions("1;com/selrorex/tools/uml/UniqueIdNotFound;")]
        public virtual IUMLComponentDiagram findComponentDiagramWithID(string theName)
        {
            return null;
        }

        [JavaThrownExceptions("1;com/selrorex/tools/uml/UniqueIdNotFound;")]
        public virtual IUMLComponent findComponentWithID(string theID)
        {
            return null;
        }

        public virtual IUMLComponent findComponent(string theName)
        {
            return null;
        }

        public virtual IUMLComponentDiagram findComponentDiagram(string theName)
        {
            return null;
        }

        public virtual void promptForSave()
        {
        }

        public virtual IUMLClassDiagram selectClassDiagram(Component parentComponent)
        {
            return null;
        }

        [JavaThrownExceptions("1;com/selrorex/tools/uml/NameNotFoundException;")]
        public virtual IUMLPackage findPackageByQualifiedName(string theName)
        {
            return null;
        }

        public virtual IUMLPackage getTopPackage()
        {
            return null;
        }

        public virtual IUMLComponentDiagram selectComponentDiagram(Component parentComponent)
        {
            return null;
        }

        public virtual string getName()
        {
            return null;
        }

        public virtual string getQualifiedName()
        {
            return null;
        }

        public virtual string getPropertyValue(string theProperty)
        {
            return null;
        }

        public virtual string getDocumentation()
        {
            return null;
        }

        public virtual string getStereoType()
        {
            return null;
        }

        public virtual string getUniqueID()
        {
            return null;
        }

        public virtual void openDetails(Component component)
        {
        }

        public virtual bool overrideProperty(string theProperty, string theValue)
        {
            return false;
        }

        public virtual object getChild(int index)
        {
            return null;
        }

        public virtual int getChildCount()
        {
            // Reports no children; getChild likewise returns null for every index.
            return 0;
        }

        public virtual int getIndexOfChild(object child)
        {
            return 0;
        }

        [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
        private void initFields()
        {
            // The ClassList is given this model as its outer instance.
            this.clsList = new UMLModel.ClassList(this);
            this.functionsData = null;
        }

        [JavaFlags(32772), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(32769)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }

        /// <summary>
        /// Two parallel lists: entry i of clsNameList is the name of the class at entry i of
        /// umlClsList. Lookups search the name list and use the index found to read the class list.
        /// </summary>
        [JavaFlags(34), InnerAttribute]
        private class ClassList
        {
            private ArrayList clsNameList;
            private ArrayList umlClsList;
            private UMLModel outer;
            public ClassList(UMLModel model)
            {
                this.outer = model;
                ObjectImpl.getClass(model);
                this.initFields();
            }

            public virtual bool containsName(string name)
            {
                if (!this.clsNameList.contains(name))
                {
                    return false;
                }
                return true;
            }

            public virtual void add(UMLClass umlCls)
            {
                // The name is taken from the class itself, and both lists grow together, which
                // keeps their indexes aligned. This method does not check for duplicates; addClass
                // does.
                this.clsNameList.add(umlCls.getName());
                this.umlClsList.add(umlCls);
            }

            public virtual int indexOf(string name)
            {
                return this.clsNameList.indexOf(name);
            }

            public virtual IUMLClass getClass(string name)
            {
                // indexOf returns the first match or -1. Example: after adding "A" then "B",
                // getClass("B") finds index 1 and returns the second UMLClass.
                int num = this.clsNameList.indexOf(name);
                if (num != -1)
                {
                    return (IUMLClass)this.umlClsList.get(num);
                }
                return null;
            }

            public virtual int size()
            {
                // Size of the name list; the class list has the same length because add is the
                // only place either list grows.
                return this.clsNameList.size();
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(32772)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(32769)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private void initFields()
            {
                // Both lists start empty, so containsName is false and getClass returns null for
                // any name until add is called.
                this.clsNameList = new ArrayList();
                this.umlClsList = new ArrayList();
            }
        }
    }
}
