using Daldevel.QuickIT.Managers;
using Daldevel.Utils.CommandLine;

namespace Daldevel.QuickIT
{
    /// <summary>
    /// /Silent: the program starts hidden in the tray, as the Run key starts it.
    /// </summary>
    public class SilentCommandLineOption : BaseCommandLineOption
    {
        public SilentCommandLineOption() : base("/Silent")
        {
        }

        public override bool Process(string aParam)
        {
            Core.StartMinimised = true;
            return true;
        }
    }
}
