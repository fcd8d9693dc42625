using System.Windows.Forms;

namespace Daldevel.Private.Business.Options
{
    /// <summary>
    /// The splitter position of a SplitContainer, kept in the options file.
    /// </summary>
    public class SplitContainerInfo
    {
        /// <summary>
        /// 0 until a position is saved; a position of 0 is never applied.
        /// </summary>
        private int fSplitterDistance;

        public int SplitterDistance
        {
            get { return this.fSplitterDistance; }
            set { this.fSplitterDistance = value; }
        }

        /// <summary>
        /// A saved position that does not fit the control's current size is skipped.
        /// </summary>
        public virtual void LoadToControl(SplitContainer aSplitContainer)
        {
            int lLength = (aSplitContainer.Orientation == Orientation.Vertical) ? aSplitContainer.Width : aSplitContainer.Height;

            if (this.fSplitterDistance >= aSplitContainer.Panel1MinSize && this.fSplitterDistance > 0
                && this.fSplitterDistance <= lLength - aSplitContainer.Panel2MinSize - aSplitContainer.SplitterWidth)
            {
                aSplitContainer.SplitterDistance = this.fSplitterDistance;
            }
        }

        public virtual void SaveFromControl(SplitContainer aSplitContainer)
        {
            this.fSplitterDistance = aSplitContainer.SplitterDistance;
        }
    }
}
