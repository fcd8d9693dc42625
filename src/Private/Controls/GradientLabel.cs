using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Daldevel.Private.Controls
{
    /// <summary>
    /// Label on a vertical gradient, used for the navigation and title-bar buttons: the image
    /// stands on the left unless told otherwise. A clickable label shows the hand cursor and
    /// lights up under the mouse.
    /// </summary>
    public class GradientLabel : Label
    {
        private bool fIsClickable;
        private bool fMouseOver;

        public GradientLabel()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.ImageAlign = ContentAlignment.MiddleLeft;
        }

        public bool IsClickable
        {
            get { return this.fIsClickable; }
            set
            {
                this.fIsClickable = value;
                this.Cursor = value ? Cursors.Hand : Cursors.Default;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.fMouseOver = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.fMouseOver = false;
            this.Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (this.ClientRectangle.Width <= 0 || this.ClientRectangle.Height <= 0)
                return;

            Color lBottom = (this.fIsClickable && this.fMouseOver) ? SystemColors.GradientActiveCaption : SystemColors.Control;

            using (LinearGradientBrush lBrush = new LinearGradientBrush(this.ClientRectangle, SystemColors.ControlLightLight, lBottom, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(lBrush, this.ClientRectangle);
            }
        }
    }
}
