using System.Windows.Forms;

namespace Daldevel.Private.Frames
{
    /// <summary>
    /// Base of every page: the constructor builds the controls through DoInitializeComponent,
    /// then lets the page finish in AfterDoInitializeComponent.
    /// </summary>
    public class FreBase : UserControl
    {
        public FreBase()
        {
            this.DoInitializeComponent();
            this.AfterDoInitializeComponent();
        }

        /// <summary>
        /// Overrides call the base first, then their own InitializeComponent.
        /// </summary>
        protected virtual void DoInitializeComponent()
        {
        }

        protected virtual void AfterDoInitializeComponent()
        {
        }

        /// <summary>
        /// Puts the saved layout on the page's controls.
        /// </summary>
        public virtual void LoadOptions()
        {
        }

        /// <summary>
        /// Reads the page's layout back into the options.
        /// </summary>
        public virtual void SaveOptions()
        {
        }

        /// <summary>
        /// Brings the page's controls in line with the application's state.
        /// </summary>
        public virtual void SetControlStates()
        {
        }
    }
}
