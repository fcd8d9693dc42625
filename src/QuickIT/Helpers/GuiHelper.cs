/*
 * Static WinForms helpers that give grids a common look, wrap the open and save file dialogs, show
 * warning boxes and find list items by tag. None keeps state between calls, and both file dialogs
 * take their title from FrmBase.DefaultFormTitle and return the chosen path, or null when the user
 * cancels.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Daldevel.QuickIT.Business;
using Daldevel.Private.Forms;
using System.ComponentModel;


namespace Daldevel.QuickIT.Helpers
{
	/// <summary>
	/// Contains help methods/objects to deal with WinForms
	/// </summary>
	public static class GuiHelper
	{
	    /// <summary>
	    /// Styles a grid for browsing single cells: one-line left-aligned Tahoma 8.25 pt cells with
	    /// 2-pixel side padding, hidden row headers and 17-pixel rows. Only appearance and
	    /// selection mode are set; editing and row-adding settings stay as the grid had them.
	    /// </summary>
	    public static void InializeExplorerDataGridView(DataGridView aDataGridView)
	    {
            aDataGridView.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            aDataGridView.DefaultCellStyle.BackColor = SystemColors.Window;
            aDataGridView.DefaultCellStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            aDataGridView.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            aDataGridView.DefaultCellStyle.Padding = new Padding(2, 0, 2, 0);
            aDataGridView.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            aDataGridView.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            aDataGridView.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            aDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            aDataGridView.RowHeadersDefaultCellStyle.BackColor = SystemColors.Control;
            aDataGridView.RowHeadersDefaultCellStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            aDataGridView.RowHeadersDefaultCellStyle.ForeColor = SystemColors.WindowText;
            aDataGridView.RowHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            aDataGridView.RowHeadersDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            aDataGridView.RowHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            aDataGridView.RowHeadersVisible = false;
            aDataGridView.RowTemplate.Height = 17;
            aDataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
	    }

        /// <summary>
        /// Sets a grid up as a read-only list where exactly one whole row is selected at a time,
        /// and users cannot add, delete or resize rows.
        /// </summary>
        public static void InitializeDataGridView(DataGridView aDataGridView)
        {
            // Columns are not generated from the data source, so the caller must add its own
            // columns before binding or none show.
            aDataGridView.AutoGenerateColumns = false;
            aDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            aDataGridView.AllowUserToAddRows = false;
            aDataGridView.AllowUserToDeleteRows = false;
            aDataGridView.AllowUserToResizeRows = false;
            aDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            aDataGridView.RowHeadersVisible = false;
            aDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            aDataGridView.BackgroundColor = SystemColors.Window;
            aDataGridView.ShowCellErrors = false;
            aDataGridView.ShowRowErrors = false;
            aDataGridView.ShowCellToolTips = true;
            // With StandardTab, Tab moves focus to the next control instead of the next cell.
            aDataGridView.StandardTab = true;
            aDataGridView.ReadOnly = true;
            aDataGridView.MultiSelect = false;
            aDataGridView.RowTemplate.Height = 18;
            aDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            aDataGridView.GridColor = SystemColors.Control;
            aDataGridView.BorderStyle = BorderStyle.Fixed3D;
            aDataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        }

		public static string OpenFile(string aFilter)
		{
			return OpenFile(aFilter, null);
		}

		/// <summary>
		/// A null or empty default name leaves the dialog's file name box untouched.
		/// </summary>
		public static string OpenFile(string aFilter, string aDefaultFileName)
		{
			using (OpenFileDialog lDialog = new OpenFileDialog())
			{
				if (!String.IsNullOrEmpty(aDefaultFileName))
				{
					lDialog.FileName = aDefaultFileName;
				}
				lDialog.Filter = aFilter;
				lDialog.FilterIndex = 0;
				lDialog.Title = FrmBase.DefaultFormTitle;

				// Any result but OK, such as Cancel, leaves the using block, which disposes the
				// dialog, and yields null.
				if (lDialog.ShowDialog() == DialogResult.OK)
				{
					return lDialog.FileName;
				}
			}
			return null;
		}

        public static string SaveFile(string aFilter, string aDefaultFileName)
        {
            using (SaveFileDialog lDialog = new SaveFileDialog())
            {
                if (!String.IsNullOrEmpty(aDefaultFileName))
                {
                    lDialog.FileName = aDefaultFileName;
                }

                // CheckPathExists makes the dialog reject a name in a folder that does not exist;
                // AddExtension lets it add an extension to a name typed without one.
                lDialog.CheckPathExists = true;
                lDialog.AddExtension = true;
                lDialog.Filter = aFilter;
                lDialog.FilterIndex = 0;
                lDialog.Title = FrmBase.DefaultFormTitle;

                if (lDialog.ShowDialog() == DialogResult.OK)
                {
                    return lDialog.FileName;
                }
            }
            return null;
        }

		/// <summary>
		/// Blocks until the user presses OK; the caption is fixed and the icon marks a warning.
		/// </summary>
		public static void ShowValidationMessage(string aMessage)
		{
			MessageBox.Show(aMessage, "QuickIT .NET", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

        /// <summary>
        /// Returns the first item whose Tag is the very same object as aSelection, or null when
        /// none is. Tag is typed object, so == compares references: a separate but equal object,
        /// such as a second boxed copy of the same number, does not match.
        /// </summary>
        public static ListViewItem FindListViewItemFromTag(ListView aListView, object aSelection)
        {
            foreach (ListViewItem lItem in aListView.Items)
            {
                if (lItem.Tag == aSelection)
                {
                    return lItem;
                }
            }

            return null;
        }
	}
}
