using System.Drawing;
using System.Windows.Forms;

namespace Daldevel.Private
{
    public static class WinFormsUtils
    {
        /// <summary>
        /// The icon of the running program's executable.
        /// </summary>
        public static Icon GetApplicationIcon()
        {
            return Icon.ExtractAssociatedIcon(Application.ExecutablePath);
        }
    }
}
