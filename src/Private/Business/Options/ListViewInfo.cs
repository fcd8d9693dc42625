using System.Windows.Forms;

namespace Daldevel.Private.Business.Options
{
    /// <summary>
    /// The view of a ListView, kept in the options file.
    /// </summary>
    public class ListViewInfo
    {
        private View fView = View.LargeIcon;

        public View View
        {
            get { return this.fView; }
            set { this.fView = value; }
        }

        public void LoadToControl(ListView aListView)
        {
            aListView.View = this.fView;
        }

        public void SaveFromControl(ListView aListView)
        {
            this.fView = aListView.View;
        }
    }
}
