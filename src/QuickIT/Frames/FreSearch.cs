/*
 * Two controls feed one ValueChanged event: editing the text or ticking the box raises it. The
 * Value and IncludeSubFolders properties read and write the controls directly, with no copy kept
 * in the frame.
 */
using System;
using System.Windows.Forms;
using Daldevel.Private.Frames;

namespace Daldevel.QuickIT.Frames
{
    /// <summary>
    /// The search box of the main window: the text filters the pages by name, and the box
    /// beside it extends the search to the sub-folders.
    /// </summary>
    public class FreSearch : FreBase
    {
        private TextBox txtSearch;
        private CheckBox chkSubFolders;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.txtSearch = new TextBox();
            this.chkSubFolders = new CheckBox();
            this.SuspendLayout();
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.txtSearch.Location = new System.Drawing.Point(0, 2);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(150, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new EventHandler(this.Search_Changed);
            // 
            // chkSubFolders
            // 
            this.chkSubFolders.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.chkSubFolders.Location = new System.Drawing.Point(156, 2);
            this.chkSubFolders.Name = "chkSubFolders";
            this.chkSubFolders.Size = new System.Drawing.Size(84, 20);
            this.chkSubFolders.TabIndex = 1;
            this.chkSubFolders.Text = "Sub folders";
            this.chkSubFolders.CheckedChanged += new EventHandler(this.Search_Changed);
            // 
            // FreSearch
            // 
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.chkSubFolders);
            this.Name = "FreSearch";
            this.Size = new System.Drawing.Size(240, 24);
            this.ResumeLayout(false);
        }

        #endregion

        protected override void DoInitializeComponent()
        {
            base.DoInitializeComponent();
            this.InitializeComponent();
        }

        /// <summary>
        /// Skipped when nothing has subscribed; the sender is this frame, not the control that
        /// changed.
        /// </summary>
        private void Search_Changed(object sender, EventArgs e)
        {
            if (this.ValueChanged != null)
                this.ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The text the pages are filtered by.
        /// </summary>
        public string Value
        {
            get { return this.txtSearch.Text; }
            // Setting a different text from code also raises ValueChanged, through TextChanged.
            set { this.txtSearch.Text = value; }
        }

        public bool IncludeSubFolders
        {
            get { return this.chkSubFolders.Checked; }
            // Likewise, a changed Checked state set from code raises ValueChanged.
            set { this.chkSubFolders.Checked = value; }
        }

        /// <summary>
        /// Raised when the text or the sub-folder box changes.
        /// </summary>
        public event EventHandler ValueChanged;
    }
}
