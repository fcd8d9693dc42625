using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

using Daldevel.Private.Controls;
using Daldevel.Private.Helpers;
using Daldevel.QuickIT.Managers;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Properties;

using Daldevel.QuickIT.Helpers;
using Daldevel.QuickIT.Interfaces;
using Daldevel.QuickIT.Forms;

namespace Daldevel.QuickIT.Frames
{
    /// <summary>
    /// BaseCategory Frame, can be use to find, open, load, edit and save any kind of file based on a QuickIT.FileLink
    /// </summary>
    public class FreBaseCategory : FreBasePage, ISearchable
    {
        /// <summary>
        /// Stored as given; no check is made that the value names an existing category.
        /// </summary>
        private string fCategory;

        private bool fIncludeSubCategories;

        private string fSearchValue;

        /// <summary>
        /// Set when FindOrCreateParentCategory adds a node, so the tree is only sorted when the
        /// tree actually changed.
        /// </summary>
        private bool fResortTreeView;

        /// <summary>
        /// Required designer variable.
        /// </summary>
		private IContainer components;

        #region Constructor


        /// <summary>
        /// Constructor, we need to define each event that we need to handle
        /// </summary>
        public FreBaseCategory()
		{
            // This runs in the constructor, so GetFileLinkListView must already return the list at
            // that point; otherwise no handlers are attached and drawing is left to the ListView.
            InitializeListViewEvents();
        }

        /// <summary>
        /// Associate base event of ListView
        /// </summary>
        private void InitializeListViewEvents()
        {
            // When a subclass has no ListView, the page simply gets no list events.
            var lListView = GetFileLinkListView();
            
            if (lListView == null)
                return;

            //We set the owner draw 
            lListView.OwnerDraw = true;

            // Owner draw is turned on before the DrawItem handler is attached, so every item is
            // painted by ListDrawItem.
            lListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(ListMouseDoubleClick);
            lListView.DrawItem += new DrawListViewItemEventHandler(ListDrawItem);
            lListView.SelectedIndexChanged += new EventHandler(ListSelectedIndexChanged);
        }


        #endregion


        #region Methods

        /// <summary>
        /// Find or create parent category need to be use in conjonction with the selected node
        /// used to add a category in the option menu or tools
        /// </summary>
        private CategoryTreeNode FindOrCreateParentCategory(string aCategory, TreeView aTreeView)
        {
            CategoryTreeNode lParentNode;

            // An empty tree gets its root created and decorated first, so every category hangs
            // under a single root at Nodes[0].
            if (aTreeView.Nodes.Count == 0)
            {
                lParentNode = CreateRoot(aTreeView);
                DecorateCategoryTreeNode(lParentNode);
            }
            else
            {
                lParentNode = aTreeView.Nodes[0] as CategoryTreeNode;
            }

            // The root is always marked used, so RemoveUnusedNode never removes it.
            lParentNode.IsUsed = true;


            // A null or empty category maps to the root itself.
            if (string.IsNullOrEmpty(aCategory))
                return lParentNode;

            // A category is a backslash-separated path; for example "Work\Tools" becomes the list
            // "Work", "Tools", one tree level per item.
            var lCategories = new List<string>(aCategory.Split('\\'));
            return FindOrCreateParentCategory(lCategories, lParentNode);
        }

        /// <summary>
        /// Find or create parent category need to be use in conjonction with the selected node
        /// used to add a category in the option menu or tools
        /// </summary>
        /// <param name="aCategories"></param>
        /// <param name="aParentNode"></param>
        private CategoryTreeNode FindOrCreateParentCategory(List<string> aCategories, CategoryTreeNode aParentNode)
        {
            //We get to the bottom of the category and start adding corresponding item that root to the category
            if (aCategories.Count == 0)
            {
                aParentNode.IsUsed = true;
                return aParentNode;
            }

            CategoryTreeNode lParentNode = null;
            var lCategory = aCategories[0];

            // An empty segment, as produced by a leading backslash in "\Work", restarts from the
            // root instead of creating an unnamed node.
            if (string.IsNullOrEmpty(lCategory))
            {
                lParentNode = aParentNode.TreeView.Nodes[0] as CategoryTreeNode;
            }
            else
            {
                // Only direct children are searched, and names are compared case-sensitively, so
                // "work" and "Work" become separate nodes.
                foreach (CategoryTreeNode lCategoryTreeNode in aParentNode.Nodes)
                {
                    if (lCategoryTreeNode.CategoryName == lCategory)
                    {
                        lParentNode = lCategoryTreeNode;
                        break;
                    }
                }

                if (lParentNode == null)
                {
                    //We add only if not present
                    lParentNode = new CategoryTreeNode(lCategory);
                    // A newly added node sits at the end of its parent's children, so the tree is
                    // flagged for sorting.
                    fResortTreeView = true;

                    aParentNode.Nodes.Add(lParentNode);
                    DecorateCategoryTreeNode(lParentNode);
                }
            }

            // Every node along the path is marked used so the pass that removes unused nodes keeps
            // it.
            lParentNode.IsUsed = true;
            // This removes the first segment from the caller's list, so the list is consumed while
            // the recursion walks down.
            aCategories.RemoveAt(0);
            return FindOrCreateParentCategory(aCategories, lParentNode);
        }

        /// <summary>
        /// Clears the used flag on every node at every depth; nodes that are still used are marked
        /// again as the categories are reloaded.
        /// </summary>
        private void MarkNodeAsUnused(TreeNodeCollection aCollection)
        {
            foreach(var iNode in aCollection)
            {
                var lNode = iNode as CategoryTreeNode;
                // This assumes every node in the tree is a CategoryTreeNode; any other node type
                // makes lNode null here.
                lNode.IsUsed = false;

                this.MarkNodeAsUnused(lNode.Nodes);
            }
        }

        private void RemoveUnusedNode(TreeNodeCollection aCollection)
        {
            // The loop runs backwards so that RemoveAt does not shift the indexes of nodes still
            // to be visited.
            for(var iCounter = aCollection.Count - 1; iCounter >= 0; iCounter--)
            {
                var lNode = aCollection[iCounter] as CategoryTreeNode;

                // Only used nodes are descended into; an unused node is removed together with its
                // whole subtree.
                if (lNode.IsUsed)
                {
                    this.RemoveUnusedNode(lNode.Nodes);
                }
                else
                {
                    aCollection.RemoveAt(iCounter);
                }
            }
        }

        /// <summary>
        /// Add a category
        /// Must override if you define how a category is add. This is a generic method
        /// </summary>
        protected virtual void AddCategory()
        {
            //the code to add a category must look like this
            //you can change the frmCategory to add message box and other controls
            using (FrmCategoryName lFrmCategory = new FrmCategoryName())
            {
                // "New Folder" is only the text the dialog starts with; ValidateCategory rejects a
                // name that already exists.
                lFrmCategory.CategoryName = "New Folder";
                lFrmCategory.ParentCategory = GetSelectedCategoryFullName();
                lFrmCategory.ValidateCategory += new EventHandler<FrmCategoryName.ValidateCategoryEventArgs>(ValidateCategory);

                if (lFrmCategory.ShowDialog() == DialogResult.OK)
                {
                    // A category exists only through its file links, so adding a folder stores an
                    // empty link that carries the new category path.
                    var lFileLink = FolderManager.CreateEmptyFileLink(CategoryHelper.Combine(lFrmCategory.ParentCategory, lFrmCategory.CategoryName));
                    FolderManager.FileLinkList.Add(lFileLink);
                    // Reloading rebuilds the tree, so the new node exists before
                    // SetSelectedCategory looks for it.
                    LoadDataInControls();
                    SetSelectedCategory(lFileLink.Category);
                }
            }
        }


        /// <summary>
        /// The AfterSelect handler is attached here rather than in the constructor because the tree
        /// view is only available once the components are initialized.
        /// </summary>
        protected override void AfterDoInitializeComponent()
        {

            if (GetCategoryTreeView() != null)
            {
                GetCategoryTreeView().AfterSelect += CategoryTreeView_AfterSelect;
            }
        }


        /// <summary>
        /// Must be override but not necessarily The category will not be saved if you are using a specific
        /// editable method. This is a generic method for add category
        /// </summary>
        /// <param name="aSelectedCategory"></param>
        /// <param name="aCategory"></param>
        /// <returns></returns>
        protected virtual bool AddCategoryInList(CategoryTreeNode aSelectedCategory, string aCategory)
        {
            // The base implementation does not add anything and returns false.
            return false;
        }


        /// <summary>
        /// Called when the selected category changes in the tree
        /// </summary>
        protected virtual void CategoryTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Changing the selected tree node reloads the file list and raises TitleChanged,
            // because the title shows the file count.
            CurrentCategoryChanged();
        }


        /// <summary>
        /// Use to create your specific listItem for your custom need so if you differentiate a server and a keepass
        /// you can change the icon, format etc
        /// </summary>
        /// <param name="aFileLink"></param>
        /// <param name="aListView"></param>
        protected virtual void CreateListViewItem(FileLink aFileLink, ListView aListView)
        {
            // The title is the item text and the file name is the second column; Tag holds the
            // FileLink, which ListDrawItem, Current and LoadFileLinkList all read.
            ListViewItem lListItem = aListView.Items.Add(aFileLink.Title);
            lListItem.SubItems.Add(aFileLink.FileName);
            lListItem.Tag = aFileLink;
        }

        protected CategoryTreeNode CreateRoot(TreeView aTreeView)
        {
            // The root's CategoryName is the root text, but GetFullCategoryName stops at the root,
            // so the root's full name is empty.
            CategoryTreeNode lReturn = new CategoryTreeNode(GetCategoryRootText());
            aTreeView.Nodes.Add(lReturn);

            return lReturn;
        }

        /// <summary>
        /// When a category or something in the UI that drive the file to list has changed
        /// </summary>
        protected virtual void CurrentCategoryChanged()
        {
            // The list is reloaded before TitleChanged is raised, so handlers read the new file
            // count.
            LoadFileLinkList();
            OnTitleChanged();
        }

        /// <summary>
        /// Color your treenode 
        /// </summary>
        protected virtual void DecorateCategoryTreeNode(CategoryTreeNode aTreeNode)
        {
            if (aTreeNode == null)
                return;

            // Image index 0 is used for every category node in the base page.
            aTreeNode.ImageIndex = 0;
        }


        /// <summary>
        /// Delete a selected category 
        /// This is a generic method to delete a category
        /// </summary>
        protected virtual void DeleteCategory()
        {
            // Links with an empty title and links hidden by the search filter are included, so
            // deleting a folder removes all its links and those of its subfolders.
            FileLink[] lFileLinkList = GetFileLinkFromCategory(GetSelectedCategoryFullName(), true, true, false);

            foreach (FileLink lItem in lFileLinkList)
            {
                FolderManager.FileLinkList.Remove(lItem);
            }

            // The tree is rebuilt from the remaining links, so the deleted folder and any empty
            // parents drop out.
            LoadDataInControls();
        }

        /// <summary>
        /// You can refuse the deletion if something fail,the category will not be remove from treeview
        /// In the list and the user will see a message box when the treeview will be reload
        /// </summary>
        /// <param name="_SelectedCategory"></param>
        /// <returns></returns>
        protected virtual bool DeleteCategoryFromList(CategoryTreeNode _SelectedCategory)
        {
            // The base implementation does not delete anything and returns false.
            return false;
        }

        protected override void DoExecute()
        {
            // Nothing is started when no item is selected; otherwise the shell opens the link's
            // file name, and a file that cannot be opened is reported.
            if (this.Current != null)
            {
                try
                {
                    System.Diagnostics.Process.Start(this.Current.FileName);
                }
                catch (Win32Exception ex)
                {
                    MessageBox.Show(string.Format("{0} could not be opened: {1}", this.Current.FileName, ex.Message), "QuickIT .NET", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        protected override void DoInitializeComponent()
        {
            base.DoInitializeComponent();
            InitializeComponent();
        }

        /// <summary>
        /// Get all categories of your link
        /// </summary>
        protected virtual string[] GetAllCategories()
        {
            // Without a folder manager there are no categories, so the tree gets only its root.
            if (FolderManager == null)
                return new string[0];

            var lReturn = new List<string>();

            foreach (FileLink lFileLink in FolderManager.FileLinks)
            {
                // Duplicates are removed with a linear search, case-sensitively; the order of
                // first appearance is kept.
                if (lReturn.IndexOf(lFileLink.Category) < 0)
                    lReturn.Add(lFileLink.Category);
            }

            return lReturn.ToArray();
        }


        /// <summary>
        /// Find a tree category with a category full name
        /// </summary>
        /// <param name="aCategoryFullName"></param>
        /// <returns></returns>
        protected CategoryTreeNode FindCategoryTreeNode(string aCategoryFullName, System.Windows.Forms.TreeNodeCollection aCollection)
        {
            // Depth-first search that returns the first node whose full name matches; null when
            // nothing matches.
            foreach (CategoryTreeNode node in aCollection)
            {
                if (node.FullCategoryName == aCategoryFullName)
                {
                    return node;
                }
                else
                {
                    CategoryTreeNode lNode = this.FindCategoryTreeNode(aCategoryFullName, node.Nodes);
                    if (lNode != null)
                    {
                        return lNode;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Return the root text for the category
        /// </summary>
        /// <returns></returns>
        protected virtual string GetCategoryRootText()
        {
            // The root text is only shown in the tree; it never becomes part of a category path.
            return "All";
        }

        /// <summary>
        /// Get the category tree view
        /// </summary>
        protected virtual TreeView GetCategoryTreeView()
        {
            return null;
        }

        /// <summary>
        /// Get Category with full name
        /// </summary>
        protected CategoryTreeNode GetCategoryWithFullName(string aCategoryFullName)
        {
            // The search starts under the root, so an empty name never matches the root itself;
            // this needs at least one node in the tree.
            return this.FindCategoryTreeNode(aCategoryFullName, this.GetCategoryTreeView().Nodes[0].Nodes);
        }

        /// <summary>
        /// Sometimes you might need to access the datagridview directly
        /// </summary>
        protected virtual DataGridView GetFileLinkDataGrid()
        {
            return null;
        }

        /// <summary>
        /// Get the Listview
        /// </summary>
        /// <returns></returns>
        protected virtual ListView GetFileLinkListView()
        {
            return null;
        }

        /// <summary>
        /// Return the selected categories
        /// </summary>
        protected virtual CategoryTreeNode GetSelectedCategory()
        {
            // Null when the page has no tree view or nothing is selected.
            return GetSelectedCategory(GetCategoryTreeView());
        }

        /// <summary>
        /// Retrieve the parent category to the selected category
        /// </summary>
        /// <returns></returns>
        protected virtual CategoryTreeNode GetSelectedCategoryParent()
        {
            var lParent = this.GetSelectedCategory(this.GetCategoryTreeView());

            if (lParent == null)
                return null;

            // The root has no parent, so for the root this returns null.
            return lParent.Parent as CategoryTreeNode;
        }

        /// <summary>
        /// Get the selected category full name
        /// </summary>
        protected string GetSelectedCategoryFullName()
        {
            // An empty string when nothing is selected or the root is selected, which
            // GetFileLinkFromCategory treats as the top category.
            return CategoryTreeNode.GetFullCategoryName(GetSelectedCategory());
        }

        /// <summary>
        /// Return the selected category 
        /// </summary>
        /// <param name="aTreeView">The treeview </param>
        /// <returns>The selected CategoryTreeNode</returns>
        protected CategoryTreeNode GetSelectedCategory(object aTreeView)
        {
            if (aTreeView == null)
                return null;

            TreeView lTreeView = aTreeView as TreeView;
            // The selected node is returned only when it is a CategoryTreeNode; any other node
            // type gives null.
            return lTreeView.SelectedNode as CategoryTreeNode;
        }

        protected string GetSelectedCategoryName()
        {
            CategoryTreeNode lSelectedCategory = GetSelectedCategory();

            if (lSelectedCategory == null)
                return null;

            return lSelectedCategory.CategoryName;
        }

        /// <summary>
        /// Get the selected category parent full name
        /// </summary>
        protected string GetSelectedCategoryParentFullName()
        {
            // An empty string when the selected node is at the first level under the root.
            return CategoryTreeNode.GetFullCategoryName(GetSelectedCategoryParent());
        }

        protected virtual FileLink[] GetFileLinkFromCategory(string aCategoryFullName, bool aIncludeSubCategories)
        {
            // Used for display: links with empty titles are skipped and the search filter is
            // applied.
            return GetFileLinkFromCategory(aCategoryFullName, aIncludeSubCategories, false, true);
        }

        protected virtual FileLink[] GetFileLinkFromCategory(string aCategoryFullName, bool aIncludeSubCategories, bool aIncludeEmptyTitle, bool aApplyFilter)
        {
            //if aIncludeSubCategories is false, we return every outlookItem that is direct child of this category
            //otherwise, we list all outlookItem that is child of a subcategory of that category
            return Array.FindAll(FolderManager.FileLinks,
                                 new Predicate<FileLink>(aFileLink => {

                                     // The title without its extension is what is filtered on; for
                                     // example "Report.docx" is matched as "Report".
                                     string fileName = Path.GetFileNameWithoutExtension(aFileLink.Title);

                                     // Links whose title is empty or only an extension, as with
                                     // the empty links stored for new folders, are hidden unless
                                     // asked for.
                                     if (!aIncludeEmptyTitle && string.IsNullOrEmpty(fileName))
                                         return false;

                                     // Case-insensitive contains, done by comparing upper-cased
                                     // strings; a null or empty SearchValue keeps everything.
                                     if (aApplyFilter && !string.IsNullOrEmpty(SearchValue) && !fileName.ToUpper().Contains(SearchValue.ToUpper()))
                                             return false;

                                     // The exact comparison is case-sensitive, so only the direct
                                     // children of the category match.
                                     if (!aIncludeSubCategories)
                                         return (aFileLink.Category == aCategoryFullName);

                                     return CategoryHelper.IsInCategory(aFileLink.Category, aCategoryFullName);
                                 }));
        }



        protected virtual Icon GetLargeIcon(FileLink aFileLink, bool aSelected)
        {
            return IconHelper.GetIcon(aFileLink.FileName, aSelected, false);
        }


        /// <summary>
        /// Retrieve a list of fileLink from the selected category
        /// </summary>
        /// <returns></returns>
        protected virtual FileLink[] GetSelectedFileLinkFromCategory()
        {
            return GetFileLinkFromCategory(GetSelectedCategoryFullName(), IncludeSubCategories, false, true);
        }

        protected virtual Icon GetSmallIcon(FileLink aFileLink, bool aSelected)
        {
            return IconHelper.GetIcon(aFileLink.FileName, aSelected, true);
        }

        protected virtual void ListDrawItem(object sender, DrawListViewItemEventArgs e)
        {
            ListView lListView = sender as ListView;

            if (lListView.View == System.Windows.Forms.View.List)
            {
                //When using it in list it will draw the item one by one and not in batch
                FileLink lFileLink = e.Item.Tag as FileLink;
                Icon lIcon = GetSmallIcon(lFileLink, e.Item.Selected);

                if (lFileLink != null)
                    e.Graphics.DrawIcon(lIcon, e.Bounds.X, e.Bounds.Y + (e.Bounds.Height - lIcon.Height) / 2);

                Rectangle lTextBounds = e.Item.GetBounds(ItemBoundsPortion.Label);
                // The label is moved 1 pixel right and narrowed by 1 so the fill does not cover
                // the icon's edge.
                lTextBounds = new Rectangle(lTextBounds.X + 1, lTextBounds.Y, lTextBounds.Width - 1, lTextBounds.Height);
                // Selected and focused gets the highlight colour; selected but not focused gets
                // the control colour, as with the system list.
                if (e.Item.Selected & lListView.Focused)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, lTextBounds);
                }
                else if (e.Item.Selected)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Control, lTextBounds);
                }

                if (e.Item.Selected & lListView.Focused)
                {
                    // Selected text wraps to show the whole name; unselected text is centred and
                    // cut with an ellipsis.
                    TextRenderer.DrawText(e.Graphics, e.Item.Text, e.Item.Font, lTextBounds, SystemColors.HighlightText, Color.Transparent, TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak | TextFormatFlags.NoPadding);
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, e.Item.Text, e.Item.Font, lTextBounds, e.Item.ForeColor, Color.Transparent, TextFormatFlags.HorizontalCenter | TextFormatFlags.WordEllipsis | TextFormatFlags.NoPadding);
                }
                if (e.Item.Selected & lListView.Focused)
                {
                    e.DrawFocusRectangle();
                }
            }
            else if (lListView.View == System.Windows.Forms.View.LargeIcon)
            {
                FileLink lFileLink = e.Item.Tag as FileLink;
                // The icon is requested before the null check, so GetLargeIcon receives a null
                // link when the Tag is not a FileLink.
                Icon lIcon = GetLargeIcon(lFileLink, e.Item.Selected);
                Rectangle lTextBounds = e.Item.GetBounds(ItemBoundsPortion.Label);
                if (e.Item.Selected & lListView.Focused)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, lTextBounds);
                }
                else if (e.Item.Selected)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Control, lTextBounds);
                }

                if (lFileLink != null)
                    e.Graphics.DrawIcon(lIcon, new Rectangle(e.Bounds.X + (e.Bounds.Width - lIcon.Width) / 2, e.Bounds.Y + 2, 32, 32));

                string lText = e.Item.Text;

                if (e.Item.Selected & lListView.Focused)
                {
                    TextRenderer.DrawText(e.Graphics, lText, lListView.Font, lTextBounds, SystemColors.HighlightText, Color.Transparent, TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak | TextFormatFlags.NoPadding);
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, e.Item.Text, lListView.Font, lTextBounds, e.Item.ForeColor, Color.Transparent, TextFormatFlags.HorizontalCenter | TextFormatFlags.WordEllipsis | TextFormatFlags.NoPadding);
                }
                if (e.Item.Selected & lListView.Focused)
                {
                    ControlPaint.DrawFocusRectangle(e.Graphics, lTextBounds);
                }
            }
            else
            {
                // The other views, such as small icons, are drawn by the list itself.
                e.DrawDefault = true;
            }
        }

        protected void ListMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A left double-click runs the item and hides the tool; any other button runs it and
            // keeps the tool in front.
            if (e.Button == MouseButtons.Left)
            {
                Execute();
                return;
            }

            ExecuteKeepOpen();
        }

        protected virtual void ListSelectedIndexChanged(object sender, EventArgs e)
        {
            OnTitleChanged();
        }


        protected virtual void LoadFileLinkList()
        {
            ListView lListView = GetFileLinkListView();

            if (lListView == null)
                return;

            // The links are fetched before BeginUpdate, so the list stays drawn while the filter
            // runs.
            FileLink[] lList = GetSelectedFileLinkFromCategory();

            //Before deleting the list, we start an update on the list
            lListView.BeginUpdate();

            try
            {
                FileLink lFileLink = null;

                //We save the selected file to select it again after reloading
                if (lListView.SelectedItems.Count > 0)
                {
                    // The selection is remembered by its FileLink, not its index, because the item
                    // order can change on reload.
                    lFileLink = lListView.SelectedItems[0].Tag as FileLink;
                }

                // Clearing removes the selection, so the link saved above is the only way to
                // restore it.
                lListView.Items.Clear();

                foreach (FileLink lItem in lList)
                {
                    CreateListViewItem(lItem, lListView);
                }

                if (lFileLink != null)
                {
                    // If the previously selected link is no longer listed, for example after
                    // filtering, the first item is selected below instead.
                    var lListViewItem = GuiHelper.FindListViewItemFromTag(lListView, lFileLink);

                    if (lListViewItem != null)
                    {
                        lListViewItem.Selected = true;
                    }
                }

                if (lListView.SelectedItems.Count == 0 && lListView.Items.Count > 0)
                {
                    lListView.Items[0].Selected = true;
                }
            }
            finally
            {
                //Finally at the end of the list, we end the update that will auto refresh the list itself
                lListView.EndUpdate();
            }
        }


        /// <summary>
        /// Rename a folder
        /// This is a generic method for rename a category
        /// </summary>
        protected virtual void RenameCategory()
        {
            //This method handle the rename in the FileLink in data but not in the trees
            //nor in other treeview
            using (FrmCategoryName lFrmCategory = new FrmCategoryName())
            {
                lFrmCategory.CategoryName = GetSelectedCategoryName();
                lFrmCategory.ParentCategory = GetSelectedCategoryParentFullName();
                lFrmCategory.ValidateCategory += new EventHandler<FrmCategoryName.ValidateCategoryEventArgs>(ValidateCategory);

                if (lFrmCategory.ShowDialog() == DialogResult.OK)
                {
                    // The full name is read before any link changes, while the tree still shows
                    // the old name.
                    string lOldName = GetSelectedCategoryFullName();
                    FileLink[] lFileLinkList = GetFileLinkFromCategory(lOldName, true, true, false);

                    string lNewName = CategoryHelper.Combine(GetSelectedCategoryParentFullName(), lFrmCategory.CategoryName);

                    foreach (FileLink lFileLink in lFileLinkList)
                    {
                        // Only the leading old path changes; for example old "A" with new "B"
                        // turns "A\AA" into "B\AA".
                        lFileLink.Category = lNewName + lFileLink.Category.Substring(lOldName.Length);
                    }

                    // Reloading rebuilds the tree so the node with the new name exists before it
                    // is selected.
                    LoadDataInControls();

                    SetSelectedCategory(lNewName);
                }
            }
        }


        /// <summary>
        /// Set the selected category
        /// </summary>
        /// <param name="aCategoryFullName"></param>
        protected CategoryTreeNode SetSelectedCategory(string aCategoryFullName)
        {
            var lTreeView = this.GetCategoryTreeView();

            // A full name that is not found sets the selection to null; the search starts under
            // the root, so an empty name also selects nothing.
            lTreeView.SelectedNode = this.FindCategoryTreeNode(aCategoryFullName, lTreeView.Nodes[0].Nodes);
            
            return lTreeView.SelectedNode as CategoryTreeNode;
        }

        protected virtual void ValidateCategory(object sender, FrmCategoryName.ValidateCategoryEventArgs e)
        {
            // The full name typed in the dialog is rejected when a category node with that name
            // already exists, so no duplicate folder is created.
            CategoryTreeNode lExistingCategory = GetCategoryWithFullName(e.CategoryFullName);


            if (lExistingCategory != null)
            {
                GuiHelper.ShowValidationMessage(string.Format("Category '{0}' already exists!", e.CategoryFullName));
                // Cancel keeps the dialog open so the user can pick another name.
                e.Cancel = true;
            }
        }


        #endregion


        #region Properties

        protected virtual bool CanAddCategory
        {
            get { return false; }
        }

        protected virtual bool CanDeleteCategory
        {
            get { return false; }
        }

        protected virtual bool CanMoveCategory
        {
            get { return false; }
        }

        /// <summary>
        /// The folder manager holding the file links of the page
        /// </summary>
        protected virtual FolderManager FolderManager
        {
            // The base page has no folder manager; LoadDataInControls and PreloadData need a
            // subclass to return one.
            get { return null; }
        }

        /// <summary>
        /// Must override and return THE VALID CATEGORY!!!
        /// </summary>
        /// <remarks></remarks>
        public virtual string Category
        {
            get
            {
                return fCategory;
            }
            set
            {
                fCategory = value;
            }
        }

        /// <summary>
        /// Return the foucs controle on showing this page
        /// </summary>
        /// <value>Control Category</value>
        public override Control CategoryControl
        {
            get
            {
                return GetCategoryTreeView();
            }
        }

        /// <summary>
        /// Return the file link current focus
        /// </summary>
        /// <value>The current FileLink</value>
        public virtual FileLink Current
        {
            get
            {
                // A data grid, when a subclass provides one, takes priority over the list view for
                // the current item.
                if (GetFileLinkDataGrid() == null)
                {
                    if (GetFileLinkListView() == null)
                    {
                        return null;
                    }

                    if (GetFileLinkListView().SelectedItems.Count == 0)
                    {
                        return null;
                    }

                    return GetFileLinkListView().SelectedItems[0].Tag as FileLink;
                }

                if (GetFileLinkDataGrid().CurrentRow == null)
                {
                    return null;
                }

                // Null when the current row is not bound to a FileLink.
                return GetFileLinkDataGrid().CurrentRow.DataBoundItem as FileLink;
            }
        }

        /// <summary>
        /// Vue actuelle
        /// </summary>
        /// <value>La vue courante</value>
        public override View CurrentView
        {
            get
            {
                ListView lListView = GetFileLinkListView();

                if (lListView == null)
                {
                    return View.SmallIcon;
                }

                return lListView.View;
            }
            set
            {
                ListView lListView = GetFileLinkListView();
                if (lListView != null)
                {
                    lListView.View = value;
                }
            }
        }

        /// <summary>
        /// Include sub category to find files
        /// </summary>
        /// <value>True if sub categories are included</value>
        public bool IncludeSubCategories
        {
            get { return fIncludeSubCategories; }
            set
            {
                // The list is only reloaded when the value really changes.
                if (fIncludeSubCategories != value)
                {
                    fIncludeSubCategories = value;
                    CurrentCategoryChanged();
                }
            }
        }

        /// <summary>
        /// Method to implement, show the focus on list
        /// </summary>
        /// <value>The Navigation Control</value>
        public override Control NavigationControl
        {
            get
            {
                return this.GetFileLinkListView();
            }
        }

        /// <summary>
        /// The current filter value to apply to every search.
        /// </summary>
        public virtual string SearchValue
        {
            get 
            {
                return fSearchValue; 
            }
            set
            {
                if (fSearchValue != value)
                {
                    fSearchValue = value;

                    // Setting the search to null stores it but does not reload the list; the
                    // filter treats null as no filter on the next load.
                    if (fSearchValue == default(string))
                        return;

                    CurrentCategoryChanged();
                }
            }
        }

        /// <summary>
        /// Title of the page
        /// </summary>
        /// <value>Title of the page</value>
        public override string Title
        {
            get
            {
                if (GetFileLinkListView() == null)
                {
                    return "";
                }

                // The count is of items in the list, so it reflects the search filter and the
                // sub-category setting.
                return string.Format("{0} files", GetFileLinkListView().Items.Count);
            }
        }

        #endregion



        /// <summary>
        /// Charge une table de categories dans l'arbre de parcours
        /// </summary>
        public void LoadCategoriesInTreeView()
        {
            TreeView lTreeView = GetCategoryTreeView();

            if (lTreeView == null)
            {
                return;
            }

            //Before clearing the data, we start an udpate to optimize the refresh
            lTreeView.BeginUpdate();

            try
            {
                // Reset before the rebuild so only nodes added in this pass trigger the sort.
                fResortTreeView = false;

                // Every node is marked unused first; FindOrCreateParentCategory marks back the
                // ones that still have links, and the rest are removed below.
                this.MarkNodeAsUnused(lTreeView.Nodes);

                string[] lCategories = GetAllCategories();

                // The root is kept even when no link has a category, as after the last folder is
                // deleted, since the tree's methods read Nodes[0].
                FindOrCreateParentCategory(null, lTreeView);

                foreach (string lCategory in lCategories)
                {
                    FindOrCreateParentCategory(lCategory, lTreeView);
                }


                if (lTreeView.Nodes.Count > 0)
                {
                    // The root is expanded before the unused nodes are removed; the root itself is
                    // always kept.
                    lTreeView.Nodes[0].Expand();

                    //Treat stuff unused
                    this.RemoveUnusedNode(lTreeView.Nodes);

                    if (fResortTreeView)
                    {
                        // The selected node is kept and reselected because sorting can change
                        // which node the tree view selects.
                        var lTreeNode = lTreeView.SelectedNode;
                        lTreeView.Sort();
                        lTreeView.SelectedNode = lTreeNode;
                    }
                }
                else
                {
                    // With no links at all, an empty root is still created so methods that read
                    // Nodes[0] find a node.
                    this.CreateRoot(lTreeView);
                }
            }
            finally
            {
                lTreeView.EndUpdate();
            }

            // Called after EndUpdate so the file list is loaded against the finished tree.
            CurrentCategoryChanged();
        }

        /// <summary>
        /// Load data, this method need to be override
        /// also take care of making your call on LoadCategoriesInTreeView and LoadFileLIstInListView
        /// </summary>
        public override void LoadDataInControls()
        {
            // The base call clears the refresh flag before the data is loaded.
            base.LoadDataInControls();

            // The data is loaded before the tree and the list are rebuilt from it.
            FolderManager.LoadData();

            LoadCategoriesInTreeView();
            LoadFileLinkList();
        }


        public override void PreloadData()
        {
            //Ici il faut passer par le manager de data, et non par FolderManager,
            //pour être capable de charger les données dans une thread séparée
            Core.LoadDataManager.RefreshLoadRequest(FolderManager.LoadRequest, false);
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FreBaseCategory
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "FreBaseCategory";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// More simple Node, better encapsulation and smaller memory footage for a 
        /// very huge number of node in the Category tree
        /// </summary>
        [Serializable]
        public class CategoryTreeNode : TreeNode
        {
            #region Constructors

            /// <summary>
            /// Constructor 
            /// </summary>
            /// <param name="aText"></param>
            /// <param name="aCategoryName"></param>
            public CategoryTreeNode(string aText, string aCategoryName)
                : base(aText)
            {
                // The displayed text and the category name can differ; only the category name is
                // used to build paths.
                categoryName = aCategoryName;
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="aCategoryName"></param>
            public CategoryTreeNode(string aCategoryName)
                : base(aCategoryName)
            {
                categoryName = aCategoryName;
            }

            #endregion

            #region Methods

            /// <summary>
            /// ⚠This is for the legacy usage and should be use in conjuction with parenttreenode
            /// 
            /// Return the full category path of the category
            /// </summary>
            /// <param name="aParentCategory">The parent category</param>
            /// <param name="aCategoryNode">The category name</param>
            public static string GetFullCategoryName(CategoryTreeNode aParentCategory, string aCategoryNode)
            {
                // The name is always joined with a backslash; for a null or root parent this gives
                // "\Name", whose empty first segment FindOrCreateParentCategory maps back to the
                // root.
                return GetFullCategoryName(aParentCategory) + @"\" + aCategoryNode;
            }

            /// <summary>
            /// Return the full category begining by the root category
            /// </summary>
            /// <returns></returns>
            public static string GetFullCategoryName(CategoryTreeNode aSelectedCategory)
            {
                //Before we reach the first node, we need to stop at root level
                var lSelectedCategory = aSelectedCategory;

                if (aSelectedCategory == null)
                    return string.Empty;

                // The root is excluded from the path, so its own full name is empty; this requires
                // the node to be attached to a tree view.
                var lRoot = aSelectedCategory.TreeView.Nodes[0];
                string lResult = "";

                // The loop walks up to the root and puts each name in front; for example Root >
                // Work > Tools gives "Work\Tools".
                while (lSelectedCategory != lRoot && lSelectedCategory != null)
                {
                    if (lResult != string.Empty)
                        lResult = @"\" + lResult;

                    lResult = lSelectedCategory.CategoryName + lResult;

                    lSelectedCategory = lSelectedCategory.Parent as CategoryTreeNode;
                }

                return lResult;
            }

            #endregion

            #region Fields

            private string categoryName;

            /// <summary>
            /// New nodes start as used, so nodes added during a reload are kept by
            /// RemoveUnusedNode.
            /// </summary>
            private bool isUsed = true;

            #endregion

            #region Properties
            
            public string CategoryName
            {
                get { return categoryName; }
                set { categoryName = value; }
            }

            public string FullCategoryName
            {
                get { return CategoryTreeNode.GetFullCategoryName(this); }
            }

            public bool IsUsed
            {
                get { return isUsed; }
                set { isUsed = value; }
            }

            #endregion
        }
    }
}
