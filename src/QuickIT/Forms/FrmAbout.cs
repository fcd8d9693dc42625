/*
 * Shows a fixed-size About dialog; after layout its caption and labels are filled from
 * DefaultFormTitle and the product version, and OK or Escape closes it.
 */
using System.Drawing;
using System.Windows.Forms;
using Daldevel.Private.Forms;

namespace Daldevel.QuickIT.Forms
{
    /// <summary>
    /// The program's title and version.
    /// </summary>
    public class FrmAbout : FrmBase
    {
        private Label lblTitle;
        private Label lblVersion;
        private Button butOk;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblVersion = new Label();
            this.butOk = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.lblTitle.Location = new Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(260, 24);
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(12, 40);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(260, 20);
            this.lblVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // butOk
            // 
            this.butOk.DialogResult = DialogResult.OK;
            this.butOk.Location = new Point(105, 70);
            this.butOk.Name = "butOk";
            this.butOk.Size = new Size(75, 23);
            this.butOk.Text = "OK";
            // 
            // FrmAbout
            // 
            this.AcceptButton = this.butOk;
            this.CancelButton = this.butOk;
            this.ClientSize = new Size(284, 105);
            this.Controls.AddRange(new Control[] { this.lblTitle, this.lblVersion, this.butOk });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion

        protected override void DoInitializeComponent()
        {
            base.DoInitializeComponent();
            this.InitializeComponent();
            this.Text = "About " + DefaultFormTitle;
            this.lblTitle.Text = DefaultFormTitle;
            this.lblVersion.Text = string.Format("Version {0}", Application.ProductVersion);
        }
    }
}
