namespace Daldevel.QuickIT.Frames {
    partial class FreWebSearch {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FreWebSearch));
            this.spanishToEnglishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToSpanishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.italianToEnglishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToItalianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFrenchToEnglishTranslate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnglishToFrenchTranslate = new System.Windows.Forms.ToolStripMenuItem();
            this.germanToEnglishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToGermanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToPortugeseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.butSearch = new System.Windows.Forms.ToolStripSplitButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuWikipedia = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnglishWikipedia = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDeutschWikipedia = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEspanolWikipedia = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFrenchWikipedia = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItalianoWikipedia = new System.Windows.Forms.ToolStripMenuItem();
            this.japaneseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nederlandsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.polskiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portuguêsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.svenskaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGoogle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTranslate = new System.Windows.Forms.ToolStripMenuItem();
            this.portugeseToEnglishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.txtTranslation = new System.Windows.Forms.TextBox();
            this.toolStrip.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // spanishToEnglishToolStripMenuItem
            // 
            this.spanishToEnglishToolStripMenuItem.Name = "spanishToEnglishToolStripMenuItem";
            this.spanishToEnglishToolStripMenuItem.Size = new System.Drawing.Size( 185, 22 );
            this.spanishToEnglishToolStripMenuItem.Tag = "sp-en";
            this.spanishToEnglishToolStripMenuItem.Text = "Spanish To English";
            this.spanishToEnglishToolStripMenuItem.Click += new System.EventHandler( this.mnuTranslate_Click );
            // 
            // englishToSpanishToolStripMenuItem
            // 
            this.englishToSpanishToolStripMenuItem.Name = "englishToSpanishToolStripMenuItem";
            this.englishToSpanishToolStripMenuItem.Size = new System.Drawing.Size( 185, 22 );
            this.englishToSpanishToolStripMenuItem.Tag = "en-sp";
            this.englishToSpanishToolStripMenuItem.Text = "English To Spanish";
            this.englishToSpanishToolStripMenuItem.Click += new System.EventHandler( this.mnuTranslate_Click );
            // 
            // italianToEnglishToolStripMenuItem
            // 
            this.italianToEnglishToolStripMenuItem.Name = "italianToEnglishToolStripMenuItem";
            this.italianToEnglishToolStripMenuItem.Size = new System.Drawing.Size( 185, 22 );
            this.italianToEnglishToolStripMenuItem.Tag = "it-en";
            this.italianToEnglishToolStripMenuItem.Text = "Italian To English";
            this.italianToEnglishToolStripMenuItem.Click += new System.EventHandler( this.mnuTranslate_Click );
            // 
            // englishToItalianToolStripMenuItem
            // 
            this.englishToItalianToolStripMenuItem.Name = "englishToItalianToolStripMenuItem";
            this.englishToItalianToolStripMenuItem.Size = new System.Drawing.Size( 185, 22 );
            this.englishToItalianToolStripMenuItem.Tag = "en-it";
            this.englishToItalianToolStripMenuItem.Text = "English To Italian";
            this.englishToItalianToolStripMenuItem.Click += new System.EventHandler( this.mnuTranslate_Click );
            // 
            // mnuFrenchToEnglishTranslate
            // 
            this.mnuFrenchToEnglishTranslate.Name = "mnuFrenchToEnglishTranslate";
            this.mnuFrenchToEnglishTranslate.Size = new System.Drawing.Size( 185, 22 );
            this.mnuFrenchToEnglishTranslate.Tag = "fr-en";
            this.mnuFrenchToEnglishTranslate.Text = "French to english";
            this.mnuFrenchToEnglishTranslate.Click += new System.EventHandler( this.mnuTranslate_Click );
            // 
            // mnuEnglishToFrenchTranslate
            // 
            this.mnuEnglishToFrenchTranslate.Name = "mnuEnglishToFrenchTranslate";
            this.mnuEnglishToFrenchTranslate.Size = new System.Drawing.Size( 185, 22 );
            this.mnuEnglishToFrenchTranslate.Tag = "en-fr";
            this.mnuEnglishToFrenchTranslate.Text = "English to french";
            this.mnuEnglishToFrenchTranslate.Click += new System.EventHandler( this.mnuTranslate_Click );
            // 
            // germanToEnglishToolStripMenuItem
            // 
            this.germanToEnglishToolStripMenuItem.Name = "germanToEnglishToolStripMenuItem";
            this.germanToEnglishToolStripMenuItem.Size = new System.Drawing.Size( 185, 22 );
            this.germanToEnglishToolStripMenuItem.Tag = "gm-en";
            this.germanToEnglishToolStripMenuItem.Text = "German To English";
            this.germanToEnglishToolStripMenuItem.Click += new System.EventHandler( this.mnuTranslate_Click );
            // 
            // englishToGermanToolStripMenuItem
            // 
            this.englishToGermanToolStripMenuItem.Name = "englishToGermanToolStripMenuItem";
            this.englishToGermanToolStripMenuItem.Size = new System.Drawing.Size( 185, 22 );
            this.englishToGermanToolStripMenuItem.Tag = "en-gm";
            this.englishToGermanToolStripMenuItem.Text = "English To German";
            this.englishToGermanToolStripMenuItem.Click += new System.EventHandler( this.mnuTranslate_Click );
            // 
            // englishToPortugeseToolStripMenuItem
            // 
            this.englishToPortugeseToolStripMenuItem.Name = "englishToPortugeseToolStripMenuItem";
            this.englishToPortugeseToolStripMenuItem.Size = new System.Drawing.Size( 185, 22 );
            this.englishToPortugeseToolStripMenuItem.Tag = "en-pt";
            this.englishToPortugeseToolStripMenuItem.Text = "English To Portugese";
            this.englishToPortugeseToolStripMenuItem.Click += new System.EventHandler( this.mnuTranslate_Click );
            // 
            // txtSearch
            // 
            this.txtSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSearch.Location = new System.Drawing.Point( 0, 0 );
            this.txtSearch.Multiline = true;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size( 343, 73 );
            this.txtSearch.TabIndex = 8;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.txtSearch_KeyPress );
            // 
            // toolStrip
            // 
            this.toolStrip.AllowMerge = false;
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.butSearch} );
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip.Location = new System.Drawing.Point( 343, 0 );
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size( 104, 73 );
            this.toolStrip.TabIndex = 7;
            this.toolStrip.Text = "toolStrip1";
            // 
            // butSearch
            // 
            this.butSearch.AutoSize = false;
            this.butSearch.DropDown = this.contextMenuStrip;
            this.butSearch.Image = ( (System.Drawing.Image) ( resources.GetObject( "butSearch.Image" ) ) );
            this.butSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butSearch.Name = "butSearch";
            this.butSearch.Size = new System.Drawing.Size( 100, 20 );
            this.butSearch.Text = "Search";
            this.butSearch.ButtonClick += new System.EventHandler( this.butSearch_ButtonClick );
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.mnuWikipedia,
            this.mnuGoogle,
            this.toolStripSeparator1,
            this.mnuTranslate} );
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.OwnerItem = this.butSearch;
            this.contextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip.Size = new System.Drawing.Size( 131, 76 );
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler( this.contextMenuStrip_Opening );
            // 
            // mnuWikipedia
            // 
            this.mnuWikipedia.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.mnuEnglishWikipedia,
            this.toolStripSeparator2,
            this.mnuDeutschWikipedia,
            this.mnuEspanolWikipedia,
            this.mnuFrenchWikipedia,
            this.mnuItalianoWikipedia,
            this.japaneseToolStripMenuItem,
            this.nederlandsToolStripMenuItem,
            this.polskiToolStripMenuItem,
            this.portuguêsToolStripMenuItem,
            this.svenskaToolStripMenuItem} );
            this.mnuWikipedia.Name = "mnuWikipedia";
            this.mnuWikipedia.Size = new System.Drawing.Size( 130, 22 );
            this.mnuWikipedia.Text = "Wikipedia";
            // 
            // mnuEnglishWikipedia
            // 
            this.mnuEnglishWikipedia.Name = "mnuEnglishWikipedia";
            this.mnuEnglishWikipedia.Size = new System.Drawing.Size( 139, 22 );
            this.mnuEnglishWikipedia.Tag = "en";
            this.mnuEnglishWikipedia.Text = "English";
            this.mnuEnglishWikipedia.Click += new System.EventHandler( this.mnuWikipedia_Click );
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size( 136, 6 );
            this.toolStripSeparator2.Click += new System.EventHandler( this.mnuWikipedia_Click );
            // 
            // mnuDeutschWikipedia
            // 
            this.mnuDeutschWikipedia.Name = "mnuDeutschWikipedia";
            this.mnuDeutschWikipedia.Size = new System.Drawing.Size( 139, 22 );
            this.mnuDeutschWikipedia.Tag = "de";
            this.mnuDeutschWikipedia.Text = "Deutsch";
            this.mnuDeutschWikipedia.Click += new System.EventHandler( this.mnuWikipedia_Click );
            // 
            // mnuEspanolWikipedia
            // 
            this.mnuEspanolWikipedia.Name = "mnuEspanolWikipedia";
            this.mnuEspanolWikipedia.Size = new System.Drawing.Size( 139, 22 );
            this.mnuEspanolWikipedia.Tag = "es";
            this.mnuEspanolWikipedia.Text = "Español";
            this.mnuEspanolWikipedia.Click += new System.EventHandler( this.mnuWikipedia_Click );
            // 
            // mnuFrenchWikipedia
            // 
            this.mnuFrenchWikipedia.Name = "mnuFrenchWikipedia";
            this.mnuFrenchWikipedia.Size = new System.Drawing.Size( 139, 22 );
            this.mnuFrenchWikipedia.Tag = "fr";
            this.mnuFrenchWikipedia.Text = "French";
            this.mnuFrenchWikipedia.Click += new System.EventHandler( this.mnuWikipedia_Click );
            // 
            // mnuItalianoWikipedia
            // 
            this.mnuItalianoWikipedia.Name = "mnuItalianoWikipedia";
            this.mnuItalianoWikipedia.Size = new System.Drawing.Size( 139, 22 );
            this.mnuItalianoWikipedia.Tag = "it";
            this.mnuItalianoWikipedia.Text = "Italiano";
            this.mnuItalianoWikipedia.Click += new System.EventHandler( this.mnuWikipedia_Click );
            // 
            // japaneseToolStripMenuItem
            // 
            this.japaneseToolStripMenuItem.Name = "japaneseToolStripMenuItem";
            this.japaneseToolStripMenuItem.Size = new System.Drawing.Size( 139, 22 );
            this.japaneseToolStripMenuItem.Tag = "ja";
            this.japaneseToolStripMenuItem.Text = "Japanese";
            this.japaneseToolStripMenuItem.Click += new System.EventHandler( this.mnuWikipedia_Click );
            // 
            // nederlandsToolStripMenuItem
            // 
            this.nederlandsToolStripMenuItem.Name = "nederlandsToolStripMenuItem";
            this.nederlandsToolStripMenuItem.Size = new System.Drawing.Size( 139, 22 );
            this.nederlandsToolStripMenuItem.Tag = "nl";
            this.nederlandsToolStripMenuItem.Text = "Nederlands";
            this.nederlandsToolStripMenuItem.Click += new System.EventHandler( this.mnuWikipedia_Click );
            // 
            // polskiToolStripMenuItem
            // 
            this.polskiToolStripMenuItem.Name = "polskiToolStripMenuItem";
            this.polskiToolStripMenuItem.Size = new System.Drawing.Size( 139, 22 );
            this.polskiToolStripMenuItem.Tag = "pl";
            this.polskiToolStripMenuItem.Text = "Polski";
            this.polskiToolStripMenuItem.Click += new System.EventHandler( this.mnuWikipedia_Click );
            // 
            // portuguêsToolStripMenuItem
            // 
            this.portuguêsToolStripMenuItem.Name = "portuguêsToolStripMenuItem";
            this.portuguêsToolStripMenuItem.Size = new System.Drawing.Size( 139, 22 );
            this.portuguêsToolStripMenuItem.Tag = "pt";
            this.portuguêsToolStripMenuItem.Text = "Português";
            this.portuguêsToolStripMenuItem.Click += new System.EventHandler( this.mnuWikipedia_Click );
            // 
            // svenskaToolStripMenuItem
            // 
            this.svenskaToolStripMenuItem.Name = "svenskaToolStripMenuItem";
            this.svenskaToolStripMenuItem.Size = new System.Drawing.Size( 139, 22 );
            this.svenskaToolStripMenuItem.Tag = "sv";
            this.svenskaToolStripMenuItem.Text = "Svenska";
            this.svenskaToolStripMenuItem.Click += new System.EventHandler( this.mnuWikipedia_Click );
            // 
            // mnuGoogle
            // 
            this.mnuGoogle.Name = "mnuGoogle";
            this.mnuGoogle.Size = new System.Drawing.Size( 130, 22 );
            this.mnuGoogle.Text = "Google";
            this.mnuGoogle.Click += new System.EventHandler( this.mnuGoogle_Click );
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size( 127, 6 );
            // 
            // mnuTranslate
            // 
            this.mnuTranslate.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.mnuEnglishToFrenchTranslate,
            this.mnuFrenchToEnglishTranslate,
            this.englishToGermanToolStripMenuItem,
            this.germanToEnglishToolStripMenuItem,
            this.englishToSpanishToolStripMenuItem,
            this.spanishToEnglishToolStripMenuItem,
            this.englishToItalianToolStripMenuItem,
            this.italianToEnglishToolStripMenuItem,
            this.englishToPortugeseToolStripMenuItem,
            this.portugeseToEnglishToolStripMenuItem} );
            this.mnuTranslate.Name = "mnuTranslate";
            this.mnuTranslate.Size = new System.Drawing.Size( 130, 22 );
            this.mnuTranslate.Text = "Translate";
            // 
            // portugeseToEnglishToolStripMenuItem
            // 
            this.portugeseToEnglishToolStripMenuItem.Name = "portugeseToEnglishToolStripMenuItem";
            this.portugeseToEnglishToolStripMenuItem.Size = new System.Drawing.Size( 185, 22 );
            this.portugeseToEnglishToolStripMenuItem.Tag = "pt-en";
            this.portugeseToEnglishToolStripMenuItem.Text = "Portugese To English";
            this.portugeseToEnglishToolStripMenuItem.Click += new System.EventHandler( this.mnuTranslate_Click );
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Controls.Add( this.txtSearch );
            this.pnlMain.Controls.Add( this.toolStrip );
            this.pnlMain.Location = new System.Drawing.Point( 10, 11 );
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size( 447, 73 );
            this.pnlMain.TabIndex = 10;
            // 
            // txtTranslation
            // 
            this.txtTranslation.Location = new System.Drawing.Point( 10, 90 );
            this.txtTranslation.Multiline = true;
            this.txtTranslation.Name = "txtTranslation";
            this.txtTranslation.ReadOnly = true;
            this.txtTranslation.Size = new System.Drawing.Size( 343, 79 );
            this.txtTranslation.TabIndex = 11;
            this.txtTranslation.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.txtSearch_KeyPress );
            // 
            // FreWebSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add( this.pnlMain );
            this.Controls.Add( this.txtTranslation );
            this.Name = "FreWebSearch";
            this.Size = new System.Drawing.Size( 468, 176 );
            this.toolStrip.ResumeLayout( false );
            this.toolStrip.PerformLayout();
            this.contextMenuStrip.ResumeLayout( false );
            this.pnlMain.ResumeLayout( false );
            this.pnlMain.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem spanishToEnglishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToSpanishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem italianToEnglishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToItalianToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuFrenchToEnglishTranslate;
        private System.Windows.Forms.ToolStripMenuItem mnuEnglishToFrenchTranslate;
        private System.Windows.Forms.ToolStripMenuItem germanToEnglishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToGermanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToPortugeseToolStripMenuItem;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripSplitButton butSearch;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuWikipedia;
        private System.Windows.Forms.ToolStripMenuItem mnuEnglishWikipedia;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuDeutschWikipedia;
        private System.Windows.Forms.ToolStripMenuItem mnuEspanolWikipedia;
        private System.Windows.Forms.ToolStripMenuItem mnuFrenchWikipedia;
        private System.Windows.Forms.ToolStripMenuItem mnuItalianoWikipedia;
        private System.Windows.Forms.ToolStripMenuItem japaneseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nederlandsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem polskiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portuguêsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem svenskaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuGoogle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuTranslate;
        private System.Windows.Forms.ToolStripMenuItem portugeseToEnglishToolStripMenuItem;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TextBox txtTranslation;
    }
}
