/*
 * Edits the program's options. DoInitializeComponent builds the form and then loads each check box
 * from Core.Options. OK writes every box back, calls Core.SaveOptions and closes. Cancel closes
 * through its DialogResult, so nothing is written.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Daldevel.Private.Forms;
using Daldevel.QuickIT.Managers;

namespace Daldevel.QuickIT.Forms
{
    /// <summary>
    /// The settings of the program. OK keeps them and saves the options, Cancel drops them.
    /// </summary>
    public class FrmOption : FrmBase
    {
        private CheckBox chkRunAtStartup;
        private CheckBox chkMinimizeToTray;
        private CheckBox chkReplaceAltTab;
        private CheckBox chkShowTips;
        private CheckBox chkShowProcessPrintScreen;
        private CheckBox chkCheckForUpdateAtStartup;
        private Button butOk;
        private Button butCancel;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.chkRunAtStartup = new CheckBox();
            this.chkMinimizeToTray = new CheckBox();
            this.chkReplaceAltTab = new CheckBox();
            this.chkShowTips = new CheckBox();
            this.chkShowProcessPrintScreen = new CheckBox();
            this.chkCheckForUpdateAtStartup = new CheckBox();
            this.butOk = new Button();
            this.butCancel = new Button();
            this.SuspendLayout();
            // 
            // the check boxes
            // 
            this.AddCheckBox(this.chkRunAtStartup, "chkRunAtStartup", "Run at startup", 0);
            this.AddCheckBox(this.chkMinimizeToTray, "chkMinimizeToTray", "Minimize to tray", 1);
            this.AddCheckBox(this.chkReplaceAltTab, "chkReplaceAltTab", "Replace Alt-Tab (after a restart)", 2);
            this.AddCheckBox(this.chkShowTips, "chkShowTips", "Show tips at startup", 3);
            this.AddCheckBox(this.chkShowProcessPrintScreen, "chkShowProcessPrintScreen", "Show the process preview", 4);
            this.AddCheckBox(this.chkCheckForUpdateAtStartup, "chkCheckForUpdateAtStartup", "Check for update at startup", 5);
            // 
            // butOk
            // 
            this.butOk.Location = new Point(116, 170);
            this.butOk.Name = "butOk";
            this.butOk.Size = new Size(75, 23);
            this.butOk.TabIndex = 6;
            this.butOk.Text = "OK";
            this.butOk.Click += new EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = DialogResult.Cancel;
            this.butCancel.Location = new Point(197, 170);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new Size(75, 23);
            this.butCancel.TabIndex = 7;
            this.butCancel.Text = "Cancel";
            // 
            // FrmOption
            // 
            this.AcceptButton = this.butOk;
            this.CancelButton = this.butCancel;
            this.ClientSize = new Size(284, 205);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOption";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion

        private void AddCheckBox(CheckBox aCheckBox, string aName, string aText, int aIndex)
        {
            // Boxes are stacked 25 pixels apart starting at y=12, so index 5 lands at y=137, above
            // the buttons at y=170; the index also sets the tab order.
            aCheckBox.Location = new Point(12, 12 + aIndex * 25);
            aCheckBox.Name = aName;
            aCheckBox.Size = new Size(260, 20);
            aCheckBox.TabIndex = aIndex;
            aCheckBox.Text = aText;
            this.Controls.Add(aCheckBox);
        }

        protected override void DoInitializeComponent()
        {
            base.DoInitializeComponent();
            this.InitializeComponent();
            this.Text = "Options";

            this.chkRunAtStartup.Checked = Core.Options.RunAtStartup;
            this.chkMinimizeToTray.Checked = Core.Options.MinimizeToTray;
            this.chkReplaceAltTab.Checked = Core.Options.ReplaceAltTab;
            this.chkShowTips.Checked = Core.Options.ShowTips;
            this.chkShowProcessPrintScreen.Checked = Core.Options.ShowProcessPrintScreen;
            this.chkCheckForUpdateAtStartup.Checked = Core.Options.CheckForUpdateAtStartup;
        }

        /// <summary>
        /// Run at startup lives in the registry, so it is written only when it changes.
        /// </summary>
        private void butOk_Click(object sender, EventArgs e)
        {
            // Assigned only when the value differs, so pressing OK without touching the box never
            // runs this setter.
            if (Core.Options.RunAtStartup != this.chkRunAtStartup.Checked)
                Core.Options.RunAtStartup = this.chkRunAtStartup.Checked;

            Core.Options.MinimizeToTray = this.chkMinimizeToTray.Checked;
            Core.Options.ReplaceAltTab = this.chkReplaceAltTab.Checked;
            Core.Options.ShowTips = this.chkShowTips.Checked;
            Core.Options.ShowProcessPrintScreen = this.chkShowProcessPrintScreen.Checked;
            Core.Options.CheckForUpdateAtStartup = this.chkCheckForUpdateAtStartup.Checked;
            // Saved once, after every assignment, so a single save holds all the new values.
            Core.SaveOptions();

            this.DialogResult = DialogResult.OK;
        }
    }
}
