/*
 * Presents an asset's relationship type as a grid row edited through a RelationshipEditor instead
 * of a type converter. The editor is created on the first UITypeEditor request and reused
 * afterwards, while a read-only asset falls back to the base editor lookup. The description is the
 * related asset's help text when the current relationship is one of the asset's candidates, and a
 * fixed notice otherwise. SetValue does nothing; the editor receives the asset itself when it is
 * built.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.RelAsset
{
	public class CMRelatedRelationshipDescriptor : PropertyDescriptor{
		private CMRelatedAsset m_asset;
		// RelationshipEditor is maintained locally
		private RelationshipEditor m_editor;
		
		public CMRelatedRelationshipDescriptor(CMRelatedAsset asset) : base("Relationship", null){
			m_asset = asset;
		}
	
		public override string DisplayName{
			get{ return "Relationship"; }
		}
		
		public override bool IsReadOnly{ 
			get { return m_asset.ReadOnly; }
		}

		public override TypeConverter Converter{
	    	get { return null; }
		}
		
		public override object GetEditor(Type editorBaseType){
            if (IsReadOnly)
                return base.GetEditor(editorBaseType);
			// If the the base type is UITypeEditor the RelationshipEditor shall be returned ...
			if (editorBaseType == typeof(UITypeEditor)){
				if (m_editor == null){
					m_editor = new RelationshipEditor(m_asset);
				}
				return m_editor;
			}
         	return base.GetEditor(editorBaseType);
		}
	
		public override bool CanResetValue(object component){
			return false;
		}
	
	
		public override bool ShouldSerializeValue(object component){
			return false;
		}
	
		public override Type ComponentType{
			get { return null; }
		}

		public override string Description{
			get
			{
			    	Relationship relationship = m_asset.Relationship;
			    	if (m_asset.isCandidate(relationship))
						return m_asset.getRelatedAsset().getHelpText();
					else
						return "Descriptions are not available for user defined relationship types";
			}
		}
	
		public override void ResetValue(object component){
		}
	
		public override void SetValue(object component, object value){
		}
	
		public override Type PropertyType{
			get{
				return typeof(Relationship);
			}
		}
	
		public override object GetValue(object component){
			return m_asset.Relationship;
		}
	}
}
