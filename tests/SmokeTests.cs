using System.Configuration;
using Xunit;
namespace Daldevel.QuickIT.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Config()
        {
            Assert.Equal("http://127.0.0.1:8766/version", ConfigurationManager.AppSettings["UpdateServiceUrl"]);
            System.Console.WriteLine(System.Environment.GetEnvironmentVariable("HOME"));
            Assert.NotEqual(System.IntPtr.Zero, new System.IntPtr(Daldevel.Private.WinAPI.GetDesktopWindow()));
        }
    }
}
