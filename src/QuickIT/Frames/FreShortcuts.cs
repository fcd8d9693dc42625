/*
 * Shows shortcut files grouped in a folder tree and a list, and lets the user add, delete, open
 * and bind hot keys to them. The base category frame supplies the shared folder and list logic and
 * calls back into this class: it gets the tree and list from GetCategoryTreeView and
 * GetFileLinkListView, builds rows through CreateListViewItem and opens the current item through
 * DoExecute. Hot keys live in a menu strip whose items take their ShortcutKeys from each shortcut
 * and run the shortcut stored in their Tag when clicked. Splitter, column and view settings are
 * read from and written to Core.Options in LoadOptions and SaveOptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Forms;
using Daldevel.QuickIT.Managers;
using Daldevel.Private.Controls;
using Daldevel.QuickIT;

namespace Daldevel.QuickIT.Frames
{
	public partial class FreShortcuts : Daldevel.QuickIT.Frames.FreBaseCategory
	{
    #region Constructors
    public FreShortcuts()
    {
    }
    #endregion
    #region Properties
    /// <summary>
    /// Points the base class at the shortcut manager, so its folder and list operations work on
    /// shortcut files.
    /// </summary>
    protected override FolderManager FolderManager
    {
      get
      {
        return Core.ShortcutManager;
      }
    }
    #endregion
    #region Methods
    /// <summary>
    /// The cast is unconditional, so every link handed in must be a ShortcutFile. The row goes into
    /// lvList, and its Tag keeps the shortcut so the selection handlers can get it back.
    /// </summary>
    protected override void CreateListViewItem(FileLink aFileLink, ListView aListView)
    {
      ShortcutFile tmpShortcut = (ShortcutFile)aFileLink;
      ListViewItem tmpItem = lvList.Items.Add(tmpShortcut.Title);
      // The icon is looked up by file name in the image manager; the second column shows the path.
      tmpItem.ImageIndex = Core.ImageManager.GetImageIndex(tmpShortcut.FileName);
      tmpItem.SubItems.Add(tmpShortcut.FileName);
      tmpItem.Tag = tmpShortcut;
    }
    protected override void DoExecute()
    {
      Run(Current as ShortcutFile);
    }
    /// <summary>
    /// The designer controls are built only after the base setup, and the image lists are assigned
    /// once lvList exists.
    /// </summary>
    protected override void DoInitializeComponent()
    {
      base.DoInitializeComponent();
      InitializeComponent();
      lvList.LargeImageList = Core.ImageManager.ImageListLarge;
      lvList.SmallImageList = Core.ImageManager.ImageListSmall;
      headerStrip.Renderer = new LinedToolStripRenderer();
    }
    protected override TreeView GetCategoryTreeView()
    {
      return tvCategories;
    }
    protected override ListView GetFileLinkListView()
    {
      return lvList;
    }
    /// <summary>
    /// After the layout is restored, the hot key menu is rebuilt so its keys match the shortcuts
    /// loaded now.
    /// </summary>
    public override void LoadOptions()
    {
      base.LoadOptions();
      Core.Options.FreShortcutsContainer1.LoadToControl(splitContainer1);
      Core.Options.FreShortcutsContainer2.LoadToControl(splitContainer2);
      Core.Options.FreShortcutInfoListView.LoadToControl(freFileInfo1.List);
      Core.Options.FreShortcutsListView.LoadToControl(lvList);
      LoadHotKeys();
    }
    /// <summary>
    /// A null shortcut is ignored, which also covers a hot key item whose Tag is not a
    /// ShortcutFile.
    /// </summary>
    protected void Run(ShortcutFile aShortcutFile)
    {
      if (aShortcutFile == null)
      {
        return;
      }
      // The stored path is handed to the shell, so documents open in their associated program and
      // executables run directly. A target that is gone or a cancelled start is reported.
      try
      {
        System.Diagnostics.Process.Start(aShortcutFile.FileName);
      }
      catch (Win32Exception ex)
      {
        MessageBox.Show(string.Format("{0} could not be opened: {1}", aShortcutFile.FileName, ex.Message), "QuickIT .NET", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }
    public override void SaveOptions()
    {
      base.SaveOptions();
      Core.Options.FreShortcutsContainer1.SaveFromControl(splitContainer1);
      Core.Options.FreShortcutsContainer2.SaveFromControl(splitContainer2);
      Core.Options.FreShortcutInfoListView.SaveFromControl(freFileInfo1.List);
      Core.Options.FreShortcutsListView.SaveFromControl(lvList);
    }
    /// <summary>
    /// The frame shows only in the Shortcuts explorer view; the collapse button shows Compress
    /// while the details panel is collapsed and Expand otherwise.
    /// </summary>
    public override void SetControlStates()
    {
      base.SetControlStates();
      this.Visible = Core.ExplorerView == ExplorerView.Shortcuts;
      if (Core.Options.FreShortcutsContainer2.Panel2Collapsed)
      {
        butCollapse.Image = Daldevel.QuickIT.Properties.Resources.Compress;
      }
      else
      {
        butCollapse.Image = Daldevel.QuickIT.Properties.Resources.Expand;
      }
    }
    #endregion
    #region Event Listeners
    /// <summary>
    /// The flag is flipped and applied before SetControlStates, because the button image is chosen
    /// from the stored flag.
    /// </summary>
    private void butCollapse_Click(object sender, EventArgs e)
    {
      Core.Options.FreShortcutsContainer2.Panel2Collapsed = !Core.Options.FreShortcutsContainer2.Panel2Collapsed;
      Core.Options.FreShortcutsContainer2.Apply(splitContainer2);
      SetControlStates();
    }
    /// <summary>
    /// Open, delete and hot key need a selected list item, and adding needs a selected folder. The
    /// Open item also shows the current shortcut's hot key text.
    /// </summary>
    private void cmFiles_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      mnuOpen.Enabled = (lvList.SelectedItems.Count > 0);
      mnuNewFile.Enabled = (tvCategories.SelectedNode != null);
      mnuDeleteFile.Enabled = (lvList.SelectedItems.Count > 0);
      mnuAssignShortcut.Enabled = (lvList.SelectedItems.Count > 0);
      if (Current == null)
      {
        mnuOpen.ShortcutKeyDisplayString = "";
      }
      else
      {
        mnuOpen.ShortcutKeyDisplayString = (Current as ShortcutFile).HotKey.Text;
      }
    }
    /// <summary>
    /// The first root node cannot be deleted or renamed. The &amp;&amp; short-circuits, so Nodes[0]
    /// is read only when a node is selected, which means the tree has at least one node.
    /// </summary>
    private void cmFolders_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      mnuDeleteFolder.Enabled = ((tvCategories.SelectedNode != null) && (tvCategories.SelectedNode != tvCategories.Nodes[0]));
      mnuRenameFolder.Enabled = ((tvCategories.SelectedNode != null) && (tvCategories.SelectedNode != tvCategories.Nodes[0]));
      mnuNewFolder.Enabled = true;
    }
    private void ExecuteHotKey(object sender, EventArgs e)
    {
      System.Windows.Forms.ToolStripMenuItem tmpMenuItem = sender as ToolStripMenuItem;
      Run(tmpMenuItem.Tag as ShortcutFile);
    }
    private void headerStrip_SizeChanged(object sender, EventArgs e)
    {
      // Leaves 25 pixels for the 23-pixel collapse button on the right; a 347-pixel strip gives a
      // 322-pixel label.
      headerTextLabel.Width = headerStrip.Width - 25;
    }
    private void FreShortcuts_Load(object sender, EventArgs e)
    {
      CurrentView = lvList.View;
    }
    /// <summary>
    /// Clearing first keeps repeated calls from adding duplicate items. Shortcuts with empty hot
    /// key text get no item, and the items have no text, so only their ShortcutKeys and Tag matter.
    /// </summary>
    private void LoadHotKeys()
    {
      menuHotKeys.Items.Clear();
      foreach (ShortcutFile tmpSc in Core.ShortcutManager.FileLinks)
      {
        if (tmpSc.HotKey.Text != "")
        {
          System.Windows.Forms.ToolStripMenuItem tmpMenu = new System.Windows.Forms.ToolStripMenuItem("", null, ExecuteHotKey);
          tmpMenu.Tag = tmpSc;
          tmpMenu.ShortcutKeys = tmpSc.HotKey.ToKeys();
          menuHotKeys.Items.Add(tmpMenu);
        }
      }
    }
    /// <summary>
    /// The header shows the title, followed by the hot key text in brackets when there is one, and
    /// the details panel gets the file name; with nothing current both are cleared.
    /// </summary>
    private void lvList_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (Current == null)
      {
        headerTextLabel.Text = "";
        freFileInfo1.CurrentFileName = null;
      }
      else
      {
        headerTextLabel.Text = Current.Title;
        if (!String.IsNullOrEmpty((Current as ShortcutFile).HotKey.Text))
        {
          headerTextLabel.Text += " (" + (Current as ShortcutFile).HotKey.Text + ")";
        }
        freFileInfo1.CurrentFileName = Current.FileName;
      }
    }
    /// <summary>
    /// The editor gets the current shortcut's HotKey object; the hot key menu is rebuilt only when
    /// the dialog ends with OK.
    /// </summary>
    private void mnuAssignShortcut_Click(object sender, EventArgs e)
    {
      if (Current == null)
        return;
      using (FrmHotKeyEditor hke = new FrmHotKeyEditor())
      {
        hke.HotKey = (Current as ShortcutFile).HotKey;
        if (hke.ShowDialog() == DialogResult.OK)
        {
          LoadHotKeys();
        }
      }
    }
    /// <summary>
    /// The shortcuts are collected from the selected rows' Tags, removed from the manager's list,
    /// and then the controls are rebuilt from the manager.
    /// </summary>
    private void mnuDeleteFile_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("Do you want to delete the selected shortcut?", "QuickIT .NET", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
      {
        return;
      }
      List<ShortcutFile> tmpList = new List<ShortcutFile>();
      foreach (ListViewItem tmpItem in lvList.SelectedItems)
      {
        tmpList.Add((ShortcutFile)tmpItem.Tag);
      }
      foreach (ShortcutFile tmpShortcut in tmpList)
      {
        FolderManager.FileLinkList.Remove(tmpShortcut);
      }
      LoadDataInControls();
      // The hot keys of the deleted shortcuts go with them.
      LoadHotKeys();
    }
    /// <summary>
    /// Once the folder is gone, the hot key menu is rebuilt from the links the manager still holds.
    /// </summary>
    private void mnuDeleteFolder_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("Do you want to delete the selected folder?", "QuickIT .NET", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
      {
        return;
      }
      DeleteCategory();
      LoadHotKeys();
    }
    private void mnuLarge_Click(object sender, EventArgs e)
    {
      CurrentView = View.LargeIcon;
    }
    /// <summary>
    /// Each picked file becomes a link in the selected folder, titled with its name without
    /// extension, so C:\Tools\calc.exe becomes "calc". With DereferenceLinks off, picking a .lnk
    /// file stores the .lnk path itself.
    /// </summary>
    private void mnuNewFile_Click(object sender, EventArgs e)
    {
      OpenFileDialog dlgOpen = new OpenFileDialog();
      dlgOpen.CheckFileExists = true;
      dlgOpen.Filter += "Any file (*.*)|*.*";
      dlgOpen.FilterIndex = 0;
      dlgOpen.DereferenceLinks = false;
      dlgOpen.InitialDirectory = Directory.GetCurrentDirectory();
      dlgOpen.Multiselect = true;
      dlgOpen.ShowReadOnly = false;
      dlgOpen.Title = "Add to shortcut files";
      if (dlgOpen.ShowDialog() == DialogResult.OK)
      {
        foreach (string tmpFileName in dlgOpen.FileNames)
        {
          FileLink tmpFileLink = FolderManager.CreateEmptyFileLink(GetSelectedCategoryFullName());
          FolderManager.FileLinkList.Add(tmpFileLink);
          tmpFileLink.FileName = tmpFileName;
          tmpFileLink.Title = Path.GetFileNameWithoutExtension(Path.GetFileName(tmpFileName));
        }
        LoadDataInControls();
      }
      dlgOpen.Dispose();
    }
    private void mnuNewFolder_Click(object sender, EventArgs e)
    {
      AddCategory();
    }
    private void mnuOpen_Click(object sender, EventArgs e)
    {
      Execute();
    }
    private void mnuRenameFolder_Click(object sender, EventArgs e)
    {
      RenameCategory();
    }
    private void mnuSmall_Click(object sender, EventArgs e)
    {
      CurrentView = View.SmallIcon;
    }
    /// <summary>
    /// With visual styles on, the details panel gets a text box background; otherwise the default
    /// paint stays.
    /// </summary>
    private void splitContainer2_Panel2_Paint(object sender, PaintEventArgs e)
    {
      if (Application.RenderWithVisualStyles)
      {
        System.Windows.Forms.VisualStyles.VisualStyleRenderer tmpRenderer = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.TextBox.TextEdit.Normal);
        tmpRenderer.DrawBackground(e.Graphics, (sender as SplitterPanel).ClientRectangle, e.ClipRectangle);
      }
    }
    /// <summary>
    /// A press with any mouse button selects the node under the pointer, so the folder context menu
    /// acts on the node that was clicked; a press on empty space keeps the current selection.
    /// </summary>
    private void tvFolders_MouseDown(object sender, MouseEventArgs e)
    {
      TreeNode tmpNode = tvCategories.GetNodeAt(e.X, e.Y);
      if (tmpNode != null)
      {
        tvCategories.SelectedNode = tmpNode;
      }
    }
    #endregion
	}
}
