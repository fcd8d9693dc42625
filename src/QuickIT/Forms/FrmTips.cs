/*
 * Shows one tip from a fixed list. The current index is static, so each opening during a run
 * continues after the last tip seen, and Previous and Next wrap around the list. The Show at
 * startup box is bound to Core.Options.ShowTips and updates it as soon as it changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Daldevel.Private.Forms;
using Daldevel.QuickIT.Managers;

namespace Daldevel.QuickIT.Forms
{
    /// <summary>
    /// Tips of the day: one tip at a time, the next one each time the dialog opens.
    /// </summary>
    public class FrmTips : FrmBase
    {
        /// <summary>
        /// ShowTip wraps by Length, so the number of tips can change without other edits.
        /// </summary>
        private static readonly string[] fTips = new string[]
        {
            "Press Ctrl + Window to bring QuickIT .NET back, and Escape to hide it in the tray.",
            "Type in the search box to narrow every page by name; Ctrl + Tab searches the sub folders too.",
            "Window + F2 to Window + F11 open each page from any program; F1 lists every hot key.",
            "Give a shortcut its own hot key with \"Assign shortcut key...\" in its menu.",
            "Alt + Tab shows the open windows: bring one to the front, minimize, maximize or close it.",
            "Window + G, Window + W and Window + T open the Google search, Wikipedia search and translation.",
            "Ctrl + Enter opens the selected file and keeps QuickIT .NET open."
        };

        /// <summary>
        /// The tip shown last in this run; -1 before the first.
        /// </summary>
        private static int fCurrentTipIndex = -1;

        private Label lblTitle;
        private Label lblTip;
        private CheckBox chkShowTips;
        private Button butPrevious;
        private Button butNext;
        private Button butClose;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblTip = new Label();
            this.chkShowTips = new CheckBox();
            this.butPrevious = new Button();
            this.butNext = new Button();
            this.butClose = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lblTitle.Location = new Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(360, 20);
            this.lblTitle.Text = "Did you know...";
            // 
            // lblTip
            // 
            this.lblTip.BorderStyle = BorderStyle.Fixed3D;
            this.lblTip.Location = new Point(12, 34);
            this.lblTip.Name = "lblTip";
            this.lblTip.Padding = new Padding(6);
            this.lblTip.Size = new Size(360, 70);
            // 
            // chkShowTips
            // 
            this.chkShowTips.Location = new Point(12, 114);
            this.chkShowTips.Name = "chkShowTips";
            this.chkShowTips.Size = new Size(130, 20);
            this.chkShowTips.TabIndex = 3;
            this.chkShowTips.Text = "Show at startup";
            // 
            // butPrevious
            // 
            this.butPrevious.Location = new Point(148, 112);
            this.butPrevious.Name = "butPrevious";
            this.butPrevious.Size = new Size(70, 23);
            this.butPrevious.TabIndex = 1;
            this.butPrevious.Text = "< Previous";
            this.butPrevious.Click += new EventHandler(this.butPrevious_Click);
            // 
            // butNext
            // 
            this.butNext.Location = new Point(224, 112);
            this.butNext.Name = "butNext";
            this.butNext.Size = new Size(70, 23);
            this.butNext.TabIndex = 0;
            this.butNext.Text = "Next >";
            this.butNext.Click += new EventHandler(this.butNext_Click);
            // 
            // butClose
            // 
            this.butClose.DialogResult = DialogResult.Cancel;
            this.butClose.Location = new Point(300, 112);
            this.butClose.Name = "butClose";
            this.butClose.Size = new Size(72, 23);
            this.butClose.TabIndex = 2;
            this.butClose.Text = "Close";
            // 
            // FrmTips
            // 
            this.CancelButton = this.butClose;
            this.ClientSize = new Size(384, 147);
            this.Controls.AddRange(new Control[] { this.lblTitle, this.lblTip, this.chkShowTips, this.butPrevious, this.butNext, this.butClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTips";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new EventHandler(this.FrmTips_Load);
            this.ResumeLayout(false);
        }

        #endregion

        protected override void DoInitializeComponent()
        {
            base.DoInitializeComponent();
            this.InitializeComponent();
            this.Text = "Tips of the day";
            this.chkShowTips.DataBindings.Add("Checked", Core.Options, "ShowTips", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Opens on the tip after the one shown last.
        /// </summary>
        private void FrmTips_Load(object sender, EventArgs e)
        {
            // From the initial -1 this shows tip 0; a later opening in the same run moves one past
            // the tip shown last.
            this.ShowTip(CurrentTipIndex + 1);
        }

        private void butNext_Click(object sender, EventArgs e)
        {
            this.ShowTip(CurrentTipIndex + 1);
        }

        private void butPrevious_Click(object sender, EventArgs e)
        {
            this.ShowTip(CurrentTipIndex - 1);
        }

        /// <summary>
        /// Past the last tip comes the first again, and before the first the last.
        /// </summary>
        private void ShowTip(int aIndex)
        {
            // The double modulo keeps the index within 0..Length-1 for negatives too. With 7 tips,
            // Previous from 0 gives (-1 % 7 + 7) % 7 = 6, and Next from 6 gives 7 % 7 = 0.
            CurrentTipIndex = (aIndex % fTips.Length + fTips.Length) % fTips.Length;
            this.lblTip.Text = fTips[CurrentTipIndex];
        }

        public int CurrentTipIndex
        {
            get { return fCurrentTipIndex; }
            set { fCurrentTipIndex = value; }
        }
    }
}
