using System.Windows.Forms;

namespace Daldevel.Private.Controls
{
    /// <summary>
    /// Professional renderer that draws no border around the strip.
    /// </summary>
    public class NoBorderRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
