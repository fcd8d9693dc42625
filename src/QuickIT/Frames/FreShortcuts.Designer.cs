using Daldevel.Private.Controls;

namespace Daldevel.QuickIT.Frames
{
	partial class FreShortcuts
	{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FreShortcuts));
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.tvCategories = new System.Windows.Forms.TreeView();
      this.cmFolders = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.mnuNewFileFromFolder = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuNewFolder = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuDeleteFolder = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuRenameFolder = new System.Windows.Forms.ToolStripMenuItem();
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.splitContainer2 = new System.Windows.Forms.SplitContainer();
      this.lvList = new EnhancedListView();
      this.colName = new System.Windows.Forms.ColumnHeader();
      this.colPath = new System.Windows.Forms.ColumnHeader();
      this.cmFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuNewFile = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuDeleteFile = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuAssignShortcut = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuLargeImages = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuSmallImages = new System.Windows.Forms.ToolStripMenuItem();
      this.menuHotKeys = new System.Windows.Forms.MenuStrip();
      this.freFileInfo1 = new FreFileInfo();
      this.headerStrip = new System.Windows.Forms.ToolStrip();
      this.headerTextLabel = new System.Windows.Forms.ToolStripLabel();
      this.butCollapse = new System.Windows.Forms.ToolStripButton();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.cmFolders.SuspendLayout();
      this.splitContainer2.Panel1.SuspendLayout();
      this.splitContainer2.Panel2.SuspendLayout();
      this.splitContainer2.SuspendLayout();
      this.cmFiles.SuspendLayout();
      this.headerStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Panel1.Controls.Add(this.tvCategories);
      this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
      this.splitContainer1.Size = new System.Drawing.Size(480, 386);
      this.splitContainer1.SplitterDistance = 129;
      this.splitContainer1.TabIndex = 3;
      // 
      // tvCategories
      // 
      this.tvCategories.AllowDrop = true;
      this.tvCategories.ContextMenuStrip = this.cmFolders;
      this.tvCategories.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tvCategories.FullRowSelect = true;
      this.tvCategories.HideSelection = false;
      this.tvCategories.HotTracking = true;
      this.tvCategories.ImageIndex = 0;
      this.tvCategories.ImageList = this.imageList;
      this.tvCategories.Location = new System.Drawing.Point(0, 0);
      this.tvCategories.Name = "tvCategories";
      this.tvCategories.SelectedImageIndex = 0;
      this.tvCategories.ShowRootLines = false;
      this.tvCategories.Size = new System.Drawing.Size(129, 386);
      this.tvCategories.TabIndex = 2;
      this.tvCategories.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvFolders_MouseDown);
      // 
      // cmFolders
      // 
      this.cmFolders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mnuNewFileFromFolder,
        this.toolStripSeparator4,
        this.mnuNewFolder,
        this.mnuDeleteFolder,
        this.mnuRenameFolder});
      this.cmFolders.Name = "cmFolders";
      this.cmFolders.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.cmFolders.Size = new System.Drawing.Size(168, 98);
      this.cmFolders.Opening += new System.ComponentModel.CancelEventHandler(this.cmFolders_Opening);
      // 
      // mnuNewFileFromFolder
      // 
      this.mnuNewFileFromFolder.Name = "mnuNewFileFromFolder";
      this.mnuNewFileFromFolder.Size = new System.Drawing.Size(167, 22);
      this.mnuNewFileFromFolder.Text = "Add shortcut...";
      this.mnuNewFileFromFolder.Click += new System.EventHandler(this.mnuNewFile_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(164, 6);
      // 
      // mnuNewFolder
      // 
      this.mnuNewFolder.Image = Daldevel.QuickIT.Properties.Resources.New;
      this.mnuNewFolder.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.mnuNewFolder.Name = "mnuNewFolder";
      this.mnuNewFolder.Size = new System.Drawing.Size(167, 22);
      this.mnuNewFolder.Text = "New folder...";
      this.mnuNewFolder.Click += new System.EventHandler(this.mnuNewFolder_Click);
      // 
      // mnuDeleteFolder
      // 
      this.mnuDeleteFolder.Image = Daldevel.QuickIT.Properties.Resources.DeleteFolder;
      this.mnuDeleteFolder.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.mnuDeleteFolder.Name = "mnuDeleteFolder";
      this.mnuDeleteFolder.Size = new System.Drawing.Size(167, 22);
      this.mnuDeleteFolder.Text = "Delete folder...";
      this.mnuDeleteFolder.Click += new System.EventHandler(this.mnuDeleteFolder_Click);
      // 
      // mnuRenameFolder
      // 
      this.mnuRenameFolder.Image = Daldevel.QuickIT.Properties.Resources.Rename;
      this.mnuRenameFolder.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.mnuRenameFolder.Name = "mnuRenameFolder";
      this.mnuRenameFolder.Size = new System.Drawing.Size(167, 22);
      this.mnuRenameFolder.Text = "Rename folder...";
      this.mnuRenameFolder.Click += new System.EventHandler(this.mnuRenameFolder_Click);
      // 
      // imageList
      // 
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      this.imageList.TransparentColor = System.Drawing.Color.Fuchsia;
      this.imageList.Images.SetKeyName(0, "folder_closed_16_h.bmp");
      // 
      // splitContainer2
      // 
      this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.splitContainer2.Location = new System.Drawing.Point(0, 0);
      this.splitContainer2.Name = "splitContainer2";
      this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.splitContainer2.Panel1.Controls.Add(this.lvList);
      this.splitContainer2.Panel1.Controls.Add(this.menuHotKeys);
      this.splitContainer2.Panel2.Controls.Add(this.freFileInfo1);
      this.splitContainer2.Panel2.Controls.Add(this.headerStrip);
      this.splitContainer2.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer2_Panel2_Paint);
      this.splitContainer2.Size = new System.Drawing.Size(347, 386);
      this.splitContainer2.SplitterDistance = 278;
      this.splitContainer2.TabIndex = 0;
      // 
      // lvList
      // 
      this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.colName,
        this.colPath});
      this.lvList.ContextMenuStrip = this.cmFiles;
      this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lvList.HideSelection = false;
      this.lvList.Location = new System.Drawing.Point(0, 0);
      this.lvList.MultiSelect = false;
      this.lvList.Name = "lvList";
      this.lvList.ShowGroups = false;
      this.lvList.Size = new System.Drawing.Size(347, 278);
      this.lvList.TabIndex = 1;
      this.lvList.UseCompatibleStateImageBehavior = false;
      this.lvList.SelectedIndexChanged += new System.EventHandler(this.lvList_SelectedIndexChanged);
      // 
      // colName
      // 
      this.colName.Text = "Name";
      this.colName.Width = 86;
      // 
      // colPath
      // 
      this.colPath.Text = "Path";
      this.colPath.Width = 190;
      // 
      // cmFiles
      // 
      this.cmFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mnuOpen,
        this.toolStripSeparator1,
        this.mnuNewFile,
        this.mnuDeleteFile,
        this.toolStripSeparator2,
        this.mnuAssignShortcut,
        this.toolStripSeparator3,
        this.mnuLargeImages,
        this.mnuSmallImages});
      this.cmFiles.Name = "cmFiles";
      this.cmFiles.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.cmFiles.Size = new System.Drawing.Size(173, 154);
      this.cmFiles.Opening += new System.ComponentModel.CancelEventHandler(this.cmFiles_Opening);
      // 
      // mnuOpen
      // 
      this.mnuOpen.Name = "mnuOpen";
      this.mnuOpen.Size = new System.Drawing.Size(172, 22);
      this.mnuOpen.Text = "Open / execute...";
      this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(169, 6);
      // 
      // mnuNewFile
      // 
      this.mnuNewFile.Image = Daldevel.QuickIT.Properties.Resources.New;
      this.mnuNewFile.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.mnuNewFile.Name = "mnuNewFile";
      this.mnuNewFile.Size = new System.Drawing.Size(172, 22);
      this.mnuNewFile.Text = "Add shortcut...";
      this.mnuNewFile.Click += new System.EventHandler(this.mnuNewFile_Click);
      // 
      // mnuDeleteFile
      // 
      this.mnuDeleteFile.Image = Daldevel.QuickIT.Properties.Resources.Delete;
      this.mnuDeleteFile.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.mnuDeleteFile.Name = "mnuDeleteFile";
      this.mnuDeleteFile.Size = new System.Drawing.Size(172, 22);
      this.mnuDeleteFile.Text = "Delete shortcut...";
      this.mnuDeleteFile.Click += new System.EventHandler(this.mnuDeleteFile_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(169, 6);
      // 
      // mnuAssignShortcut
      // 
      this.mnuAssignShortcut.Name = "mnuAssignShortcut";
      this.mnuAssignShortcut.Size = new System.Drawing.Size(172, 22);
      this.mnuAssignShortcut.Text = "Assign hot key...";
      this.mnuAssignShortcut.Click += new System.EventHandler(this.mnuAssignShortcut_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(169, 6);
      // 
      // mnuLargeImages
      // 
      this.mnuLargeImages.Name = "mnuLargeImages";
      this.mnuLargeImages.Size = new System.Drawing.Size(172, 22);
      this.mnuLargeImages.Text = "Large images";
      this.mnuLargeImages.Click += new System.EventHandler(this.mnuLarge_Click);
      // 
      // mnuSmallImages
      // 
      this.mnuSmallImages.Name = "mnuSmallImages";
      this.mnuSmallImages.Size = new System.Drawing.Size(172, 22);
      this.mnuSmallImages.Text = "Small images";
      this.mnuSmallImages.Click += new System.EventHandler(this.mnuSmall_Click);
      // 
      // menuHotKeys
      // 
      this.menuHotKeys.Location = new System.Drawing.Point(0, 0);
      this.menuHotKeys.Name = "menuHotKeys";
      this.menuHotKeys.Size = new System.Drawing.Size(347, 24);
      this.menuHotKeys.TabIndex = 2;
      this.menuHotKeys.Text = "menuStrip1";
      this.menuHotKeys.Visible = false;
      // 
      // freFileInfo1
      // 
      this.freFileInfo1.CurrentFileName = null;
      this.freFileInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.freFileInfo1.Location = new System.Drawing.Point(0, 25);
      this.freFileInfo1.Name = "freFileInfo1";
      this.freFileInfo1.Size = new System.Drawing.Size(347, 79);
      this.freFileInfo1.TabIndex = 3;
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
      this.headerStrip.Size = new System.Drawing.Size(347, 25);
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
      // FreShortcuts
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.splitContainer1);
      this.Name = "FreShortcuts";
      this.Size = new System.Drawing.Size(480, 386);
      this.Load += new System.EventHandler(this.FreShortcuts_Load);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      this.cmFolders.ResumeLayout(false);
      this.splitContainer2.Panel1.ResumeLayout(false);
      this.splitContainer2.Panel1.PerformLayout();
      this.splitContainer2.Panel2.ResumeLayout(false);
      this.splitContainer2.Panel2.PerformLayout();
      this.splitContainer2.ResumeLayout(false);
      this.cmFiles.ResumeLayout(false);
      this.headerStrip.ResumeLayout(false);
      this.headerStrip.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion

    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.SplitContainer splitContainer2;
    private System.Windows.Forms.ToolStrip headerStrip;
    private System.Windows.Forms.ToolStripLabel headerTextLabel;
    private System.Windows.Forms.TreeView tvCategories;
    private EnhancedListView lvList;
    private System.Windows.Forms.ColumnHeader colName;
    private System.Windows.Forms.ColumnHeader colPath;
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.ContextMenuStrip cmFiles;
    private System.Windows.Forms.ToolStripMenuItem mnuNewFile;
    private System.Windows.Forms.ToolStripMenuItem mnuOpen;
    private System.Windows.Forms.ToolStripMenuItem mnuDeleteFile;
    private System.Windows.Forms.ContextMenuStrip cmFolders;
    private System.Windows.Forms.ToolStripMenuItem mnuLargeImages;
    private System.Windows.Forms.ToolStripMenuItem mnuSmallImages;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem mnuNewFolder;
    private System.Windows.Forms.ToolStripMenuItem mnuDeleteFolder;
    private System.Windows.Forms.ToolStripMenuItem mnuRenameFolder;
    private System.Windows.Forms.MenuStrip menuHotKeys;
    private System.Windows.Forms.ToolStripMenuItem mnuAssignShortcut;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private FreFileInfo freFileInfo1;
    private System.Windows.Forms.ToolStripButton butCollapse;
    private System.Windows.Forms.ToolStripMenuItem mnuNewFileFromFolder;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
	}
}
