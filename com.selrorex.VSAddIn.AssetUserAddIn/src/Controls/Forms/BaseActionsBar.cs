/*
 * Wraps an LLToolBar in a ContainerToolbar created once in the constructor, which
 * GetContainerToolBar returns on every call.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms
{
	public class BaseActionsBar : IActionsBar
	{		
		private ContainerToolbar m_ContainerBar;

		public BaseActionsBar( LLToolBar toolbar )
		{            
			m_ContainerBar = new ContainerToolbar( toolbar );
		}

		public ContainerToolbar GetContainerToolBar()
		{
			return m_ContainerBar;
		}
	}
}
