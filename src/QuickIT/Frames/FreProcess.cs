/*
 * Shows the open application windows supplied by Core.ProcessManager in a list view, with a
 * details pane (FreProcessInfo) under it and a screenshot preview beside it. A selection change
 * clears the preview and details and restarts a 200 ms timer. When that timer fires, it captures
 * the screenshot and fills the details. StartAltTabKeyPressed turns on an Alt-Tab mode kept in
 * tmCheckAltTab's Enabled flag: further calls and Alt+arrow keys move the selection, and when Alt
 * is released the tick brings the selected window forward and hides the application. Splitter,
 * list and preview settings are read from and written back to Core.Options.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Helpers;
using Daldevel.QuickIT.Interfaces;
using Daldevel.QuickIT.Managers;
using Daldevel.QuickIT.Properties;
using Daldevel.Private;
using Daldevel.Private.Controls;
using Daldevel.Private.Helpers;

#endregion

namespace Daldevel.QuickIT.Frames
{
    public class FreProcess : FreBasePage, ISearchable
    {
        #region Fields

        /// <summary>
        /// Posted to the selected window's handle by mnuCloseWindow_Click.
        /// </summary>
        private const uint WM_CLOSE = 0x0010;
        /// <summary>
        /// Passed to ShowWindowAsync in DoExecute to un-minimize a window before it is brought
        /// forward.
        /// </summary>
        private const int SW_RESTORE = 9;

        private IContainer components;
        private SplitContainer splitContainer2;
        private EnhancedListView lvList;
        private ToolStrip headerStrip;
        private ToolStripLabel headerTextLabel;
        private SplitContainer splitContainer1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem mnuKillProcess;
        private FreProcessInfo fFreProcessInfo;
        private ImageList imageLargeList;
        private ImageList imageSmallList;
        private ToolStripMenuItem mnuCloseWindow;
        private ToolStripMenuItem mnuBringToFront;
        private ToolStripMenuItem mnuMinimize;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuMaximize;
        private ToolStripMenuItem mnuRestore;
        private ToolStripSeparator toolStripSeparator2;
        private Panel panel1;
        private PictureBox pictPreview;
        private ContextMenuStrip cmInspector;
        private ToolStripMenuItem mnuChangeBackground;
        /// <summary>
        /// One-shot delay timer: restarted on every selection change and stopped by its own tick,
        /// so the costly screenshot is only taken once the selection has rested for its interval.
        /// </summary>
        private Timer tmInfo;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mnuSize;
        private ToolStripMenuItem mnuAutosize;
        private ToolStripMenuItem mnuCenter;
        private ToolStripMenuItem mnuNormal;
        private ToolStripMenuItem mnuStretch;
        private ToolStripMenuItem mnuZoom;
        private ColorDialog colorDialog;
        private ToolStripButton butCollapse;
        /// <summary>
        /// Its Enabled flag is the Alt-Tab mode itself; AltTabMode and lvList_KeyDown read it, and
        /// its tick watches for Alt being released.
        /// </summary>
        private Timer tmCheckAltTab;
        private bool fIncludeSubCategories;
        /// <summary>
        /// Filter text applied by LoadDataInControls; setting it through SearchValue reloads the
        /// list.
        /// </summary>
        private string fSearchValue;

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// The components container owns the context menus, image lists and both timers, so
        /// disposing it releases them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two splitters: splitContainer1 puts the list and details on the left and the
        /// preview panel on the right, and splitContainer2 stacks the list over the details. Its
        /// Panel2 stays fixed in size when the page is resized. It is called from
        /// DoInitializeComponent, not from the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FreProcess));
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lvList = new EnhancedListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCloseWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBringToFront = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuKillProcess = new System.Windows.Forms.ToolStripMenuItem();
            this.fFreProcessInfo = new Daldevel.QuickIT.Frames.FreProcessInfo();
            this.headerStrip = new System.Windows.Forms.ToolStrip();
            this.headerTextLabel = new System.Windows.Forms.ToolStripLabel();
            this.butCollapse = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmInspector = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuChangeBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAutosize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStretch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.pictPreview = new System.Windows.Forms.PictureBox();
            this.imageLargeList = new System.Windows.Forms.ImageList(this.components);
            this.imageSmallList = new System.Windows.Forms.ImageList(this.components);
            this.tmInfo = new System.Windows.Forms.Timer(this.components);
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.tmCheckAltTab = new System.Windows.Forms.Timer(this.components);
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.headerStrip.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.cmInspector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lvList);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.fFreProcessInfo);
            this.splitContainer2.Panel2.Controls.Add(this.headerStrip);
            this.splitContainer2.Size = new System.Drawing.Size(267, 355);
            this.splitContainer2.SplitterDistance = 259;
            this.splitContainer2.TabIndex = 0;
            // 
            // lvList
            // 
            this.lvList.AutoArrange = false;
            this.lvList.ContextMenuStrip = this.contextMenuStrip1;
            this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvList.FullRowSelect = true;
            this.lvList.HideSelection = false;
            this.lvList.Location = new System.Drawing.Point(0, 0);
            this.lvList.Name = "lvList";
            this.lvList.Size = new System.Drawing.Size(267, 259);
            this.lvList.TabIndex = 0;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.DoubleClick += new System.EventHandler(this.lvList_DoubleClick);
            this.lvList.SelectedIndexChanged += new System.EventHandler(this.lvRunningProcesses_SelectedIndexChanged);
            this.lvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvList_KeyDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCloseWindow,
            this.mnuBringToFront,
            this.toolStripSeparator2,
            this.mnuMinimize,
            this.mnuMaximize,
            this.mnuRestore,
            this.toolStripSeparator1,
            this.mnuKillProcess});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 148);
            // 
            // mnuCloseWindow
            // 
            this.mnuCloseWindow.Name = "mnuCloseWindow";
            this.mnuCloseWindow.Size = new System.Drawing.Size(152, 22);
            this.mnuCloseWindow.Text = "Close Window";
            this.mnuCloseWindow.Click += new System.EventHandler(this.mnuCloseWindow_Click);
            // 
            // mnuBringToFront
            // 
            this.mnuBringToFront.Name = "mnuBringToFront";
            this.mnuBringToFront.Size = new System.Drawing.Size(152, 22);
            this.mnuBringToFront.Text = "Bring to front";
            this.mnuBringToFront.Click += new System.EventHandler(this.mnuBringToFront_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuMinimize
            // 
            this.mnuMinimize.Name = "mnuMinimize";
            this.mnuMinimize.Size = new System.Drawing.Size(152, 22);
            this.mnuMinimize.Text = "Minimize";
            this.mnuMinimize.Click += new System.EventHandler(this.mnuMinimize_Click);
            // 
            // mnuMaximize
            // 
            this.mnuMaximize.Name = "mnuMaximize";
            this.mnuMaximize.Size = new System.Drawing.Size(152, 22);
            this.mnuMaximize.Text = "Maximize";
            this.mnuMaximize.Click += new System.EventHandler(this.mnuMaximize_Click);
            // 
            // mnuRestore
            // 
            this.mnuRestore.Name = "mnuRestore";
            this.mnuRestore.Size = new System.Drawing.Size(152, 22);
            this.mnuRestore.Text = "Restore";
            this.mnuRestore.Click += new System.EventHandler(this.mnuRestore_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuKillProcess
            // 
            this.mnuKillProcess.Name = "mnuKillProcess";
            this.mnuKillProcess.Size = new System.Drawing.Size(152, 22);
            this.mnuKillProcess.Text = "Kill process";
            this.mnuKillProcess.Click += new System.EventHandler(this.mnuKillProcess_Click);
            // 
            // fFreProcessInfo
            // 
            this.fFreProcessInfo.CurrentRunningProcess = null;
            this.fFreProcessInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fFreProcessInfo.Location = new System.Drawing.Point(0, 25);
            this.fFreProcessInfo.Name = "fFreProcessInfo";
            this.fFreProcessInfo.Size = new System.Drawing.Size(267, 67);
            this.fFreProcessInfo.TabIndex = 2;
            // 
            // headerStrip
            // 
            this.headerStrip.AllowMerge = false;
            this.headerStrip.CanOverflow = false;
            this.headerStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.headerStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.headerTextLabel,
            this.butCollapse});
            this.headerStrip.Location = new System.Drawing.Point(0, 0);
            this.headerStrip.MinimumSize = new System.Drawing.Size(0, 25);
            this.headerStrip.Name = "headerStrip";
            this.headerStrip.Size = new System.Drawing.Size(267, 25);
            this.headerStrip.TabIndex = 1;
            this.headerStrip.Text = "gradientHeaderStrip1";
            this.headerStrip.SizeChanged += new System.EventHandler(this.headerStrip_SizeChanged);
            // 
            // headerTextLabel
            // 
            this.headerTextLabel.AutoSize = false;
            this.headerTextLabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.headerTextLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.headerTextLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.headerTextLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.headerTextLabel.Name = "headerTextLabel";
            this.headerTextLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.headerTextLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.headerTextLabel.Size = new System.Drawing.Size(275, 22);
            this.headerTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // butCollapse
            // 
            this.butCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.butCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.butCollapse.Image = ((System.Drawing.Image)(resources.GetObject("butCollapse.Image")));
            this.butCollapse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butCollapse.Name = "butCollapse";
            this.butCollapse.Size = new System.Drawing.Size(23, 22);
            this.butCollapse.Click += new System.EventHandler(this.butCollapse_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(473, 355);
            this.splitContainer1.SplitterDistance = 267;
            this.splitContainer1.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.ContextMenuStrip = this.cmInspector;
            this.panel1.Controls.Add(this.pictPreview);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(202, 355);
            this.panel1.TabIndex = 1;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictPreview_Paint);
            // 
            // cmInspector
            // 
            this.cmInspector.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChangeBackground,
            this.toolStripSeparator3,
            this.mnuSize});
            this.cmInspector.Name = "contextMenuStrip";
            this.cmInspector.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmInspector.Size = new System.Drawing.Size(194, 54);
            // 
            // mnuChangeBackground
            // 
            this.mnuChangeBackground.Name = "mnuChangeBackground";
            this.mnuChangeBackground.Size = new System.Drawing.Size(193, 22);
            this.mnuChangeBackground.Text = "Change background...";
            this.mnuChangeBackground.Click += new System.EventHandler(this.mnuChangeBackground_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(190, 6);
            // 
            // mnuSize
            // 
            this.mnuSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAutosize,
            this.mnuCenter,
            this.mnuNormal,
            this.mnuStretch,
            this.mnuZoom});
            this.mnuSize.Name = "mnuSize";
            this.mnuSize.Size = new System.Drawing.Size(193, 22);
            this.mnuSize.Text = "Size";
            this.mnuSize.DropDownOpening += new System.EventHandler(this.mnuSize_DropDownOpening);
            // 
            // mnuAutosize
            // 
            this.mnuAutosize.Name = "mnuAutosize";
            this.mnuAutosize.Size = new System.Drawing.Size(126, 22);
            this.mnuAutosize.Text = "Autosize";
            this.mnuAutosize.Click += new System.EventHandler(this.mnuAutosize_Click);
            // 
            // mnuCenter
            // 
            this.mnuCenter.Name = "mnuCenter";
            this.mnuCenter.Size = new System.Drawing.Size(126, 22);
            this.mnuCenter.Text = "Center";
            this.mnuCenter.Click += new System.EventHandler(this.mnuCenter_Click);
            // 
            // mnuNormal
            // 
            this.mnuNormal.Name = "mnuNormal";
            this.mnuNormal.Size = new System.Drawing.Size(126, 22);
            this.mnuNormal.Text = "Normal";
            this.mnuNormal.Click += new System.EventHandler(this.mnuNormal_Click);
            // 
            // mnuStretch
            // 
            this.mnuStretch.Name = "mnuStretch";
            this.mnuStretch.Size = new System.Drawing.Size(126, 22);
            this.mnuStretch.Text = "Stretch";
            this.mnuStretch.Click += new System.EventHandler(this.mnuStretch_Click);
            // 
            // mnuZoom
            // 
            this.mnuZoom.Name = "mnuZoom";
            this.mnuZoom.Size = new System.Drawing.Size(126, 22);
            this.mnuZoom.Text = "Zoom";
            this.mnuZoom.Click += new System.EventHandler(this.mnuZoom_Click);
            // 
            // pictPreview
            // 
            this.pictPreview.BackColor = System.Drawing.Color.Transparent;
            this.pictPreview.ContextMenuStrip = this.cmInspector;
            this.pictPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictPreview.Location = new System.Drawing.Point(0, 0);
            this.pictPreview.Name = "pictPreview";
            this.pictPreview.Size = new System.Drawing.Size(202, 355);
            this.pictPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictPreview.TabIndex = 0;
            this.pictPreview.TabStop = false;
            // 
            // imageLargeList
            // 
            this.imageLargeList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageLargeList.ImageSize = new System.Drawing.Size(32, 32);
            this.imageLargeList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageSmallList
            // 
            this.imageSmallList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageSmallList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageSmallList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tmInfo
            // 
            this.tmInfo.Interval = 200;
            this.tmInfo.Tick += new System.EventHandler(this.tmInfo_Tick);
            // 
            // colorDialog
            // 
            this.colorDialog.AnyColor = true;
            // 
            // tmCheckAltTab
            // 
            this.tmCheckAltTab.Tick += new System.EventHandler(this.tmCheckAltTab_Tick);
            // 
            // FreProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "FreProcess";
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.headerStrip.ResumeLayout(false);
            this.headerStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.cmInspector.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictPreview)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Creates no controls; they are built when DoInitializeComponent runs.
        /// </summary>
        public FreProcess()
        {
        }

        #endregion

        #region Actions

        /// <summary>
        /// Toggles the stored collapsed flag and then applies it, so Core.Options stays the source
        /// of truth for splitContainer2. On expand, the current process is pushed into the details
        /// pane because tmInfo_Tick skips that pane while it is collapsed. SetControlStates then
        /// swaps the button image.
        /// </summary>
        private void butCollapse_Click(object sender, EventArgs e)
        {
            Core.Options.FreProcessContainer2.Panel2Collapsed = !Core.Options.FreProcessContainer2.Panel2Collapsed;
            Core.Options.FreProcessContainer2.Apply(splitContainer2);

            if (!splitContainer2.Panel2Collapsed)
            {
                fFreProcessInfo.CurrentRunningProcess = CurrentRunningProcess;
            }

            SetControlStates();
        }

        private void headerStrip_SizeChanged(object sender, EventArgs e)
        {
            // Leaves room on the right for the 23-pixel collapse button.
            headerTextLabel.Width = headerStrip.Width - 25;
        }

        private void lvList_DoubleClick(object sender, EventArgs e)
        {
            Execute();
        }


        /// <summary>
        /// Only acts in Alt-Tab mode, with a non-empty, focused list and Alt held. The key press is
        /// suppressed only when MoveSelection really moved, so keys that find no target still get
        /// the list's default handling.
        /// </summary>
        private void lvList_KeyDown(object sender, KeyEventArgs e)
        {

            if (!tmCheckAltTab.Enabled || lvList.Items.Count == 0 || !lvList.Focused)
            {
                return;
            }

            if (!e.Alt)
            {
                return;
            }

            if (e.KeyCode != Keys.Left && e.KeyCode != Keys.Right && e.KeyCode != Keys.Up && e.KeyCode != Keys.Down && e.KeyCode != Keys.Tab)
            {
                return;
            }

            e.SuppressKeyPress = MoveSelection(e.KeyCode, e.Shift);
        }

        /// <summary>
        /// Left and Shift+Tab step backward, Right and Tab step forward, and both wrap at the ends.
        /// Up and Down use the list's spatial nearest-item search, or the item before or after in the
        /// Details and List views, and may find nothing and then return false. With no selection,
        /// the first item is selected and counts as a move.
        /// </summary>
        public bool MoveSelection(Keys aKeys, bool aShift)
        {

            if (lvList.Items.Count == 0)
            {
                return false;
            }

            if (lvList.SelectedItems.Count == 0)
            {
                lvList.Items[0].Selected = true;
                return true;
            }

            // Only the first selected item counts as the origin. Example with 5 items and item 0
            // selected: Left gives -1, which wraps to 4.
            ListViewItem selectedItem = lvList.SelectedItems[0];
            ListViewItem newItem = null;

            if (aKeys == Keys.Left || (aKeys == Keys.Tab && aShift))
            {
                int tmpIndex = selectedItem.Index - 1;

                if (tmpIndex < 0)
                {
                    tmpIndex = lvList.Items.Count - 1;
                }

                newItem = lvList.Items[tmpIndex];
            }
            else if (aKeys == Keys.Right || (aKeys == Keys.Tab && !aShift))
            {
                int tmpIndex = selectedItem.Index + 1;

                if (tmpIndex >= lvList.Items.Count)
                {
                    tmpIndex = 0;
                }

                newItem = lvList.Items[tmpIndex];
            }
            else if ((aKeys == Keys.Up || aKeys == Keys.Down) && (lvList.View == View.Details || lvList.View == View.List))
            {
                // These views have no nearest-item search; their items stand one under the other.
                int tmpIndex = selectedItem.Index + (aKeys == Keys.Up ? -1 : 1);

                if (tmpIndex >= 0 && tmpIndex < lvList.Items.Count)
                {
                    newItem = lvList.Items[tmpIndex];
                }
            }
            else if (aKeys == Keys.Up)
            {
                // The search starts from the top-left corner of the selected item's full bounds.
                newItem = lvList.FindNearestItem(SearchDirectionHint.Up, selectedItem.GetBounds(ItemBoundsPortion.Entire).X, selectedItem.GetBounds(ItemBoundsPortion.Entire).Y);
            }
            else if (aKeys == Keys.Down)
            {
                newItem = lvList.FindNearestItem(SearchDirectionHint.Down, selectedItem.GetBounds(ItemBoundsPortion.Entire).X, selectedItem.GetBounds(ItemBoundsPortion.Entire).Y);
            }

            if (newItem != null)
            {
                newItem.Selected = true;
                selectedItem.Selected = false;
                return true;
            }

            return false;
        }

        /// <summary>
        /// The header text is updated at once, but the preview and details are cleared and left for
        /// tmInfo_Tick. Stop followed by Start restarts the full interval, so quick arrow-key moves
        /// through the list trigger no screenshots until the selection settles.
        /// </summary>
        private void lvRunningProcesses_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentRunningProcess == null)
            {
                headerTextLabel.Text = "";
            }
            else
            {
                headerTextLabel.Text = CurrentRunningProcess.Text;
            }

            pictPreview.Image = null;
            fFreProcessInfo.Clear();

            tmInfo.Stop();
            tmInfo.Start();
        }

        /// <summary>
        /// Each size-mode item sets the mode and then re-docks the picture box to suit it.
        /// </summary>
        private void mnuAutosize_Click(object sender, EventArgs e)
        {
            pictPreview.SizeMode = PictureBoxSizeMode.AutoSize;
            SetPictureBoxDock();
        }

        private void mnuCenter_Click(object sender, EventArgs e)
        {
            pictPreview.SizeMode = PictureBoxSizeMode.CenterImage;
            SetPictureBoxDock();
        }

        /// <summary>
        /// The color goes only into Core.Options; SetControlStates copies it onto panel1.
        /// </summary>
        private void mnuChangeBackground_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                Core.Options.ProcessPreviewBackColor = colorDialog.Color;
                SetControlStates();
            }
        }

        private void mnuNormal_Click(object sender, EventArgs e)
        {
            pictPreview.SizeMode = PictureBoxSizeMode.Normal;
            SetPictureBoxDock();
        }

        /// <summary>
        /// Runs each time the submenu opens, so the check mark always matches the picture box's
        /// current mode, including one loaded from options.
        /// </summary>
        private void mnuSize_DropDownOpening(object sender, EventArgs e)
        {
            mnuAutosize.Checked = (pictPreview.SizeMode == PictureBoxSizeMode.AutoSize);
            mnuCenter.Checked = (pictPreview.SizeMode == PictureBoxSizeMode.CenterImage);
            mnuNormal.Checked = (pictPreview.SizeMode == PictureBoxSizeMode.Normal);
            mnuStretch.Checked = (pictPreview.SizeMode == PictureBoxSizeMode.StretchImage);
            mnuZoom.Checked = (pictPreview.SizeMode == PictureBoxSizeMode.Zoom);
        }

        private void mnuStretch_Click(object sender, EventArgs e)
        {
            pictPreview.SizeMode = PictureBoxSizeMode.StretchImage;
            SetPictureBoxDock();
        }

        private void mnuZoom_Click(object sender, EventArgs e)
        {
            pictPreview.SizeMode = PictureBoxSizeMode.Zoom;
            SetPictureBoxDock();
        }

        private void mnuBringToFront_Click(object sender, EventArgs e)
        {
            Execute();
        }

        private void mnuCloseWindow_Click(object sender, EventArgs e)
        {
            if (CurrentRunningProcess == null)
            {
                return;
            }

            // PostMessage queues the close request and returns without waiting, and the list is
            // then refreshed.
            WinAPI.PostMessage(CurrentRunningProcess.Handle, WM_CLOSE, 0, 0);
            Core.Refresh(true);
        }

        private void mnuKillProcess_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentRunningProcess == null)
                {
                    return;
                }

                Process p = CurrentRunningProcess.Process;

                // The shell process is refused by name, compared case-insensitively. A process that
                // cannot be killed is reported, other failures are swallowed, and the list is
                // refreshed either way.
                if (string.Compare(p.ProcessName, "Explorer", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    MessageBox.Show("Explorer could not be killed!", "QuickIT .NET", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (p != null)
                {
                    p.Kill();
                }
            }
            catch (Win32Exception ex)
            {
                MessageBox.Show(string.Format("{0} could not be killed: {1}", CurrentRunningProcess.ProcessName, ex.Message), "QuickIT .NET", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch
            {
            }
            Core.Refresh(true);
        }

        private void mnuMaximize_Click(object sender, EventArgs e)
        {
            if (CurrentRunningProcess == null)
            {
                return;
            }

            // These three handlers only change the window's show state and do not refresh the
            // list.
            WinAPI.ShowWindow(CurrentRunningProcess.Handle, WinAPI.WindowShowStyle.ShowMaximized);
        }

        private void mnuMinimize_Click(object sender, EventArgs e)
        {
            if (CurrentRunningProcess == null)
            {
                return;
            }

            WinAPI.ShowWindow(CurrentRunningProcess.Handle, WinAPI.WindowShowStyle.Minimize);
        }

        private void mnuRestore_Click(object sender, EventArgs e)
        {
            if (CurrentRunningProcess == null)
            {
                return;
            }

            WinAPI.ShowWindow(CurrentRunningProcess.Handle, WinAPI.WindowShowStyle.Restore);
        }

        /// <summary>
        /// Hooked to panel1's Paint event. With visual styles on, it draws a text-box background
        /// across the panel's client area; without them, only panel1's BackColor shows.
        /// </summary>
        private void pictPreview_Paint(object sender, PaintEventArgs e)
        {
            if (Application.RenderWithVisualStyles)
            {
                VisualStyleElement tmpElement = VisualStyleElement.TextBox.TextEdit.Normal;
                VisualStyleRenderer tmpRenderer = new VisualStyleRenderer(tmpElement);
                tmpRenderer.DrawBackground(e.Graphics, panel1.ClientRectangle);
            }
        }

        /// <summary>
        /// AutoSize only works undocked, because a docked control takes its size from the parent.
        /// Pinned at the origin inside the AutoScroll panel, a larger image can be scrolled. Every
        /// other mode fills the panel.
        /// </summary>
        private void SetPictureBoxDock()
        {
            if (pictPreview.SizeMode == PictureBoxSizeMode.AutoSize)
            {
                pictPreview.Dock = DockStyle.None;
                pictPreview.Location = new Point(0, 0);
            }
            else
            {
                pictPreview.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Polls the modifier keys at the timer's default interval. The first tick that finds Alt
        /// released ends Alt-Tab mode, activates the selected window if the main form is showing,
        /// and then hides the application in either case.
        /// </summary>
        private void tmCheckAltTab_Tick(object sender, EventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Alt) != Keys.Alt)
            {
                tmCheckAltTab.Enabled = false;

                if (Core.FrmMain.Visible)
                {
                    DoExecute();
                }

                Core.HideApplication();
            }
        }

        /// <summary>
        /// The timer is stopped first so the tick runs once per selection. For a window that is not
        /// responding, it re-arms itself and tries again on the next interval instead of capturing.
        /// A screenshot is kept on the RunningProcess, so a window is captured only the first time.
        /// Capture is skipped for the window titled "QuickIT .NET" and when ShowProcessPrintScreen
        /// is off. Any exception is swallowed and leaves the timer stopped.
        /// </summary>
        private void tmInfo_Tick(object sender, EventArgs e)
        {
            tmInfo.Stop();
            try
            {
                if (CurrentRunningProcess == null)
                {
                    pictPreview.Image = null;
                }
                else
                {
                    if (!CurrentRunningProcess.IsResponding)
                    {
                        tmInfo.Start();
                        return;
                    }

                    if ((CurrentRunningProcess.Image == null) && CurrentRunningProcess.Text != "QuickIT .NET" && Core.Options.ShowProcessPrintScreen)
                    {
                        CurrentRunningProcess.Image = BusinessHelper.PrintWindow(CurrentRunningProcess.Handle, WinAPI.PrintWindowFlags.PW_ALL);
                    }

                    pictPreview.Image = CurrentRunningProcess.Image;
                }

                if (!splitContainer2.Panel2Collapsed)
                {
                    fFreProcessInfo.CurrentRunningProcess = CurrentRunningProcess;
                }
            }
            catch
            {
    
            }
        }

        #endregion

        /// <summary>
        /// A minimized window is restored first (asynchronously) and then made the foreground
        /// window.
        /// </summary>
        protected override void DoExecute()
        {

            if (CurrentRunningProcess == null)
            {
                return;
            }

            if (WinAPI.IsIconic(CurrentRunningProcess.Handle))
            {
                WinAPI.ShowWindowAsync(CurrentRunningProcess.Handle, SW_RESTORE);
            }

            WinAPI.SetForegroundWindow(CurrentRunningProcess.Handle);
        }

        /// <summary>
        /// The header renderer can only be set after InitializeComponent has created headerStrip.
        /// </summary>
        protected override void DoInitializeComponent()
        {
            base.DoInitializeComponent();
            InitializeComponent();
            headerStrip.Renderer = new LinedToolStripRenderer();
        }

        /// <summary>
        /// Rebuilds the list from Core.ProcessManager inside BeginUpdate/EndUpdate. It first
        /// remembers the selected process and its index, because lvList.Clear drops the selection.
        /// </summary>
        public override void LoadDataInControls()
        {
            base.LoadDataInControls();
            lvList.BeginUpdate();

            try
            {
                imageLargeList.Images.Clear();
                imageSmallList.Images.Clear();

                RunningProcess tmpCurrentProcess = CurrentRunningProcess;

                int tmpSelectedIndex = 0;

                if (lvList.SelectedItems.Count > 0)
                {
                    tmpSelectedIndex = lvList.SelectedItems[0].Index;
                }

                lvList.LargeImageList = imageLargeList;
                lvList.SmallImageList = imageSmallList;
                lvList.Clear();

                // Filtering is a case-insensitive substring match on the window text; an empty or
                // null SearchValue keeps every process.
                foreach (RunningProcess tmpRunningProcess in Core.ProcessManager.RunningProcesses)
                {
                    if (string.IsNullOrEmpty(SearchValue) || tmpRunningProcess.Text.ToUpper().Contains(SearchValue.ToUpper()))
                    {
                        ListViewItem item = lvList.Items.Add(tmpRunningProcess.Text);
                        item.Tag = tmpRunningProcess;

                        if (tmpRunningProcess.Icon != null)
                        {
                            imageLargeList.Images.Add(IconHelper.IconToBitmap(tmpRunningProcess.Icon));
                            imageSmallList.Images.Add(IconHelper.IconToBitmap(tmpRunningProcess.Icon));
                            // Both image lists get an image for the same items in the same order,
                            // so one index serves both views. Items whose process has no icon get
                            // no ImageIndex.
                            item.ImageIndex = imageLargeList.Images.Count - 1;
                        }
                    }
                }

                // When nothing was selected before, the first listed item becomes the selection.
                if (tmpCurrentProcess == null && lvList.Items.Count > 0)
                {
                    tmpCurrentProcess = lvList.Items[0].Tag as RunningProcess;
                }

                // The setter matches by reference, so a previous process not found among the new
                // items leaves nothing selected.
                CurrentRunningProcess = tmpCurrentProcess;

                // Falls back to the old position, reset to 0 when out of range. Example: index 7
                // was selected and the new list has 5 items, so item 0 is selected.
                if (CurrentRunningProcess == null && lvList.Items.Count > 0)
                {
                    if (tmpSelectedIndex >= lvList.Items.Count)
                    {
                        tmpSelectedIndex = 0;
                    }
                    CurrentRunningProcess = lvList.Items[tmpSelectedIndex].Tag as RunningProcess;
                }
            }
            finally
            {
                lvList.EndUpdate();
            }
        }

        /// <summary>
        /// The page is visible only while the explorer is in Process view. The collapse button
        /// image follows the stored collapsed flag.
        /// </summary>
        public override void SetControlStates()
        {
            base.SetControlStates();

            Visible = Core.ExplorerView == ExplorerView.Process;
            panel1.BackColor = Core.Options.ProcessPreviewBackColor;

            if (Core.Options.FreProcessContainer2.Panel2Collapsed)
            {
                butCollapse.Image = Resources.Compress;
            }
            else
            {
                butCollapse.Image = Resources.Expand;
            }
        }

        public override void LoadOptions()
        {
            base.LoadOptions();

            Core.Options.FreProcessContainer1.LoadToControl(splitContainer1);
            Core.Options.FreProcessContainer2.LoadToControl(splitContainer2);
            Core.Options.FreProcessListView.LoadToControl(lvList);
            Core.Options.FreProcessInfoListView.LoadToControl(fFreProcessInfo.List);
            pictPreview.SizeMode = Core.Options.ProcessPreviewPictureBoxSizeMode;
            // The preview pane is collapsed whenever screenshots are turned off in options.
            splitContainer1.Panel2Collapsed = !Core.Options.ShowProcessPrintScreen;
        }

        public override void SaveOptions()
        {
            base.SaveOptions();

            // The preview size mode is saved here because the menu handlers change only the
            // control.
            Core.Options.ProcessPreviewPictureBoxSizeMode = pictPreview.SizeMode;

            Core.Options.FreProcessContainer1.SaveFromControl(splitContainer1);
            Core.Options.FreProcessContainer2.SaveFromControl(splitContainer2);
            Core.Options.FreProcessListView.SaveFromControl(lvList);
            Core.Options.FreProcessInfoListView.SaveFromControl(fFreProcessInfo.List);
        }

        /// <summary>
        /// The first call only switches Alt-Tab mode on. Later calls while the mode is on select
        /// the first item if none is selected; otherwise they advance one item forward, wrapping
        /// with the modulo. Example with 3 items and index 2 selected: (2 + 1) % 3 = 0. While the
        /// mode is on but the list is empty, the call just re-enables the timer.
        /// </summary>
        public void StartAltTabKeyPressed()
        {
            if (tmCheckAltTab.Enabled && lvList.Items.Count > 0)
            {
                if (lvList.SelectedItems.Count == 0)
                {
                    lvList.Items[0].Selected = true;
                    return;
                }
                ListViewItem selectedItem = lvList.SelectedItems[0];
                ListViewItem newItem = lvList.Items[(selectedItem.Index + 1) % lvList.Items.Count];

                newItem.Selected = true;
                selectedItem.Selected = false;
                return;
            }

            tmCheckAltTab.Enabled = true;
        }
        #region Properties

        public bool AltTabMode
        {
            get
            {
                return tmCheckAltTab.Enabled;
            }
        }

        /// <summary>
        /// The getter reads the Tag of the first selected item. The setter clears the selection and
        /// selects the first item whose Tag is the same instance; null or an instance not in the
        /// list leaves nothing selected. Both paths raise SelectedIndexChanged.
        /// </summary>
        public RunningProcess CurrentRunningProcess
        {
            get
            {
                if (lvList.SelectedItems.Count == 0)
                {
                    return null;
                }

                return lvList.SelectedItems[0].Tag as RunningProcess;
            }
            set
            {
                lvList.SelectedItems.Clear();

                if (value == null)
                {
                    return;
                }

                foreach (ListViewItem tmpItem in lvList.Items)
                {
                    if (tmpItem.Tag == value)
                    {
                        tmpItem.Selected = true;
                        break;
                    }
                }
            }
        }

        public override View CurrentView
        {
            get { return lvList.View; }
            set { lvList.View = value; }
        }

        public bool IncludeSubCategories
        {
            get { return fIncludeSubCategories; }
            set
            {
                if (fIncludeSubCategories != value)
                {
                    fIncludeSubCategories = value;
                }
            }
        }

        public override Control NavigationControl
        {
            get { return lvList; }
        }

        /// <summary>
        /// Only a change reloads the list. A change to null is stored without reloading, and the
        /// next LoadDataInControls then lists every process.
        /// </summary>
        public string SearchValue
        {
            get { return fSearchValue; }
            set
            {
                if (fSearchValue != value)
                {
                    fSearchValue = value;

                    if (fSearchValue == null)
                    {
                        return;
                    }

                    LoadDataInControls();
                }
            }
        }

        /// <summary>
        /// Counts the items in the list, so after filtering it reports only the matching processes.
        /// </summary>
        public override string Title
        {
            get 
            {
                return $"{lvList.Items.Count} processes";
            }
        }

        #endregion

    }
}
