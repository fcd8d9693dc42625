/*
 * A Property and Value list that subclasses fill: they call Clear, then AddInfo once per detail,
 * wrapping the work in List.BeginUpdate and EndUpdate as FreFileInfo does.
 */
using System.Windows.Forms;
using Daldevel.Private.Frames;

namespace Daldevel.QuickIT.Frames
{
    /// <summary>
    /// The panel under a page's list: one row per detail of the selected item.
    /// </summary>
    public class FreInfo : FreBase
    {
        private ListView lvInfo;
        private ColumnHeader colName;
        private ColumnHeader colValue;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lvInfo = new ListView();
            this.colName = new ColumnHeader();
            this.colValue = new ColumnHeader();
            this.SuspendLayout();
            // 
            // lvInfo
            // 
            this.lvInfo.Columns.AddRange(new ColumnHeader[] { this.colName, this.colValue });
            this.lvInfo.Dock = DockStyle.Fill;
            this.lvInfo.FullRowSelect = true;
            this.lvInfo.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvInfo.Name = "lvInfo";
            this.lvInfo.View = View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Property";
            this.colName.Width = 100;
            // 
            // colValue
            // 
            this.colValue.Text = "Value";
            this.colValue.Width = 250;
            // 
            // FreInfo
            // 
            this.Controls.Add(this.lvInfo);
            this.Name = "FreInfo";
            this.Size = new System.Drawing.Size(317, 75);
            this.ResumeLayout(false);
        }

        #endregion

        protected override void DoInitializeComponent()
        {
            base.DoInitializeComponent();
            this.InitializeComponent();
        }

        public void Clear()
        {
            this.lvInfo.Items.Clear();
        }

        protected void AddInfo(string aName, object aValue)
        {
            // A null value shows as an empty cell; any other value shows its ToString text, so a
            // date follows the current culture.
            this.lvInfo.Items.Add(aName).SubItems.Add(aValue == null ? "" : aValue.ToString());
        }

        /// <summary>
        /// The list of details, whose layout the options keep.
        /// </summary>
        public ListView List
        {
            get { return this.lvInfo; }
        }
    }
}
