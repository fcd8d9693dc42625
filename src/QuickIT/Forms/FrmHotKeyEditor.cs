/*
 * Captures a hot key pressed in a read-only box. KeyDown records the key in fKey and copies the
 * modifiers into the check boxes, which the user can still change by hand. The HotKey setter loads
 * fHotKey and the controls, so it must be called before the dialog is shown. OK builds a trial
 * HotKey and checks it with ToolStripManager; only then does it copy the four fields into the
 * original object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Daldevel.Private.Forms;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Helpers;

namespace Daldevel.QuickIT.Forms
{
    /// <summary>
    /// Edits a hot key: the key pressed in the box, with its modifiers. OK puts them on the
    /// HotKey given, Cancel leaves it as it was.
    /// </summary>
    public class FrmHotKeyEditor : FrmBase
    {
        private Label lblKey;
        private TextBox txtKey;
        private CheckBox chkControl;
        private CheckBox chkAlt;
        private CheckBox chkShift;
        private Button butOk;
        private Button butCancel;
        private HotKey fHotKey;
        /// <summary>
        /// The captured key without modifiers; Keys.None means no key, and OK turns that into an
        /// empty hot key.
        /// </summary>
        private Keys fKey = Keys.None;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblKey = new Label();
            this.txtKey = new TextBox();
            this.chkControl = new CheckBox();
            this.chkAlt = new CheckBox();
            this.chkShift = new CheckBox();
            this.butOk = new Button();
            this.butCancel = new Button();
            this.SuspendLayout();
            // 
            // lblKey
            // 
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new Point(12, 15);
            this.lblKey.Name = "lblKey";
            this.lblKey.Text = "Key (Delete: none):";
            // 
            // txtKey
            // 
            this.txtKey.Location = new Point(150, 12);
            this.txtKey.Name = "txtKey";
            this.txtKey.ReadOnly = true;
            this.txtKey.Size = new Size(130, 20);
            this.txtKey.TabIndex = 0;
            this.txtKey.KeyDown += new KeyEventHandler(this.txtKey_KeyDown);
            // 
            // chkControl
            // 
            this.chkControl.Location = new Point(12, 42);
            this.chkControl.Name = "chkControl";
            this.chkControl.Size = new Size(60, 20);
            this.chkControl.TabIndex = 1;
            this.chkControl.Text = "Ctrl";
            // 
            // chkAlt
            // 
            this.chkAlt.Location = new Point(80, 42);
            this.chkAlt.Name = "chkAlt";
            this.chkAlt.Size = new Size(60, 20);
            this.chkAlt.TabIndex = 2;
            this.chkAlt.Text = "Alt";
            // 
            // chkShift
            // 
            this.chkShift.Location = new Point(148, 42);
            this.chkShift.Name = "chkShift";
            this.chkShift.Size = new Size(60, 20);
            this.chkShift.TabIndex = 3;
            this.chkShift.Text = "Shift";
            // 
            // butOk
            // 
            this.butOk.Location = new Point(124, 74);
            this.butOk.Name = "butOk";
            this.butOk.Size = new Size(75, 23);
            this.butOk.TabIndex = 5;
            this.butOk.Text = "OK";
            this.butOk.Click += new EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = DialogResult.Cancel;
            this.butCancel.Location = new Point(205, 74);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new Size(75, 23);
            this.butCancel.TabIndex = 6;
            this.butCancel.Text = "Cancel";
            // 
            // FrmHotKeyEditor
            // 
            this.AcceptButton = this.butOk;
            this.CancelButton = this.butCancel;
            this.ClientSize = new Size(292, 109);
            this.Controls.AddRange(new Control[] { this.lblKey, this.txtKey, this.chkControl, this.chkAlt, this.chkShift, this.butOk, this.butCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHotKeyEditor";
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
        /// The key pressed with its modifiers replaces the shown one; Delete or Backspace alone
        /// clears it. A modifier key alone changes nothing.
        /// </summary>
        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Suppressing the key press keeps the read-only box free of typed characters; its Text
            // comes only from fKey below.
            e.SuppressKeyPress = true;

            // Keys.Menu is the Alt key, so a modifier pressed alone returns here and the
            // previously shown key stays.
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.LWin || e.KeyCode == Keys.RWin)
                return;

            // Example: Ctrl+Delete keeps Delete as the key with Ctrl checked, while Delete alone
            // clears the key and unchecks all three boxes.
            this.fKey = ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && e.Modifiers == Keys.None) ? Keys.None : e.KeyCode;
            this.chkControl.Checked = e.Control;
            this.chkAlt.Checked = e.Alt;
            this.chkShift.Checked = e.Shift;
            this.txtKey.Text = this.fKey == Keys.None ? "" : this.fKey.ToString();
        }

        /// <summary>
        /// Without a key the modifiers are dropped too. A combination the menus cannot take as a
        /// shortcut, such as a letter alone, is refused.
        /// </summary>
        private void butOk_Click(object sender, EventArgs e)
        {
            HotKey lHotKey = new HotKey();

            if (this.fKey != Keys.None)
            {
                lHotKey.ShortcutKey = this.fKey;
                lHotKey.ShortcutControl = this.chkControl.Checked;
                lHotKey.ShortcutAlt = this.chkAlt.Checked;
                lHotKey.ShortcutShift = this.chkShift.Checked;

                // The check runs on the copy, so a refused combination leaves the edited HotKey
                // untouched.
                if (!ToolStripManager.IsValidShortcut(lHotKey.ToKeys()))
                {
                    GuiHelper.ShowValidationMessage(string.Format("{0} cannot be used as a hot key.", lHotKey.Text));
                    return;
                }
            }

            // The fields are copied into the existing object instead of replacing it, so any
            // holder of that reference sees the new key.
            this.fHotKey.ShortcutKey = lHotKey.ShortcutKey;
            this.fHotKey.ShortcutControl = lHotKey.ShortcutControl;
            this.fHotKey.ShortcutAlt = lHotKey.ShortcutAlt;
            this.fHotKey.ShortcutShift = lHotKey.ShortcutShift;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The hot key to edit; the dialog shows it as it is.
        /// </summary>
        public HotKey HotKey
        {
            get { return this.fHotKey; }
            set
            {
                this.fHotKey = value;
                this.fKey = value.ShortcutKey;
                this.txtKey.Text = value.ShortcutKey == Keys.None ? "" : value.ShortcutKey.ToString();
                this.chkControl.Checked = value.ShortcutControl;
                this.chkAlt.Checked = value.ShortcutAlt;
                this.chkShift.Checked = value.ShortcutShift;
            }
        }
    }
}
