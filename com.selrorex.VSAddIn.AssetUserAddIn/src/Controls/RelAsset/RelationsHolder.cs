/*
 * Holds one process-wide static list of Relationship objects, filled through Add and searched by
 * name.
 */
using System.Collections;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.RelAsset
{
	/// <summary>
	/// The relationships known in this process, shared by name among all related-asset editors.
	/// </summary>
	public class RelationsHolder
	{
		private static ArrayList m_relationships = new ArrayList();

		private RelationsHolder() {}

		public static ArrayList Relationships
		{
			get { return m_relationships; }
		}

		public static Relationship getRelationship(string name)
		{
			// Linear scan by Value; the first match wins, and Add does not check for names already
			// present.
			foreach (Relationship relationship in m_relationships)
			{
				if (relationship.Value == name)
					return relationship;
			}
			return null;
		}

		public static void Add(Relationship relationship)
		{
			m_relationships.Add(relationship);
		}

		public static bool Contains(string name)
		{
			return getRelationship(name) != null;
		}
	}
}
