// Stands in for the Office command bar interop (Microsoft.Office.Core) as Connect.cs calls it; the host supplies the objects.
using System.Collections;

namespace Microsoft.Office.Core
{
	public enum MsoBarPosition { msoBarTop = 1 }
	public enum MsoControlType { msoControlButton = 1 }
	public enum MsoButtonStyle { msoButtonIcon = 1 }

	// Looking up a bar that does not exist throws.
	public interface _CommandBars
	{
		CommandBar this[object Index] { get; }
		CommandBar Add(object Name, object Position, object MenuBar, object Temporary);
	}

	public interface CommandBars : _CommandBars { }

	public interface CommandBar
	{
		CommandBarControls Controls { get; }
		CommandBarControl FindControl(object Type, object Id, object Tag, object Visible, object Recursive);
	}

	public interface CommandBarControls : IEnumerable
	{
		CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary);
	}

	public interface CommandBarControl
	{
		string Caption { get; set; }
		string Tag { get; set; }
		string TooltipText { get; set; }
		string OnAction { get; set; }
		bool Visible { get; set; }
		void Delete(object Temporary);
	}

	// PasteFace takes the button image from the clipboard.
	public interface CommandBarButton : CommandBarControl
	{
		MsoButtonStyle Style { get; set; }
		void PasteFace();
	}
}
