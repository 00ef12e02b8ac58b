/*
 * A variant of SelectedAsset whose four-argument constructor fills name, version, URN, and id
 * through the inherited setters, and whose ToString differs from the base only in its first-line
 * label. The description stays null and validity stays false.
 */
namespace com.selrorex.external.library
{
	using System;
	
	public class StandardQuerySelectedAsset : SelectedAsset
	{
		public static readonly  string COPYRIGHT = "Licensed Materials - Property of Example Co. Copyright Example Corp. 2004 - All rights reserved.";
		
		public StandardQuerySelectedAsset()
		{
		}
		
		/// <summary>
		/// The base constructor runs first and sets the id to null, and setId then overwrites it.
		/// </summary>
		public  StandardQuerySelectedAsset(System.String name, System.String version, System.String urn, System.String id)
		{
			setName(name);
			setVersion(version);
			setURN(urn);
			setId(id);
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("TAQSelectedAsset").append("\n Name: ").append(getName()).append("\n Version: ").append(getVersion()).append("\n URN: ").append(getURN()).append("\n isValid: ").append(isValid()).append("\n id: ").append(getId());
			return buf.ToString();
		}
	}
}
