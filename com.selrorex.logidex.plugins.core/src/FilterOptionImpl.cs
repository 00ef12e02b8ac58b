/*
 * One named, checkable entry in the asset tree filter, tied to a branch type. It is written to a
 * filteroption element that carries title, branch and checked attributes.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using org.jdom;

namespace com.selrorex.logidex.plugins.core
{
	[JavaInterfaces("1;com/selrorex/logidex/plugins/core/IFilterOption;")]
	[JavaFlags(32)]
	public partial class FilterOptionImpl : IFilterOption
	{
		private System.String title;

		private System.Boolean @checked;

		private System.Int32 branchType;

		[JavaFlags(25)]
		public static System.String TAG_FILTER_OPTION = "filteroption";

		[JavaFlags(26)]
		private static System.String ATTR_TITLE = "title";

		[JavaFlags(26)]
		private static System.String ATTR_BRANCH = "branch";

		[JavaFlags(26)]
		private static System.String ATTR_CHECKED = "checked";

		public FilterOptionImpl(System.String title, System.Int32 branchType, System.Boolean flag)
		{
			// InitBlock sets checked to true first, and the flag argument then overwrites it.
			InitBlock();
			this.title = title;
			@checked = flag;
			this.branchType = branchType;
		}

		public FilterOptionImpl(Element root)
		{
			// InitBlock runs first, so checked already holds true before restoreFromXML is called.
			InitBlock();
			restoreFromXML(root);
		}

		public virtual System.String getOptionTitle()
		{
			return title;
		}

		public virtual System.Int32 getBranchType()
		{
			return branchType;
		}

		public virtual System.Boolean isChecked()
		{
			return @checked;
		}

		public virtual void  setChecked(System.Boolean flag)
		{
			@checked = flag;
		}

		public virtual Element saveToXML()
		{
			Element root = new Element(TAG_FILTER_OPTION);
			root.setAttribute(ATTR_TITLE, title);
			// The branch type is written as a decimal string; for example, MODELS_BRANCH becomes
			// "5".
			root.setAttribute(ATTR_BRANCH, StringImpl.valueOf(branchType));
			// Always one of the literal strings "true" or "false".
			root.setAttribute(ATTR_CHECKED, @checked == false?"false":"true");
			return root;
		}

		public override System.String ToString()
		{
			// An unchecked Favorites option gives "title: Favorites; branchType: 4; checked:
			// false".
			System.String result = "title: " + title + "; branchType: " + branchType + "; checked: " + (@checked ? "true" : "false");
			return result;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JavaFlags(32770)]
		private void  InitBlock()
		{
			@checked = true;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
