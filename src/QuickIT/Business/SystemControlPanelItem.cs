using System.Diagnostics;
using System.Drawing;

namespace Daldevel.QuickIT.Business
{
    /// <summary>
    /// A system item of the Control panel page, opened by the control command.
    /// </summary>
    public class SystemControlPanelItem : FileLink
    {
        private Icon fIcon;
        private string fCommand;

        public SystemControlPanelItem(string aName, Icon aIcon, string aCommand)
        {
            this.Title = aName;
            this.fIcon = aIcon;
            this.fCommand = aCommand;
        }

        public Icon Icon
        {
            get { return this.fIcon; }
        }

        public void Open()
        {
            Process.Start("control", this.fCommand);
        }
    }
}
