/*
 * Wraps an artifact element as an overview whose text is held by value. Construction and clear
 * both run init, which forces by-value containment, copies any non-null artifact data into iv_text
 * and sets the file type to character data. setText writes both iv_text and the artifact data so
 * they stay in step.
 */
using System;

namespace com.selrorex.common.metadata.asset
{
	/// <summary>  This class is the Overview artifact element. </summary>
	
    public class Overview : Artifact
    {
        public static System.String COPYRIGHT = CopyrightInfo.COPYRIGHT_STRING_FULL;

        /// <summary>
        /// Name of the file containing the overview text. </summary>
        public static System.String OVERVIEW_FILENAME = "_assetoverview.txt";

        /// <summary>
        /// Text of the overview. </summary>
        public System.String iv_text;

        /// <summary>
        /// Name of artifact file containing Overview. </summary>
        public System.String iv_filename;

        public Overview(Element artifact, AssetMetadata parent): base(artifact, parent)
        {
            // InitBlock must run before init so that iv_text is already empty when getData returns
            // null.
            InitBlock();
            this.init();
        }

        public virtual void init()
        {
			Containment containment = getContainment();
			if (!Helper.equal(containment, Containment.BY_VALUE))
			{
				try
				{
					setContainment(Containment.BY_VALUE);
				}
				catch (MetadataValueNotAllowedException exc)
				{
					throw new LLException("Received MetadataValueNotAllowed while setting Overview artifact's containment to '" + Containment.BY_VALUE + "'", exc);
				}
			}
			
			System.String overviewText = (System.String) getData();
			if (overviewText != null)
				this.iv_text = overviewText;
			
			setFileType("char");
        }

        public override void clear()
        {
            base.clear();
            // Emptied before init so that a null getData after base.clear leaves no stale text.
            this.iv_text = "";
            this.init();
        }

        public virtual void setText(System.String text)
        {
            this.iv_text = text;
			setData(text);
        }


        public virtual System.String getText()
        {
            return iv_text;
        }

        public virtual System.String getOverviewFilename()
        {
            return OVERVIEW_FILENAME;
        }

		public override bool isValid()
		{
			// Init and clear never leave iv_text null; only setText(null) or direct assignment to
			// the public field can.
			return (base.isValid() && (iv_text != null));
		}
		
		void InitBlock()
		{
			iv_text = "";
			iv_filename = "";
		}
	}
}
