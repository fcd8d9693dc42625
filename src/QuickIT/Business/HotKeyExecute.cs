namespace Daldevel.QuickIT.Business
{
    /// <summary>
    /// The action a hot key runs.
    /// </summary>
    public delegate void HotKeyExecute();
}
