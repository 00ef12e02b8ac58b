/*
 * Models a three-level tree for display in a property grid: an IC holds ICInterfaces, each
 * ICInterface holds ICFunctions, and each ICFunction wraps a metadata Mapping. Every level
 * implements ICustomTypeDescriptor through AbstractTypeDescriptor and reports its children as
 * custom PropertyDescriptors, so the grid can expand IC to interfaces to functions. A function
 * instead exposes four editable fields whose descriptors call the ICFunction setters, which write
 * through to the Mapping. The ReadOnly flag flows downward, both when it is set and when a child
 * is added. The converters show each node by its name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Globalization;
using com.selrorex.common.metadata;
using Attribute = System.Attribute;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Mapping {
	//Inherited classes shall implement each of the methods of the 
	//ICustomTypeDescriptor interface by returning the values of the 
	//TypeDescriptor methods directly.
	public abstract class AbstractTypeDescriptor : ICustomTypeDescriptor
	{
		// Returns the properties for this instance of a component 
		// using the attribute array as a filter.
		public abstract PropertyDescriptorCollection GetProperties(Attribute [] attributes);
		/// <summary>
		/// Subclasses supply their own property lists; every other member delegates to
		/// TypeDescriptor.
		/// </summary>
		public abstract PropertyDescriptorCollection GetProperties();
		
		public string GetClassName()
		{
			// Passing true tells TypeDescriptor to ignore this ICustomTypeDescriptor
			// implementation, which keeps these calls from looping back into the same methods.
			return TypeDescriptor.GetClassName(this, true);
		}
		// Returns a collection of custom attributes for this instance of a component
		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		// Returns the name for this instance of a component.
		public string GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		// Returns a type converter for this instance of a component.
		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		// Returns the default event for this instance of a component.
		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		// Returns the default property for this instance of a component.
		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		// Returns an editor of the specified type for this instance of a component.
		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		// Returns the events for this instance of a component using the specified attribute array as a filter.
		public EventDescriptorCollection GetEvents(Attribute [] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		// Returns the events for this instance of a component.
		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		// Returns an object that contains the property described 
		// by the specified property descriptor.
		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			// Returning this makes the descriptors' GetValue and SetValue receive this node as
			// their component.
			return this;
		}
	}

	public class ICConverter : ExpandableObjectConverter
	{
		public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
		{
			// For any destination type, a matching value becomes its Name, so an IC named "Core"
			// is shown as "Core"; any other value, including null, becomes an empty string.
			if ( value is IC )
			{
				return ((IC)value).Name;
			}
			return "";
		}
	}


	public class ICInterfaceConverter : ExpandableObjectConverter
	{
		public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
		{
			if ( value is ICInterface )
			{
				return ((ICInterface)value).Name;
			}
			return "";
		}
	}

	public class ICFunctionConverter : ExpandableObjectConverter
	{
		public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
		{
			if ( value is ICFunction )
			{
				return ((ICFunction)value).Name;
			}
			return "";
		}
	}

	public class RefModelDescriptor : PropertyDescriptor 
	{
		private RefModel m_model;
		/// <summary>
		/// The model's name becomes the descriptor name, with no attributes passed to the base.
		/// </summary>
		public RefModelDescriptor(RefModel model):base(model.Name, null) 
		{
			m_model = model;
		}

		public override string DisplayName
		{
			get{ return m_model.Name; }
		}

		public override string Category
		{
			// Category is the model's own name, so the grid groups this row under a heading named
			// after the model.
			get{ return m_model.Name; }
		}

		public override bool IsReadOnly 
		{
			get { return m_model.ReadOnly; }
		}

		public override bool CanResetValue(object component) { return false; }
		public override bool ShouldSerializeValue(object component) { return false; }
		public override Type ComponentType { get { return null; } }
		public override string Description
		{
			get
			{
				string desc = m_model.Description;
				// A null or empty model description falls back to a fixed placeholder text.
				if ( desc == null || desc.Length == 0 )
					desc = "No description available";
				return desc;
			}
		}

		public override void ResetValue(object component) { }
		/// <summary>
		/// SetValue does nothing; the row exposes the model object itself for expansion rather than
		/// an editable value.
		/// </summary>
		public override void SetValue(object component, object value) {	}
		public override Type PropertyType { get { return m_model.GetType(); } }
		/// <summary>
		/// The component argument is ignored; the wrapped model is always returned.
		/// </summary>
		public override object GetValue(object component) { return m_model; }
	}

	public class ICDescriptor : PropertyDescriptor 
	{
		private IC m_ic;
		private EmptyEditor m_editor;
		public ICDescriptor(IC ic):base(ic.Name, null) 
		{
			m_ic = ic;
		}

		public override string Category
		{
			get{ return "aaaa"; }
		}

		public override string DisplayName
		{
			get{ return m_ic.Name; }
		}

		public override object GetEditor(System.Type editorBaseType)
		{
			// The editor is created on the first request and then reused for every editor base
			// type asked for.
			if ( m_editor != null )
				return m_editor;
			// EmptyEditor reports edit style None, so the row gets no dropdown or dialog button.
			return m_editor = new EmptyEditor();
		}

		public override bool IsReadOnly 
		{
			get { return m_ic.ReadOnly; }
		}

		public override bool CanResetValue(object component) { return false; }
		public override bool ShouldSerializeValue(object component) { return false; }
		public override Type ComponentType { get { return null; } }
		public override string Description
		{
			get
			{
				return "No description available";
			}
		}

		public override void ResetValue(object component) { }
		public override void SetValue(object component, object value) {	}
		public override Type PropertyType { get { return m_ic.GetType(); } }
		/// <summary>
		/// The wrapped IC is returned whatever the component, so the grid expands it through its
		/// own GetProperties.
		/// </summary>
		public override object GetValue(object component) { return m_ic; }
	}

	public class ICInterfaceDescriptor : PropertyDescriptor 
	{
		private ICInterface m_interface;
		public ICInterfaceDescriptor(ICInterface intrface):base(intrface.Name, null) 
		{
			m_interface = intrface;
		}

		public override string DisplayName
		{
			get{ return m_interface.Name; }
		}

		public override bool IsReadOnly 
		{
			get { return m_interface.ReadOnly; }
		}

		public override bool CanResetValue(object component) { return false; }
		public override bool ShouldSerializeValue(object component) { return false; }
		public override Type ComponentType { get { return null; } }
		public override string Description
		{
			get
			{
				return "No description available";
			}
		}

		public override void ResetValue(object component) { }
		public override void SetValue(object component, object value) {	}
		public override Type PropertyType { get { return m_interface.GetType(); } }
		/// <summary>
		/// Returns the interface itself, which the grid expands into its function rows.
		/// </summary>
		public override object GetValue(object component) { return m_interface; }
	}

	public class ICFunctionDescriptor : PropertyDescriptor 
	{
		private ICFunction m_function;
		public ICFunctionDescriptor(ICFunction function):base(function.Name, null) 
		{
			m_function = function;
		}

		public override string DisplayName
		{
			get{ return m_function.Name; }
		}

		public override bool IsReadOnly 
		{
			get { return m_function.ReadOnly; }
		}

		public override bool CanResetValue(object component) { return false; }
		public override bool ShouldSerializeValue(object component) { return false; }
		public override Type ComponentType { get { return null; } }
		/// <summary>
		/// A new converter on each request, so the collapsed function row displays the function's
		/// name.
		/// </summary>
		public override TypeConverter Converter { get { return new ICFunctionConverter(); } }
		public override string Description
		{
			get
			{
				return "No description available";
			}
		}

		public override void ResetValue(object component) { }
		public override void SetValue(object component, object value) {	}
		public override Type PropertyType { get { return m_function.GetType(); } }
		public override object GetValue(object component) { return m_function; }
	}

	public abstract class ICFunctionBaseProperty : PropertyDescriptor 
	{
		/// <summary>
		/// Protected so the four field descriptors can read and write the same ICFunction.
		/// </summary>
		protected ICFunction m_function;
		public ICFunctionBaseProperty(ICFunction function):base(function.Name, null) 
		{
			m_function = function;
		}

		public ICFunction ICFunction
		{
			get{ return m_function; }
		}

		public override bool IsReadOnly 
		{
			get { return m_function.ReadOnly; }
		}

		public override bool CanResetValue(object component) { return false; }
		public override bool ShouldSerializeValue(object component) { return false; }
		public override Type ComponentType { get { return null; } }
		public override void ResetValue(object component) { }
		public override string Description
		{
			get
			{
				return "No description available";
			}
		}
	}
	public class ICFunctionAffinityProperty : ICFunctionBaseProperty
	{
		public ICFunctionAffinityProperty(ICFunction function):base(function) {}

		public override void SetValue(object component, object value) 
		{
			// Starts at 0 and is only kept when the conversion below succeeds.
			int newAffinity = 0;
			try
			{
				// Any conversion failure, such as "abc", is replaced by a generic exception; "7"
				// converts to 7.
				newAffinity = Convert.ToInt32(value);
			}
			catch 
			{
				throw new Exception("Invalid number format");
			}
			// sanity check
			if ( newAffinity > 10 || newAffinity < 1 )
			{
				throw new Exception("Affinity value should be in range between 1 and 10 inclusive");
			}
			// The Affinity setter stores the value and also pushes it to the Mapping; the range
			// check exists only in this descriptor.
			m_function.Affinity = newAffinity;
		}

		public override string DisplayName { get { return "Affinity"; } }
		public override Type PropertyType { get { return typeof( int ); } }
		public override object GetValue(object component) { return m_function.Affinity; }
	}

	public class ICFunctionAdditinalProperty : ICFunctionBaseProperty
	{
		public ICFunctionAdditinalProperty(ICFunction function):base(function) {}

		public override void SetValue(object component, object value) 
		{
			// The value must be a boxed bool, or the cast throws before anything is stored.
			m_function.Additional = (bool)value;
		}

		public override string DisplayName { get { return "Additional"; } }
		public override Type PropertyType { get { return typeof( bool ); } }
		public override object GetValue(object component) { return m_function.Additional; }
	}

	public class ICFunctionPartialProperty : ICFunctionBaseProperty
	{
		public ICFunctionPartialProperty(ICFunction function):base(function) {}

		public override void SetValue(object component, object value) 
		{
			m_function.Partial = (bool)value;
		}

		public override string DisplayName { get { return "Partial"; } }
		public override Type PropertyType { get { return typeof( bool ); } }
		public override object GetValue(object component) { return m_function.Partial; }
	}

	public class ICFunctionNoteProperty : ICFunctionBaseProperty
	{
		public ICFunctionNoteProperty(ICFunction function):base(function) {}

		public override void SetValue(object component, object value) 
		{
			// A null value passes the cast and is stored as the note.
			m_function.Note = (string)value;
		}

		public override string DisplayName { get { return "Note"; } }
		public override Type PropertyType { get { return typeof( string ); } }
		public override object GetValue(object component) { return m_function.Note; }
	}

    public class EmptyEditor : System.Drawing.Design.UITypeEditor
	{
		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{

			// None means the grid shows no editing button for properties using this editor.
			return System.Drawing.Design.UITypeEditorEditStyle.None;
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class IC : AbstractTypeDescriptor
	{
		private string m_name;
		private RefModel m_model;
		/// <summary>
		/// Holds only ICInterface objects; the casts in Mappings, ReadOnly and GetProperties depend
		/// on this.
		/// </summary>
		private ArrayList m_list = new ArrayList();
		private bool m_ReadOnly = false;

		public IC(string name, RefModel model){ m_name = name; m_model = model; }
		public ArrayList Mappings
		{ 
			get 
			{
				// A new flattened list on each read: two interfaces holding 2 and 3 functions
				// yield 5 mappings, in interface order.
				ArrayList mappings = new ArrayList();
				foreach( ICInterface e in m_list )
				{
				    mappings.AddRange( (ArrayList)e.Mappings);
				}
				return mappings;
			}
		}
		[Browsable(false)]
		public ArrayList ICInterfaces{ get{ return m_list; } }
		public bool ReadOnly
		{
			get{ return m_ReadOnly; }
			set
			{ 
				m_ReadOnly = value;
				// Each interface's ReadOnly setter in turn updates its own functions, so one
				// assignment reaches the whole subtree.
				foreach( ICInterface iface in m_list )
				{
					iface.ReadOnly = m_ReadOnly;
				}
			}
		}
		public string Name{ get { return m_name; } }
		public RefModel RefModel{ get { return m_model; } } 
		public void Add(ICInterface comp)
		{
			m_list.Add(comp);
			// The new child takes the current flag, so the result is the same whether ReadOnly is
			// set before or after Add.
			comp.ReadOnly = ReadOnly;
		}
		public void Remove(ICInterface comp){ m_list.Remove(comp); }

		public ICInterface GetICInterface(string name)
		{
			foreach ( ICInterface intface in m_list )
			{
				// The lookup is an exact, case-sensitive name match; the first match is returned,
				// and null when none is found.
				if ( intface.Name.Equals(name) )
					return intface;
			}
			return null;
		}
		public override PropertyDescriptorCollection GetProperties(Attribute [] attributes) 
		{
			// The attribute filter is ignored; the full list is always returned.
			return GetProperties();
		}
		public override PropertyDescriptorCollection GetProperties()
		{
			// Rebuilt on every call from the current children, one ICInterfaceDescriptor per
			// interface in list order.
			PropertyDescriptorCollection props = new PropertyDescriptorCollection(null);
			for ( int i = 0; i < m_list.Count; i++ )
			{
				props.Add( new ICInterfaceDescriptor( (ICInterface)m_list[i]) );
			}
			return props;
		}
		public override string ToString()
		{
			return Name;
		}
		public override bool Equals(object obj)
		{
			if ( obj != null && obj is IC )
			{
				IC ic = (IC)obj;
				// Names are compared after ToLower, so "Core" equals "core".
				return Name.ToLower().Equals(ic.Name.ToLower());
			}
			return false;
		}
		public override int GetHashCode()
		{
			return Name.GetHashCode();
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ICFunction : AbstractTypeDescriptor
	{
		private string m_name;
		private string m_signature;
		private RefModel m_model;
		private IC m_ic;
		private ICInterface m_interface;
		private int m_affinity;
		private bool m_additional;
		private bool m_partial;
		private com.selrorex.common.metadata.asset.Mapping m_mapping;
		private string m_note = "";
		private bool m_ReadOnly = false;
		private PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);
		public ICFunction(string name, string signature, ICInterface intrface, com.selrorex.common.metadata.asset.Mapping mapping)
		{
			m_name = name;
			m_interface = intrface;
			// The interface must be non-null with its IC set, because the IC and model are read
			// through it.
			m_ic = m_interface.IC;
			m_model = m_ic.RefModel;
			m_signature = signature;
			m_mapping = mapping;

			// Initial field values are copied from the mapping; afterwards the getters return
			// these fields and the setters update both the field and the mapping.
			m_affinity = m_mapping.getAffinityRating();
			m_additional = m_mapping.isAdditionalLogic();
			m_partial = m_mapping.isPartialLogic();
			m_note = m_mapping.getNotes();
			// This descriptor set is built once per function and returned by every GetProperties
			// call, giving the four editable rows.
			pds.Add(new ICFunctionAffinityProperty(this));
			pds.Add(new ICFunctionAdditinalProperty(this));
			pds.Add(new ICFunctionPartialProperty(this));
			pds.Add(new ICFunctionNoteProperty(this));

		}
		
		[Browsable(false)]
		public com.selrorex.common.metadata.asset.Mapping Mapping{ get{ return m_mapping; } }
        [Browsable(false)]
		public bool ReadOnly
		{
			get{ return m_ReadOnly;}
			set{ m_ReadOnly = value;}
		}
		[Browsable(false)]
        public string Name { get { return m_name; } }
		[Browsable(false)]
        public ICInterface ICInterface { get { return m_interface; } }
		[Browsable(false)]
        public IC IC { get { return m_ic; } }
		[Browsable(false)]
        public RefModel RefModel { get { return m_model; } } 
		public int Affinity			
		{ 
			get{ return m_affinity; }
			set
			{ 
				m_affinity = value;
					// The setter itself does no range check; values from the grid are checked in
					// ICFunctionAffinityProperty.SetValue.
					m_mapping.setAffinityRating(m_affinity);
			}
		}

		public bool Additional
		{ 
			get{ return m_additional; }
			set
			{ 
				m_additional = value;
					m_mapping.setAdditionalLogic(m_additional);
			}
		}

		public bool Partial
		{ 
			get{ return m_partial; }
			set
			{
				m_partial = value; 
					m_mapping.setPartialLogic(m_partial);
			}
		}

		public string Note
		{ 
			get{ return m_note; }
			set
			{
				m_note = value; 
					// Like the other field setters, this keeps the cached field and the mapping in
					// step.
					m_mapping.setNotes(m_note);
			}
		}
		public override bool Equals(object obj)
		{
			if ( obj != null && obj is ICFunction )
			{
				ICFunction ic = (ICFunction)obj;
				// Equality depends on the name alone, compared after ToLower; signature and
				// interface are not considered.
				return Name.ToLower().Equals(ic.Name.ToLower());
			}
			return false;
		}
		public override int GetHashCode()
		{
			return Name.GetHashCode();
		}
		public override PropertyDescriptorCollection GetProperties(Attribute [] attributes) 
		{
			return GetProperties();
		}
		public override PropertyDescriptorCollection GetProperties()
		{
			// Returns the same collection instance each time, so the four descriptors are shared
			// across calls.
			return pds;
		}
		public override string ToString()
		{
			return Name;
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ICInterface : AbstractTypeDescriptor
	{
		private string m_name;
		private RefModel m_model;
		private IC m_ic;
		private ArrayList m_list = new ArrayList();
		private bool m_ReadOnly = false;

		/// <summary>
		/// Reads ic.RefModel immediately, so ic must not be null.
		/// </summary>
		public ICInterface(string name, IC ic){ m_name = name; m_ic = ic; m_model = ic.RefModel; }
		
		[Browsable(false)]
		public ArrayList Mappings
		{
			get { 
						ArrayList mappings = new ArrayList();
						foreach ( ICFunction function in m_list )
						{
							// One mapping per function, in list order; IC.Mappings concatenates
							// these lists.
							mappings.Add(function.Mapping);
						}
						return mappings;
					}
		}
		[Browsable(false)]
		public ArrayList ICFunctions
		{
			get { return m_list; }
		}
		public bool ReadOnly
		{
			get{ return m_ReadOnly; }
			set
			{ 
				m_ReadOnly = value;
				foreach( ICFunction function in m_list )
				{
					// Pushes the flag down to every function currently in the list.
					function.ReadOnly = ReadOnly;
				}
	
			}
		}
		public string Name{ get { return m_name; } }
		public IC IC{ get{ return m_ic; } }
		public RefModel RefModel{ get { return m_model; } }
		public void Add(ICFunction func)
		{
			m_list.Add(func);
			// A newly added function inherits the interface's current ReadOnly flag.
			func.ReadOnly = ReadOnly;
		}
		public void Remove(ICFunction comp){ m_list.Remove(comp); }

		public ICFunction GetICFunction(string name)
		{
			foreach ( ICFunction function in m_list )
			{
				// The lookup is an exact, case-sensitive name match, returning null when no
				// function matches.
				if ( function.Name.Equals(name) )
					return function;
			}
			return null;
		}

		public override PropertyDescriptorCollection GetProperties(Attribute [] attributes) 
		{
			return GetProperties();
		}
		public override PropertyDescriptorCollection GetProperties()
		{
			// Rebuilt on each call, one ICFunctionDescriptor per function in list order.
			PropertyDescriptorCollection props = new PropertyDescriptorCollection(null);
			for ( int i = 0; i < m_list.Count; i++ )
			{
				props.Add( new ICFunctionDescriptor( (ICFunction)m_list[i]) );
			}
			return props;
		}
		public override string ToString()
		{
			return Name;
		}
		public override bool Equals(object obj)
		{
			if ( obj != null && obj is ICInterface )
			{
				ICInterface ic = (ICInterface)obj;
				// Names are compared after ToLower, the same rule IC and ICFunction use.
				return Name.ToLower().Equals(ic.Name.ToLower());
			}
			return false;
		}
		public override int GetHashCode()
		{
			return Name.GetHashCode();
		}
	}
}
