/*
 * Tree view that double-buffers painting, does not redraw on every resize, and forwards every
 * notify message except those numbered 0x14 to the base class.
 */
using System.Windows.Forms;

namespace Daldevel.QuickIT.Frames
{
	public class EnhancedTreeView : TreeView
	{
		#region Constructor

		public EnhancedTreeView() : base()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.EnableNotifyMessage, true);

			this.ResizeRedraw = false;
		}
		
		#endregion

		#region Base Overrides

		protected override void OnNotifyMessage(Message m)
		{
			if (m.Msg != 0x14)
				base.OnNotifyMessage(m);
		}

		#endregion	
	}
}
