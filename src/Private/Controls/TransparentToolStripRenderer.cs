using System.Windows.Forms;

namespace Daldevel.Private.Controls
{
    /// <summary>
    /// Renderer that leaves the strip's background to its parent and draws no border.
    /// </summary>
    public class TransparentToolStripRenderer : NoBorderRenderer
    {
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
        }
    }
}
