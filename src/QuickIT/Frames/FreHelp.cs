/*
 * Shows the hot keys of Core.HotKeyManager in a two-column list, with one list group per group
 * name. The list is rebuilt from scratch on each load and refreshes itself when it is made
 * visible.
 */
using System.Windows.Forms;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Helpers;
using Daldevel.QuickIT.Managers;

namespace Daldevel.QuickIT.Frames
{
    /// <summary>
    /// The Help page: the application's hot keys, grouped, with what each one does.
    /// </summary>
    public class FreHelp : FreBasePage
    {
        private ListView lvHotKeys;
        private ColumnHeader colKeys;
        private ColumnHeader colHelp;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lvHotKeys = new ListView();
            this.colKeys = new ColumnHeader();
            this.colHelp = new ColumnHeader();
            this.SuspendLayout();
            // 
            // lvHotKeys
            // 
            this.lvHotKeys.Columns.AddRange(new ColumnHeader[] { this.colKeys, this.colHelp });
            this.lvHotKeys.Dock = DockStyle.Fill;
            this.lvHotKeys.FullRowSelect = true;
            this.lvHotKeys.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvHotKeys.Name = "lvHotKeys";
            this.lvHotKeys.View = View.Details;
            // 
            // colKeys
            // 
            this.colKeys.Text = "Keys";
            this.colKeys.Width = 120;
            // 
            // colHelp
            // 
            this.colHelp.Text = "Description";
            this.colHelp.Width = 300;
            // 
            // FreHelp
            // 
            this.Controls.Add(this.lvHotKeys);
            this.Name = "FreHelp";
            this.ResumeLayout(false);
        }

        #endregion

        protected override void DoInitializeComponent()
        {
            base.DoInitializeComponent();
            this.InitializeComponent();
        }

        /// <summary>
        /// Lists every hot key under the group it belongs to.
        /// </summary>
        public override void LoadDataInControls()
        {
            base.LoadDataInControls();

            // Items and groups are both cleared, so a reload neither repeats rows nor leaves empty
            // groups behind.
            this.lvHotKeys.BeginUpdate();
            this.lvHotKeys.Items.Clear();
            this.lvHotKeys.Groups.Clear();

            foreach (HotKey lHotKey in Core.HotKeyManager.HotKeys)
            {
                // Looking the group up first makes hot keys with the same group name share one
                // group; a new group uses the name as both its key and its header.
                ListViewGroup lGroup = BusinessHelper.FindListViewGroup(this.lvHotKeys, lHotKey.Group);

                if (lGroup == null)
                    lGroup = this.lvHotKeys.Groups.Add(lHotKey.Group, lHotKey.Group);

                ListViewItem lItem = new ListViewItem(lHotKey.Text, lGroup);
                // The help text fills the Description column.
                lItem.SubItems.Add(lHotKey.Help);
                this.lvHotKeys.Items.Add(lItem);
            }

            this.lvHotKeys.EndUpdate();
        }

        /// <summary>
        /// The main window has no current page while Help is shown, so the page loads itself
        /// when it becomes visible.
        /// </summary>
        public override void SetControlStates()
        {
            base.SetControlStates();
            this.Visible = Core.ExplorerView == ExplorerView.Help;

            // A hidden page, or one already up to date, is not refilled.
            if (this.Visible && this.UIRefreshNeeded)
                this.LoadDataInControls();
        }

        public override Control NavigationControl
        {
            get { return this.lvHotKeys; }
        }
    }
}
