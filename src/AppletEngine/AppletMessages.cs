namespace AppletEngine
{
    /// <summary>
    /// The messages a control-panel module's CPlApplet entry point answers (CPL_* in cpl.h).
    /// </summary>
    public enum AppletMessages
    {
        Initialize = 1,
        GetCount = 2,
        Inquire = 3,
        Select = 4,
        DoubleClick = 5,
        Stop = 6,
        Exit = 7,
        NewInquire = 8
    }
}
