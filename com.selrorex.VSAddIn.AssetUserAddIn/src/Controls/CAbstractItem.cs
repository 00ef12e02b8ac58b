namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// An item of the context-menu model read from the menu configuration.
	/// </summary>
	public abstract class CAbstractItem
	{
		/// <summary>
		/// A new Crownwood.Magic.Menus.MenuCommand for this item; menus are rebuilt on every popup.
		/// </summary>
		public abstract object GetMenuItem();
	}
}
