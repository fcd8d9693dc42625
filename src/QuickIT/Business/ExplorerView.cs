namespace Daldevel.QuickIT.Business
{
    /// <summary>
    /// The page the main window shows.
    /// </summary>
    public enum ExplorerView
    {
        None,
        Shortcuts,
        Favorites,
        Process,
        Start,
        MyDocuments,
        MyMusics,
        MyPictures,
        Desktop,
        AdministrativeTools,
        ControlPanel,
        Help
    }
}
