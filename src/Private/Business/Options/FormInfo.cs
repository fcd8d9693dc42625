using System.Drawing;
using System.Windows.Forms;

namespace Daldevel.Private.Business.Options
{
    /// <summary>
    /// The place, size and state of a form, kept in the options file.
    /// </summary>
    public class FormInfo
    {
        private int fLeft;
        private int fTop;
        /// <summary>
        /// 0 until the form is saved once; the form then keeps its own start position.
        /// </summary>
        private int fWidth;
        private int fHeight;
        private FormWindowState fWindowState = FormWindowState.Normal;

        public int Left
        {
            get { return this.fLeft; }
            set { this.fLeft = value; }
        }

        public int Top
        {
            get { return this.fTop; }
            set { this.fTop = value; }
        }

        public int Width
        {
            get { return this.fWidth; }
            set { this.fWidth = value; }
        }

        public int Height
        {
            get { return this.fHeight; }
            set { this.fHeight = value; }
        }

        public FormWindowState WindowState
        {
            get { return this.fWindowState; }
            set { this.fWindowState = value; }
        }

        /// <summary>
        /// A minimized form comes back in its normal state. The form is laid out at once so its
        /// children get their sizes before their own layouts are restored.
        /// </summary>
        public void LoadToForm(Form aForm)
        {
            if (this.fWidth <= 0 || this.fHeight <= 0)
                return;

            aForm.StartPosition = FormStartPosition.Manual;
            aForm.Bounds = new Rectangle(this.fLeft, this.fTop, this.fWidth, this.fHeight);

            if (this.fWindowState != FormWindowState.Minimized)
                aForm.WindowState = this.fWindowState;

            aForm.PerformLayout();
        }

        /// <summary>
        /// A maximized or minimized form saves the bounds it returns to.
        /// </summary>
        public void SaveFromForm(Form aForm)
        {
            Rectangle lBounds = (aForm.WindowState == FormWindowState.Normal) ? aForm.Bounds : aForm.RestoreBounds;

            this.fLeft = lBounds.Left;
            this.fTop = lBounds.Top;
            this.fWidth = lBounds.Width;
            this.fHeight = lBounds.Height;
            this.fWindowState = aForm.WindowState;
        }
    }
}
