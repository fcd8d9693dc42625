/*
 * Presents a control-panel applet as a FileLink so the Control panel page can list it like a file.
 * The title is copied once from the applet's name, while the description and icons are read from
 * the applet on each access, and Open passes the launch to it.
 */
using System.Drawing;
using AppletEngine;

namespace Daldevel.QuickIT.Business
{
    /// <summary>
    /// A control-panel applet listed on the Control panel page.
    /// </summary>
    public class ControlPanelItem : FileLink
    {
        private Applet fApplet;

        public ControlPanelItem(Applet aApplet)
        {
            this.fApplet = aApplet;
            this.Title = aApplet.Name;
        }

        public string Description
        {
            get { return this.fApplet.Description; }
        }

        public Icon LargeIcon
        {
            get { return this.fApplet.LargeImage; }
        }

        public Icon SmallIcon
        {
            get { return this.fApplet.SmallImage; }
        }

        public void Open()
        {
            this.fApplet.Open();
        }
    }
}
