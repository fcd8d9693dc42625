using System.Drawing;
using System.Windows.Forms;
using Daldevel.Private.Forms;

namespace Daldevel.QuickIT.Forms
{
    /// <summary>
    /// Base of the borderless main window: pressing the left button on a control wired to
    /// FormMove_MouseDown drags the whole window; pressed on the window's own right or bottom
    /// edge, it resizes the window instead.
    /// </summary>
    public class FrmNoBorder : FrmBase
    {
        /// <summary>
        /// How close to the right or bottom edge, in pixels, a press resizes the window.
        /// </summary>
        private const int ResizeBorder = 6;

        /// <summary>
        /// The window's bounds and the mouse position when the drag started.
        /// </summary>
        private Rectangle fDragBounds;
        private Point fDragMouse;
        private bool fResizeWidth;
        private bool fResizeHeight;

        /// <summary>
        /// Starts the drag; the window follows the mouse until the button is released.
        /// </summary>
        protected void FormMove_MouseDown(object sender, MouseEventArgs e)
        {
            Control lControl = sender as Control;

            if (e.Button != MouseButtons.Left || lControl == null || this.WindowState != FormWindowState.Normal)
                return;

            this.fDragBounds = this.Bounds;
            this.fDragMouse = Control.MousePosition;
            this.fResizeWidth = lControl == this && e.X >= this.ClientSize.Width - ResizeBorder;
            this.fResizeHeight = lControl == this && e.Y >= this.ClientSize.Height - ResizeBorder;
            lControl.MouseMove += this.FormMove_MouseMove;
            lControl.MouseUp += this.FormMove_MouseUp;
        }

        private void FormMove_MouseMove(object sender, MouseEventArgs e)
        {
            Size lMove = new Size(Control.MousePosition.X - this.fDragMouse.X, Control.MousePosition.Y - this.fDragMouse.Y);

            if (this.fResizeWidth || this.fResizeHeight)
                this.Size = new Size(this.fDragBounds.Width + (this.fResizeWidth ? lMove.Width : 0), this.fDragBounds.Height + (this.fResizeHeight ? lMove.Height : 0));
            else
                this.Location = this.fDragBounds.Location + lMove;
        }

        private void FormMove_MouseUp(object sender, MouseEventArgs e)
        {
            Control lControl = (Control)sender;
            lControl.MouseMove -= this.FormMove_MouseMove;
            lControl.MouseUp -= this.FormMove_MouseUp;
        }
    }
}
