using System.Windows.Forms;

namespace Daldevel.Private.Forms
{
    /// <summary>
    /// Base of the application's forms: the constructor titles the form, then builds it through
    /// DoInitializeComponent.
    /// </summary>
    public class FrmBase : Form
    {
        public FrmBase()
        {
            this.Text = DefaultFormTitle;
            this.DoInitializeComponent();
        }

        /// <summary>
        /// The product name of the running program, the title of its windows and dialogs.
        /// </summary>
        public static string DefaultFormTitle
        {
            get { return Application.ProductName; }
        }

        protected virtual void DoInitializeComponent()
        {
        }
    }
}
