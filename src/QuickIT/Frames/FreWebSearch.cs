/*
 * Provides a search panel with three modes: Google, Wikipedia and translation. Menu clicks set
 * Mode and the chosen languages. SetControlStates then brings the button image, the button text,
 * the menu check marks and the visible text boxes into line with that state. The search button
 * either fills txtTranslation with SearchHelper.Translate output, or starts iexplore.exe with the
 * argument from SearchHelper.Search and closes Form. Form must therefore be set before a Google or
 * Wikipedia search.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;

using Daldevel.Private;
using Daldevel.Private.Controls;
using Daldevel.Private.Frames;
using SearchMode = Daldevel.Private.SearchHelper.SearchMode;

namespace Daldevel.QuickIT.Frames
{
	public partial class FreWebSearch : FreBase
	{
		private string fTranslationSourceLanguage = "en";
		private string fTranslationDestinationLanguage = "fr";
		private string fWikipediaLanguage = "En";
		private Form fForm;

		private SearchMode fMode;

		/// <summary>
		/// Renderers are assigned after InitializeComponent because the strips only exist from that
		/// point. SetControlStates runs last so the initial mode is shown.
		/// </summary>
		protected override void DoInitializeComponent()
		{
			base.DoInitializeComponent();
			InitializeComponent();

			contextMenuStrip.Renderer = new NoBorderRenderer();
			toolStrip.Renderer = new TransparentToolStripRenderer();

			SetControlStates();
		}

		public Form Form
		{
			get { return fForm; }
			set { fForm = value; }
		}

		public SearchMode Mode
		{
			get { return fMode; }
			set
			{
				// Assigning the current mode again does nothing, so ModeChanged fires only on a
				// real change.
				if (fMode != value)
				{
					fMode = value;
					SetControlStates();
					OnModeChanged();
				}
			}
		}

		/// <summary>
		/// Returns the Text of the first checked translation item, or "" when no item is checked.
		/// </summary>
		public string TranslateModeText
		{
			get
			{
				foreach (ToolStripMenuItem mnuTranslateItem in this.mnuTranslate.DropDownItems)
				{
					if (mnuTranslateItem.Checked)
						return mnuTranslateItem.Text;
				}
				return "";
			}
		}

		private void butSearch_ButtonClick(object sender, EventArgs e)
		{
			try
			{
				if (txtSearch.Text == "")
					return;

				if (Mode == SearchMode.Translate)
				{
					// Joins the two codes with no separator, e.g. "en" and "fr" give "enfr",
					// unlike the "en-fr" tag form.
					string lang = fTranslationSourceLanguage + fTranslationDestinationLanguage;

					txtTranslation.Text = SearchHelper.Translate(txtSearch.Text, lang);
					return;
				}

				string argument = SearchHelper.Search(txtSearch.Text, Mode, fWikipediaLanguage);
				Process browser = new Process();
				browser.StartInfo = new ProcessStartInfo()
				{
					Arguments = argument,
					FileName = "iexplore.exe"
				};

				browser.Start();
				browser.Dispose();

				// Runs only after a browser search; translation returns earlier and keeps the
				// panel open.
				Form.Close();
			}
			catch(WebException)
			{
				// Only WebException is caught here; any other exception reaches the caller.
				MessageBox.Show("Unable to connect to the internet, please verify your connection!", "QuickIT .NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			SetControlStates();
		}

		private void mnuGoogle_Click(object sender, EventArgs e)
		{
			Mode = SearchMode.Google;
		}

		/// <summary>
		/// The tag must have the form "xx-yy". For "en-pt", Substring(0,2) gives "en" and
		/// Substring(3,2) gives "pt". If both the mode and the pair change, ModeChanged is raised
		/// twice in one click.
		/// </summary>
		private void mnuTranslate_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem mnuItem = sender as ToolStripMenuItem;
			if (mnuItem.Tag == null) return;

			Mode = SearchMode.Translate;

			string sourceLanguage = mnuItem.Tag.ToString().Substring(0, 2);
			string destinationLanguage = mnuItem.Tag.ToString().Substring(3, 2);

			if (!(fTranslationSourceLanguage == sourceLanguage && fTranslationDestinationLanguage == destinationLanguage))
			{
				fTranslationSourceLanguage = sourceLanguage;
				fTranslationDestinationLanguage = destinationLanguage;

				SetControlStates();
				OnModeChanged();
			}
		}

		private void mnuWikipedia_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem mnuItem = sender as ToolStripMenuItem;
			if (mnuItem.Tag == null) return;

			Mode = SearchMode.WikiPedia;

			string language = (string)mnuItem.Tag;

			// A Wikipedia language change alone refreshes the controls but raises no ModeChanged.
			if (fWikipediaLanguage != language)
			{
				fWikipediaLanguage = language;
				SetControlStates();
			}
		}

		private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The Enter key runs the search, and Handled stops the multiline box from inserting a
			// newline.
			if (e.KeyChar == '\r')
			{
				butSearch_ButtonClick(sender, EventArgs.Empty);

				e.Handled = true;
			}
		}

		#region Events
		public event EventHandler<EventArgs> ModeChanged;

		protected void OnModeChanged()
		{
			if (ModeChanged != null)
			{
				ModeChanged(this, EventArgs.Empty);
			}
		}

		#endregion
		#region SetControlStates
		public override void SetControlStates()
		{
			if (Mode == SearchMode.Google)
			{
				butSearch.Image = Properties.Resources.Google;
				mnuGoogle.Checked = true;
				mnuWikipedia.Checked = false;
				mnuTranslate.Checked = false;
				butSearch.Text = "Search";
			}
			else if (Mode == SearchMode.WikiPedia)
			{
				butSearch.Image = Properties.Resources.Wikipedia;
				mnuGoogle.Checked = false;
				mnuWikipedia.Checked = true;
				mnuTranslate.Checked = false;
				butSearch.Text = "Search (" + fWikipediaLanguage + ")";
			}
			else if (Mode == SearchMode.Translate)
			{
				butSearch.Image = Properties.Resources.Translate;
				mnuGoogle.Checked = false;
				mnuWikipedia.Checked = false;
				mnuTranslate.Checked = true;
				butSearch.Text = "Translate";
			}

			foreach (ToolStripItem mnuItem in mnuWikipedia.DropDownItems)
			{
				if (mnuItem is ToolStripMenuItem)
					((ToolStripMenuItem)mnuItem).Checked = (mnuItem.Tag != null) && (mnuItem.Tag.ToString() == fWikipediaLanguage);
			}

			// Rebuilt in the "xx-yy" tag form so it can match the translate items' tags.
			string language = fTranslationSourceLanguage + "-" + fTranslationDestinationLanguage;

			foreach (ToolStripItem mnuItem in mnuTranslate.DropDownItems)
			{
				if (mnuItem is ToolStripMenuItem)
					((ToolStripMenuItem)mnuItem).Checked = (mnuItem.Tag != null) && (mnuItem.Tag.ToString() == language);
			}

			// The input box is multiline and the result box visible only in Translate mode.
			txtSearch.Multiline = (Mode == SearchMode.Translate);
			txtTranslation.Visible = (Mode == SearchMode.Translate);
			txtTranslation.BackColor = System.Drawing.SystemColors.Window;
		}

		#endregion
	}
}
