using System.Windows.Forms;

namespace Daldevel.Private.Controls
{
    /// <summary>
    /// List view drawn through a double buffer, so owner-drawn items do not flicker.
    /// </summary>
    public class ListViewXP : ListView
    {
        public ListViewXP()
        {
            this.DoubleBuffered = true;
        }
    }
}
