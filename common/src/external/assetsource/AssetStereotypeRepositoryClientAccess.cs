namespace com.selrorex.external.assetsource
{
	/// <summary>
	/// Holds no state of its own; only the cloning and text form shown here.
	/// </summary>
	public class AssetStereotypeRepositoryClientAccess
	{
		public static readonly string	COPYRIGHT	= "Copyright 2002 Example Corp.  All rights reserved.";

		/*
		 * Clone
		 */
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/*
		 * ToString
		 */
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
