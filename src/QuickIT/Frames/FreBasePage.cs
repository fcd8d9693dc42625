using System;
using System.Windows.Forms;
using System.ComponentModel;
using Daldevel.Private.Frames;
using Daldevel.QuickIT.Managers;
using Daldevel.QuickIT.Helpers;

namespace Daldevel.QuickIT.Frames
{
	/// <summary>
	/// Base page of the application.
	/// </summary>
    public class FreBasePage : FreBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private IContainer components;

        protected ToolTip toolTip;

        /// <summary>
        /// The constructor adds nothing; designer components are built through
        /// DoInitializeComponent, not here.
        /// </summary>
        public FreBasePage()
		{

        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.IsBalloon = true;
            // 
            // FreBasePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "FreBasePage";
            this.Size = new System.Drawing.Size(473, 355);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Cette méthode doit être implémentée dans la page
        /// </summary>
        protected virtual void DoExecute()
        {
        }


        /// <summary>
        /// The base initialization runs before this page's own InitializeComponent, so the tooltip
        /// is created after the FreBase controls exist.
        /// </summary>
        protected override void DoInitializeComponent()
        {
            base.DoInitializeComponent();
            InitializeComponent();
        }

        /// <summary>
        /// Dirty flag for the page, if true, the page will automatically be refreshed when selected.
        /// </summary>
        private bool fUIRefreshNeeded = true;

		/// <summary>
		/// Raised with EventArgs.Empty; subclasses call this whenever the selection or the listed
		/// files change the text returned by Title.
		/// </summary>
		protected void OnTitleChanged()
		{
			if (TitleChanged != null)
				TitleChanged(this, EventArgs.Empty);
		}

        /// <summary>
        /// Exécute la page 
        /// On exécute l'action de la page
        /// On sort de l'application si l'utilisateur a choisi de sortir après exécution
        /// </summary>
        public void Execute()
        {
            // DoExecute runs before the application is hidden, so the page action still sees the
            // current selection and focus.
            DoExecute();
            // Execute always hides the application afterwards, whether or not DoExecute did
            // anything; the base DoExecute is empty.
            Core.HideApplication();
        }

        /// <summary>
        /// Exécute la page en gardant l'application ouverte
        /// </summary>
        public void ExecuteKeepOpen()
        {
            DoExecute();
			// The main window is forced back to the foreground because the launched item would
			// otherwise take focus away from the tool.
			BusinessHelper.ForceForegroundWindow(Core.FrmMain.Handle);
        }


        /// <summary>
        /// Met le focus sur la liste 
        /// </summary>
        public virtual void FocusList()
        {
            //Ce control doit override par les classes enfants, la liste des fichiers est la plus courante
            //mais en fonction de l'usage il peut aussi y avoir DataGrid, un set de checkbox, etc
			var lListView = this.NavigationControl as ListView;

            if (lListView != null)
            {
                lListView.Focus();
                lListView.Select();

                // When nothing is selected, the first item is selected so keyboard navigation has
                // a starting point; an empty list is left without a selection.
                if (lListView.SelectedItems.Count == 0 && lListView.Items.Count > 0)
                {
                    lListView.Items[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// Une fois les fichiers chargés, cette méthode va les sortir dans les contrôles
        /// </summary>
        public virtual void LoadDataInControls()
        {
            //Il faut ici mettre fUIRefreshNeeded à false pour ne pas flasher les contrôles inutilement
            // à chaque changement de page
            fUIRefreshNeeded = false;
        }

        /// <summary>
        /// Empty in the base page; only pages that support moving right override it.
        /// </summary>
        public virtual void MoveRight()
        {
        }

        /// <summary>
        /// Précharge les données dans une thread séparée
        /// </summary>
        public virtual void PreloadData()
        {
        }

        /// <summary>
        /// Quand demandé, la page retourne l'arbre de parcours
        /// </summary>
        public virtual Control CategoryControl
        {
            get
            {
                //Cette methode doit être surchargée pour tenir l'arbre de parcours
                return null;
            }
        }

        /// <summary>
        /// Retourne la vue courante des fichiers
        /// Cette méthode n'est pas générique et n'est utilisée que pour sauvegarder la vue courante
        /// Une fois reloadé, l'application va changer la vue de la page
        /// </summary>
        /// <value>View</value>
        public virtual View CurrentView
        {
            get
            {
                // The base page has no file list, so it reports SmallIcon and ignores any view
                // that is set.
                return View.SmallIcon;
            }
            set
            {
            }
        }

        /// <summary>
        /// Indique si la page est marquée pour être refreshée
        /// On marque la page pour être refreshée si on ajoute un fichier par exemple
        /// Cela permet que quand la page s'affichera, on la force à se recharger 
        /// car il est possible que les données aient changées
        /// </summary>
        /// <value>True si la page est marquée pour être refreshée</value>
        public bool UIRefreshNeeded
        {
            get { return fUIRefreshNeeded; }
            // Setting this to true makes the page reload the next time it is shown;
            // LoadDataInControls clears it again.
            set { fUIRefreshNeeded = value; }
        }

        /// <summary>
        /// Retourne le control de parcours
        /// </summary>
        /// <value>Control de parcours</value>
        public virtual Control NavigationControl
        {
            get
            {
                //this must be overridden and the returned control must be the navigation control
                return null;
            }
        }

        /// <summary>
        /// Titre de la page
        /// </summary>
        /// <value>Titre de la page</value>
        public virtual string Title
        {
            // The base page has no title; an empty string rather than null is returned so callers
            // can display it directly.
            get { return ""; }
        }

        /// <summary>
        /// Événement envoyé quand le titre de la page change
        /// </summary>
        public event System.EventHandler TitleChanged;
	}
}
