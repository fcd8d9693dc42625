using System.Drawing;
using System.Windows.Forms;

namespace Daldevel.Private.Controls
{
    /// <summary>
    /// Renderer for the header strips: a plain background closed by one line at the bottom.
    /// </summary>
    public class LinedToolStripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            e.Graphics.FillRectangle(SystemBrushes.Control, e.AffectedBounds);
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            Rectangle lBounds = e.ToolStrip.ClientRectangle;
            e.Graphics.DrawLine(SystemPens.ControlDark, lBounds.Left, lBounds.Bottom - 1, lBounds.Right, lBounds.Bottom - 1);
        }
    }
}
