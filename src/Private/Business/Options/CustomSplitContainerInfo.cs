using System.Windows.Forms;

namespace Daldevel.Private.Business.Options
{
    /// <summary>
    /// A splitter position and whether the second panel is collapsed. A collapsed panel keeps
    /// its minimum size, so the header at its top, with the button that opens it again, stays in
    /// sight; the position saved is the one of the open panel.
    /// </summary>
    public class CustomSplitContainerInfo : SplitContainerInfo
    {
        private bool fPanel2Collapsed;

        public bool Panel2Collapsed
        {
            get { return this.fPanel2Collapsed; }
            set { this.fPanel2Collapsed = value; }
        }

        /// <summary>
        /// Collapses the second panel to its minimum size and fixes the splitter, or opens it
        /// again at the position it had.
        /// </summary>
        public void Apply(SplitContainer aSplitContainer)
        {
            if (this.fPanel2Collapsed)
            {
                if (!aSplitContainer.IsSplitterFixed)
                    this.SplitterDistance = aSplitContainer.SplitterDistance;

                int lLength = (aSplitContainer.Orientation == Orientation.Vertical) ? aSplitContainer.Width : aSplitContainer.Height;
                int lDistance = lLength - aSplitContainer.Panel2MinSize - aSplitContainer.SplitterWidth;

                aSplitContainer.FixedPanel = FixedPanel.Panel2;
                aSplitContainer.IsSplitterFixed = true;

                if (lDistance >= aSplitContainer.Panel1MinSize)
                    aSplitContainer.SplitterDistance = lDistance;
            }
            else
            {
                aSplitContainer.FixedPanel = FixedPanel.None;
                aSplitContainer.IsSplitterFixed = false;
                base.LoadToControl(aSplitContainer);
            }
        }

        public override void LoadToControl(SplitContainer aSplitContainer)
        {
            base.LoadToControl(aSplitContainer);
            this.Apply(aSplitContainer);
        }

        public override void SaveFromControl(SplitContainer aSplitContainer)
        {
            if (!this.fPanel2Collapsed)
                base.SaveFromControl(aSplitContainer);
        }
    }
}
