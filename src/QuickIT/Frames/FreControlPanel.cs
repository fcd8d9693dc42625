/*
 * Lists the items of Core.ControlPanelManager in one list whose image lists come from the image
 * manager, and each row keeps its link in Tag. Running the current item opens it by its type, and
 * the large and small icon requests share one helper. The page is visible only while the Control
 * panel view is current.
 */
using System.Drawing;
using System.Windows.Forms;
using Daldevel.Private.Helpers;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Managers;

namespace Daldevel.QuickIT.Frames
{
    /// <summary>
    /// The Control panel page: the control-panel applets and the system items, opened by a
    /// double-click or Enter.
    /// </summary>
    public class FreControlPanel : FreBaseCategory
    {
        private EnhancedListView lvList;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lvList = new EnhancedListView();
            this.SuspendLayout();
            // 
            // lvList
            // 
            this.lvList.Dock = DockStyle.Fill;
            this.lvList.Name = "lvList";
            this.lvList.ShowItemToolTips = true;
            this.lvList.TabIndex = 0;
            this.lvList.UseCompatibleStateImageBehavior = false;
            // 
            // FreControlPanel
            // 
            this.Controls.Add(this.lvList);
            this.Name = "FreControlPanel";
            this.Size = new Size(480, 386);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The designer code creates lvList, so the image lists can only be set after it has run.
        /// </summary>
        protected override void DoInitializeComponent()
        {
            base.DoInitializeComponent();
            this.InitializeComponent();

            this.lvList.LargeImageList = Core.ImageManager.ImageListLarge;
            this.lvList.SmallImageList = Core.ImageManager.ImageListSmall;
        }

        /// <summary>
        /// An applet shows its description as the item's tooltip.
        /// </summary>
        protected override void CreateListViewItem(FileLink aFileLink, ListView aListView)
        {
            ListViewItem lItem = aListView.Items.Add(aFileLink.Title);
            ControlPanelItem lApplet = aFileLink as ControlPanelItem;

            // Links of any other type get no tooltip.
            if (lApplet != null)
                lItem.ToolTipText = lApplet.Description;

            // The row keeps its link, so the link behind a selected row can be found again.
            lItem.Tag = aFileLink;
        }

        protected override void DoExecute()
        {
            // Only these two types open; for any other current link, or none, nothing happens.
            if (this.Current is ControlPanelItem)
                ((ControlPanelItem)this.Current).Open();
            else if (this.Current is SystemControlPanelItem)
                ((SystemControlPanelItem)this.Current).Open();
        }

        protected override Icon GetLargeIcon(FileLink aFileLink, bool aSelected)
        {
            return this.GetIcon(aFileLink, aSelected, false);
        }

        protected override Icon GetSmallIcon(FileLink aFileLink, bool aSelected)
        {
            return this.GetIcon(aFileLink, aSelected, true);
        }

        /// <summary>
        /// The item's own icon in the size asked; an applet without one gets the default icon.
        /// </summary>
        private Icon GetIcon(FileLink aFileLink, bool aSelected, bool aSmall)
        {
            Icon lIcon = null;

            // A system item has a single icon, which then serves both sizes.
            if (aFileLink is ControlPanelItem)
                lIcon = aSmall ? ((ControlPanelItem)aFileLink).SmallIcon : ((ControlPanelItem)aFileLink).LargeIcon;
            else if (aFileLink is SystemControlPanelItem)
                lIcon = ((SystemControlPanelItem)aFileLink).Icon;

            // With no icon of its own, or a link of another type, the helper's icon for a null
            // link is used.
            if (lIcon == null)
                return IconHelper.GetIcon(null, aSelected, aSmall);

            // The icon is taken again at the system size, for example 16 by 16 for small and 32 by
            // 32 for large at default settings; aSelected only matters in the fallback.
            return new Icon(lIcon, aSmall ? SystemInformation.SmallIconSize : SystemInformation.IconSize);
        }

        protected override ListView GetFileLinkListView()
        {
            return this.lvList;
        }

        protected override FolderManager FolderManager
        {
            get { return Core.ControlPanelManager; }
        }

        public override void SetControlStates()
        {
            base.SetControlStates();
            this.Visible = Core.ExplorerView == ExplorerView.ControlPanel;
        }
    }
}
