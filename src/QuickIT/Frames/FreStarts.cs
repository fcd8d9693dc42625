/*
 * Implements the Starts explorer page: a category tree on the left and, on the right, a file list
 * above a detail pane for the selected entry. The control tree is built by InitializeComponent,
 * which runs from DoInitializeComponent after the base class's own setup. Splitter and list
 * layouts, including whether the detail pane is collapsed, live in the shared Option object and
 * are reached through virtual properties. LoadOptions copies them into the controls and
 * SaveOptions copies them back. Selecting an entry updates the header and file info pane, and
 * SetControlStates shows the page only while its view is active.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using Daldevel.Private.Business.Options;
using Daldevel.Private.Controls;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Managers;

namespace Daldevel.QuickIT.Frames
{
	public class FreStarts : FreBaseCategory
	{
		private IContainer components;
		private SplitContainer splitContainer1;
	
		private TreeView tvCategories;

	

		private SplitContainer splitContainer2;
		private ToolStrip headerStrip;
		private ToolStripLabel headerTextLabel;

		
		private BindingSource bindingSource;
		private ImageList imageList;
		private ContextMenuStrip cmGrid;
		private ToolStripMenuItem deleteFavoriteToolStripMenuItem;
		private EnhancedListView lvList;
		private FreFileInfo freFileInfo1;
		private ToolStripButton butCollapse;

	

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FreStarts));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tvCategories = new System.Windows.Forms.TreeView();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.lvList = new EnhancedListView();
			this.freFileInfo1 = new Daldevel.QuickIT.Frames.FreFileInfo();
			this.headerStrip = new System.Windows.Forms.ToolStrip();
			this.headerTextLabel = new System.Windows.Forms.ToolStripLabel();
			this.butCollapse = new System.Windows.Forms.ToolStripButton();
			this.cmGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteFavoriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.headerStrip.SuspendLayout();
			this.cmGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tvCategories);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(480, 386);
			this.splitContainer1.SplitterDistance = 159;
			this.splitContainer1.TabIndex = 3;
			// 
			// tvCategories
			// 
			this.tvCategories.AllowDrop = true;
			this.tvCategories.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvCategories.FullRowSelect = true;
			this.tvCategories.HideSelection = false;
			this.tvCategories.HotTracking = true;
			this.tvCategories.ImageIndex = 0;
			this.tvCategories.ImageList = this.imageList;
			this.tvCategories.Location = new System.Drawing.Point(0, 0);
			this.tvCategories.Name = "tvCategories";
			this.tvCategories.SelectedImageIndex = 0;
			this.tvCategories.Size = new System.Drawing.Size(159, 386);
			this.tvCategories.TabIndex = 0;
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageList.Images.SetKeyName(0, "StartFolder.png");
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
			this.splitContainer2.Panel2.Controls.Add(this.freFileInfo1);
			this.splitContainer2.Panel2.Controls.Add(this.headerStrip);
			this.splitContainer2.Size = new System.Drawing.Size(317, 386);
			this.splitContainer2.SplitterDistance = 282;
			this.splitContainer2.TabIndex = 0;
			// 
			// lvList
			// 
			this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvList.Location = new System.Drawing.Point(0, 0);
			this.lvList.Name = "lvList";
			this.lvList.OwnerDraw = true;
			this.lvList.Size = new System.Drawing.Size(317, 282);
			this.lvList.TabIndex = 2;
			this.lvList.UseCompatibleStateImageBehavior = false;
			// 
			// freFileInfo1
			// 
			this.freFileInfo1.CurrentFileName = null;
			this.freFileInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.freFileInfo1.Location = new System.Drawing.Point(0, 25);
			this.freFileInfo1.Name = "freFileInfo1";
			this.freFileInfo1.Size = new System.Drawing.Size(317, 75);
			this.freFileInfo1.TabIndex = 2;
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
			this.headerStrip.Size = new System.Drawing.Size(317, 25);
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
			// cmGrid
			// 
			this.cmGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteFavoriteToolStripMenuItem});
			this.cmGrid.Name = "cmGrid";
			this.cmGrid.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.cmGrid.Size = new System.Drawing.Size(170, 26);
			// 
			// deleteFavoriteToolStripMenuItem
			// 
			this.deleteFavoriteToolStripMenuItem.Name = "deleteFavoriteToolStripMenuItem";
			this.deleteFavoriteToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
			this.deleteFavoriteToolStripMenuItem.Text = "Delete favorite...";
			// 
			// FreStarts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "FreStarts";
			this.Size = new System.Drawing.Size(480, 386);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			this.headerStrip.ResumeLayout(false);
			this.headerStrip.PerformLayout();
			this.cmGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			this.ResumeLayout(false);

		}
		
		#endregion

		public FreStarts()
		{
			
		}

		#region Event Handlers
		/// <summary>
		/// Flips the stored flag first and then applies it to the inner splitter, so the Option
		/// value and the control stay in step. SetControlStates then picks the matching button
		/// image.
		/// </summary>
		private void butCollapse_Click(object sender, EventArgs e)
		{
			this.Container2Info.Panel2Collapsed = !this.Container2Info.Panel2Collapsed;
			this.Container2Info.Apply(this.splitContainer2);

			SetControlStates();
		}

		private void headerStrip_SizeChanged(object sender, EventArgs e)
		{
			// Leaves 25 pixels for the 23-pixel collapse button; a 317-pixel-wide strip gives a
			// 292-pixel-wide label.
			this.headerTextLabel.Width = this.headerStrip.Width - 25;
		}

		#endregion


		#region Method

		/// <summary>
		/// The image lists can be attached only after InitializeComponent has created lvList.
		/// </summary>
		protected override void DoInitializeComponent()
		{
			base.DoInitializeComponent();
			InitializeComponent();

			this.lvList.LargeImageList = Managers.Core.ImageManager.ImageListLarge;
			this.lvList.SmallImageList = Managers.Core.ImageManager.ImageListSmall;

			this.headerStrip.Renderer = new LinedToolStripRenderer();
		}
		protected override TreeView GetCategoryTreeView()
		{
			return this.tvCategories;
		}

		protected override ListView GetFileLinkListView()
		{
			return this.lvList;
		}
		protected override void ListSelectedIndexChanged(object sender, EventArgs e)
		{
			base.ListSelectedIndexChanged (sender, e);

			// Current is null when nothing is selected; the header and info pane are then cleared.
			if (this.Current == null)
			{
				this.headerTextLabel.Text = "";
				this.freFileInfo1.CurrentFileName = null;
			}
			else
			{
				this.headerTextLabel.Text = this.Current.Title;
				this.freFileInfo1.CurrentFileName = Current.FileName;
			}
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gives the base class the start manager as this page's folder source.
		/// </summary>
		protected override FolderManager FolderManager
		{
			get {return Managers.Core.StartManager;}
		}

		/// <summary>
		/// The view that shows this page; the pages that share this layout name their own.
		/// </summary>
		protected virtual ExplorerView PageView
		{
			get {return ExplorerView.Start;}
		}

		protected virtual SplitContainerInfo Container1Info
		{
			get {return Managers.Core.Options.FreStartsContainer1;}
		}

		protected virtual CustomSplitContainerInfo Container2Info
		{
			get {return Managers.Core.Options.FreStartsContainer2;}
		}

		protected virtual ListViewInfo ListViewInfo
		{
			get {return Managers.Core.Options.FreStartsListView;}
		}

		protected virtual ListViewInfo InfoListViewInfo
		{
			get {return Managers.Core.Options.FreStartsInfoListView;}
		}

		#endregion

		#region IDataFrame Members

		/// <summary>
		/// Restores this pane's splitter, list and info list layouts; for this page these are the
		/// FreStarts* members of Option, each paired with its control here and in SaveOptions.
		/// </summary>
		public override void LoadOptions()
		{
			base.LoadOptions();

			this.Container1Info.LoadToControl(this.splitContainer1);
			this.Container2Info.LoadToControl(this.splitContainer2);
			this.ListViewInfo.LoadToControl(this.lvList);
			this.InfoListViewInfo.LoadToControl(this.freFileInfo1.List);

		}	

		public override void SaveOptions()
		{
			base.SaveOptions();

			this.Container1Info.SaveFromControl(this.splitContainer1);
			this.Container2Info.SaveFromControl(this.splitContainer2);
			this.ListViewInfo.SaveFromControl(this.lvList);
			this.InfoListViewInfo.SaveFromControl(this.freFileInfo1.List);
		}

		public override void SetControlStates()
		{
			base.SetControlStates ();
			// Only one pane is shown at a time; this one is visible only while its view is active.
			this.Visible = Managers.Core.ExplorerView == this.PageView;

			if (this.Container2Info.Panel2Collapsed)
				this.butCollapse.Image = Properties.Resources.Compress;
			else
				this.butCollapse.Image = Properties.Resources.Expand;
		}
		#endregion
	}
}
