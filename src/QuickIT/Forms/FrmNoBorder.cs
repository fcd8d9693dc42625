using System.Drawing;
using System.Windows.Forms;
using Daldevel.Private.Forms;

namespace Daldevel.QuickIT.Forms
{
    /// <summary>
    /// Base of the borderless main window: pressing the left button on a control wired to
    /// FormMove_MouseDown drags the whole window.
    /// </summary>
    public class FrmNoBorder : FrmBase
    {
        /// <summary>
        /// Where the mouse was, relative to the window, when the drag started.
        /// </summary>
        private Point fDragOffset;

        /// <summary>
        /// Starts the drag; the window follows the mouse until the button is released.
        /// </summary>
        protected void FormMove_MouseDown(object sender, MouseEventArgs e)
        {
            Control lControl = sender as Control;

            if (e.Button != MouseButtons.Left || lControl == null || this.WindowState != FormWindowState.Normal)
                return;

            this.fDragOffset = new Point(Control.MousePosition.X - this.Left, Control.MousePosition.Y - this.Top);
            lControl.MouseMove += this.FormMove_MouseMove;
            lControl.MouseUp += this.FormMove_MouseUp;
        }

        private void FormMove_MouseMove(object sender, MouseEventArgs e)
        {
            this.Location = new Point(Control.MousePosition.X - this.fDragOffset.X, Control.MousePosition.Y - this.fDragOffset.Y);
        }

        private void FormMove_MouseUp(object sender, MouseEventArgs e)
        {
            Control lControl = (Control)sender;
            lControl.MouseMove -= this.FormMove_MouseMove;
            lControl.MouseUp -= this.FormMove_MouseUp;
        }
    }
}
