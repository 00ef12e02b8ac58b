/*
 * Identifies a captured UML element only by its unique ID string, which subclasses such as
 * DataType pass up from their constructors. Equality compares that ID alone. The static
 * getIUMLObject resolves an element back to its object in a UML model, reports a not-found ID
 * through LogEvent and returns null in that case.
 */
namespace com.selrorex.tools.mapping
{
	using System;
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	using Helper = com.selrorex.common.Helper;
	using Logger = com.selrorex.common.logging.Logger;
	using IUMLModel = com.selrorex.tools.uml.IUMLModel;
	using IUMLObject = com.selrorex.tools.uml.IUMLObject;
	using UniqueIdNotFound = com.selrorex.tools.uml.UniqueIdNotFound;
	using LogEvent = com.selrorex.tools.utilities.log.LogEvent;

	public class CapturedUMLElement : java.io.Serializable
	{
		
		[JavaFlags(0x8 | 0x10 | 0x19)]
		public static string COPYRIGHT = "Copyright (c) 2000,2001 Example Software , Inc.;All Rights Reserved.";
		
		/// <summary>
		/// The element's whole identity for Equals; the no-argument constructor leaves it null.
		/// </summary>
		public System.String iv_Uid;
		
		private static Logger logger;
		
		private const long serialVersionUID = 2711233379838041468L;
		
		public CapturedUMLElement()
		{
			iv_Uid = null;
		}
		
		public CapturedUMLElement(System.String UID)
		{
			iv_Uid = UID;
		}
		
		public override bool Equals(System.Object obj)
		{
			if (!(obj is CapturedUMLElement))
			{
				return false;
			}
			CapturedUMLElement element = (CapturedUMLElement) obj;
			// Subclass Equals methods call this first, so two elements with different IDs are
			// never equal, whatever their other fields hold.
			return Helper.equal(this.iv_Uid, element.getUid());
		}
		
		public virtual System.Object getAssociatedWrapper()
		{
			return null;
		}
		
		public virtual System.String getUid()
		{
			return iv_Uid;
		}
		
		/// <summary>This method returns the UMLObject for the given element using the given uml model. If the object is not found null is returned. </summary>
		public static IUMLObject getIUMLObject(CapturedUMLElement element, IUMLModel model)
		{
			// The element is dereferenced before the try, so a null element throws outside the
			// catch; only UniqueIdNotFound from findWithID is handled.
			System.String uid = element.getUid();
			try
			{
				return model.findWithID(uid);
			}
			catch (UniqueIdNotFound)
			{	// raise error
				// The failure is shown to the user through LogEvent and not rethrown, so callers
				// see only the null return below.
				LogEvent.raiseLogEvent(10, "Unique ID not found", "UML Object not found for selection", "If you have changed the model since entering this panel, please exit panel and re-enter");
			}
			return null;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
