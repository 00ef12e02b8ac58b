using System;
using System.Runtime.CompilerServices;
using java.util;
		
namespace com.selrorex.logidex.plugins.core
{
	
	/// <g:class xmlns:g="http://xml.gsfc.nasa.gov/doc/">
	/// <summary>
	/// wrapper class for the "Profile" class.  "Profile" is the web object, 
	/// this extension holds other information needed by the client
	/// </summary>
	public class Profile
	{
		private System.String[] levels = null;
		private bool[] arrStates = null;
		
		/// <summary>
		/// determines if the profile has been modified
		/// </summary>
		private bool modified;
		
		/// <pyinfo> 
		/// Private change notification support for this model
		/// </pyinfo>
		public static System.String CHANGE_PROFILE_MODIFIED = "profile_modified";

		//object instantiated only if listeners are present.
		private java.util.Vector editorStateListeners;

		
		/// <summary>
		/// Every classifier starts checked; classifiers must be non-null or the length read throws.
		/// </summary>
		public Profile(System.String[] classifiers)
		{
			InitBlock();
			levels = classifiers;

			arrStates = new bool[levels.Length];
			for (int i = 0; i < levels.Length; i++)
			{
				arrStates[i] = true;
			}
		}
		
		virtual public System.String[] getLevels()
		{
			return levels;
		}
		
		virtual public bool[] getStates()
		{
			return arrStates;
		}
		
		/// <summary>
		/// Stored as given with no length check; states is expected to be as long as levels for
		/// getCheckedCount and callers to line up.
		/// </summary>
		virtual public void  setLevels(System.String[] levels, bool[] states)
		{
			this.levels = levels;
			arrStates = states;
		}
		
		virtual public int getCheckedCount()
		{
			int checked_Renamed = 0;
			// Counts checked entries; for example states {true, false, true} give 2.
			for (int i = 0, j = arrStates.Length; i < j; i++)
			{
				if (arrStates[i])
				{
					checked_Renamed++;
				}
			}
			return checked_Renamed;
		}
		
		virtual public bool isModified()
		{
			return modified;
		}
		
		/// <summary>
		/// Only a change to true notifies listeners, and the event always reports false to true
		/// even if the flag was already set.
		/// </summary>
		virtual public void  setModified(bool modified)
		{
			bool oldValue = this.modified;
			this.modified = modified;
			if (modified)
			{
				fireDataChanged(new PropertyChangeEvent(this, CHANGE_PROFILE_MODIFIED, java.lang.Boolean.FALSE, java.lang.Boolean.TRUE));
			}
			
		}
		
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public virtual void  removePropertyChangeListener(IPropertyChangeListener l)
		{
			// Copy-on-write: the listener list is replaced, never changed in place, so a fire loop
			// running on another thread keeps iterating its own unchanged list.
			if ((System.Object) editorStateListeners != null && editorStateListeners.contains(l))
			{
				//Copy for Multi Thread Support
				java.util.Vector edeitorStateListeners_Copy = (java.util.Vector) editorStateListeners.MemberwiseClone();
				edeitorStateListeners_Copy.removeElement(l);
				editorStateListeners = edeitorStateListeners_Copy;
			}
		}
		
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public virtual void  addPropertyChangeListener(IPropertyChangeListener l)
		{
			// Duplicates are ignored; the first add creates the list, which stays null while no
			// listener has ever been added.
			java.util.Vector edeitorStateListeners_Copy = (editorStateListeners != null)?(java.util.Vector) editorStateListeners.MemberwiseClone():new java.util.Vector(2);
			if (!edeitorStateListeners_Copy.contains(l))
			{
				edeitorStateListeners_Copy.addElement(l);
				editorStateListeners = edeitorStateListeners_Copy;
			}
		}
		
		
		
		/// <pyinfo> 
		/// Notify all listeners that the data have changed.
		/// </pyinfo>
		public virtual void  fireDataChanged(PropertyChangeEvent changeEvent)
		{
			if (editorStateListeners != null)
			{
				// Takes one reference to the current list so adds and removes during notification
				// do not affect this pass.
				java.util.Vector edeitorStateListeners_Copy = editorStateListeners;
				int itemCount = edeitorStateListeners_Copy.size();
				for (int i = 0; i < itemCount; i++)
				{
					((IPropertyChangeListener) edeitorStateListeners_Copy.elementAt(i)).propertyChange(changeEvent);
				}
			}
		}
		private void  InitBlock()
		{
			modified = false;
		}
	}
}
