/*
 * Asks for a folder name in a modal dialog. The OK handler first checks the typed name itself,
 * then raises ValidateCategory with the parent and the name combined, so the caller can refuse it.
 * Only a name that is not refused sets DialogResult to OK. Cancel closes through its DialogResult
 * without any check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Daldevel.Private.Forms;
using Daldevel.QuickIT.Helpers;

namespace Daldevel.QuickIT.Forms
{
    /// <summary>
    /// Asks the name of a folder. OK closes the dialog only for a valid name that
    /// ValidateCategory does not refuse.
    /// </summary>
    public class FrmCategoryName : FrmBase
    {
        private Label lblName;
        private TextBox txtName;
        private Button butOk;
        private Button butCancel;
        private string fParentCategory = "";

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.butOk = new Button();
            this.butCancel = new Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Folder name:";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(90, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(190, 20);
            this.txtName.TabIndex = 0;
            // 
            // butOk
            // 
            this.butOk.Location = new Point(124, 44);
            this.butOk.Name = "butOk";
            this.butOk.Size = new Size(75, 23);
            this.butOk.TabIndex = 1;
            this.butOk.Text = "OK";
            this.butOk.Click += new EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = DialogResult.Cancel;
            this.butCancel.Location = new Point(205, 44);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new Size(75, 23);
            this.butCancel.TabIndex = 2;
            this.butCancel.Text = "Cancel";
            // 
            // FrmCategoryName
            // 
            this.AcceptButton = this.butOk;
            this.CancelButton = this.butCancel;
            this.ClientSize = new Size(292, 79);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCategoryName";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected override void DoInitializeComponent()
        {
            base.DoInitializeComponent();
            this.InitializeComponent();
        }

        /// <summary>
        /// An empty name, or one with other characters than letters, digits, spaces, '_' and '-',
        /// is refused; so is a name ValidateCategory cancels.
        /// </summary>
        private void butOk_Click(object sender, EventArgs e)
        {
            // Trim is used only for the emptiness test, so a name of spaces alone fails here;
            // ValidateFileName still receives the text exactly as typed.
            if (this.CategoryName.Trim() == "" || !BusinessHelper.ValidateFileName(this.CategoryName))
            {
                GuiHelper.ShowValidationMessage("Please enter a folder name made of letters, digits, spaces, '_' or '-'.");
                return;
            }

            // The candidate is the combined path built from ParentCategory and the name as typed,
            // so handlers see where the folder would go, not only its bare name.
            ValidateCategoryEventArgs lArgs = new ValidateCategoryEventArgs(CategoryHelper.Combine(this.ParentCategory, this.CategoryName));

            // With no subscriber nothing can cancel, so any name that passes the checks above is
            // accepted.
            if (this.ValidateCategory != null)
                this.ValidateCategory(this, lArgs);

            // Setting DialogResult closes the modal dialog; leaving it unset after a cancel keeps
            // the user in the dialog to edit the name.
            if (!lArgs.Cancel)
                this.DialogResult = DialogResult.OK;
        }

        public string CategoryName
        {
            get { return this.txtName.Text; }
            set { this.txtName.Text = value; }
        }

        /// <summary>
        /// The full name of the folder the new name goes in; "" for the top.
        /// </summary>
        public string ParentCategory
        {
            get { return this.fParentCategory; }
            // Null is stored as "", so Combine is never handed a null parent.
            set { this.fParentCategory = value ?? ""; }
        }

        public event EventHandler<ValidateCategoryEventArgs> ValidateCategory;

        /// <summary>
        /// The full name of the folder as it would be; Cancel refuses it and keeps the dialog
        /// open.
        /// </summary>
        public class ValidateCategoryEventArgs : EventArgs
        {
            private readonly string fCategoryFullName;
            private bool fCancel;

            public ValidateCategoryEventArgs(string aCategoryFullName)
            {
                this.fCategoryFullName = aCategoryFullName;
            }

            public string CategoryFullName
            {
                get { return this.fCategoryFullName; }
            }

            public bool Cancel
            {
                get { return this.fCancel; }
                set { this.fCancel = value; }
            }
        }
    }
}
