/*
 * List view that double-buffers its painting and keeps items where they are except when resized.
 * It passes notify messages on to the base class, except those numbered 0x14.
 */
using System;
using System.Windows.Forms;

using Daldevel.Private.Controls;

namespace Daldevel.QuickIT.Frames
{
	public class EnhancedListView : ListViewXP
	{
		#region Constructor

		public EnhancedListView() : base()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.EnableNotifyMessage, true);

			this.AutoArrange = false;
			this.ResizeRedraw = false;

			this.Resize += new EventHandler(EnhancedListView_Resize);
		}

		#endregion

		#region Event Handler

		private void EnhancedListView_Resize(object sender, EventArgs e)
		{
			// Switching AutoArrange on and straight back off lets the items be laid out again for
			// the new size, while they stay fixed at other times.
			this.AutoArrange = true;
			this.AutoArrange = false;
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
