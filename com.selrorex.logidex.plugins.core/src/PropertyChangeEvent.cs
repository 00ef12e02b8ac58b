using System;
		
namespace com.selrorex.logidex.plugins.core
{
	
	/// <g:class xmlns:g="http://xml.gsfc.nasa.gov/doc/">
	/// <pyinfo>
	/// This class is a type of Event to be returned by the fireDataChanged method
	/// </pyinfo>
	public class PropertyChangeEvent:java.util.EventObject
	{
		/// <summary>
		/// What property has changed on the object
		/// </summary>
		private System.String propertyName;
		
		/// <summary>
		/// What the old value of the property is
		/// </summary>
		private System.Object oldValue;
		
		/// <summary>
		/// What the new value of the property is
		/// </summary>
		private System.Object newValue;

		
		
		
		/// <summary>
		/// The old and new values may be null; the source is handed to the base event object.
		/// </summary>
		public PropertyChangeEvent(System.Object source, System.String property, System.Object oldValue, System.Object newValue):base(source)
		{
			propertyName = property;
			this.oldValue = oldValue;
			this.newValue = newValue;
		}
		
		/// <pyinfo> 
		/// Acessor to newValue field.
		/// </pyinfo>
		public virtual System.Object getNewValue()
		{
			return newValue;
		}

		/// <summary>
		/// Acessor to oldValue field.
		/// </summary> 
		public virtual System.Object getOldValue()
		{
			return oldValue;
		}

		/// <summary>
		/// Acessor to propertyName field.
		/// </summary> 
		public virtual System.String getProperty()
		{
			return propertyName;
		}
	}
}
