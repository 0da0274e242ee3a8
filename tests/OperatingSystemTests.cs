/*
 * Checks that the main window preselects its platform-list entry from OperatingSystem.ShortName.
 * It overwrites the read-only property's backing field through reflection with a name from
 * GetShortName, then restores the real value.
 */
using AntiMalwareToolkit.Tests.Support;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AntiMalwareToolkit.Tests
{
    [Collection("stub server")]
    public class OperatingSystemTests
    {
        private readonly StubServer stub;

        public OperatingSystemTests(StubServer stub)
        {
            this.stub = stub;
        }

        /// <summary>
        /// Version 6.3 gives the short name "Windows 8", which preselects the "Windows 8.1" entry.
        /// Version 6.0 gives "Windows 6.0", which matches no entry, so Custom is chosen.
        /// </summary>
        [Theory]
        [InlineData(10u, 0u, 22000u, "Windows 11")]
        [InlineData(10u, 0u, 19045u, "Windows 10")]
        [InlineData(6u, 3u, 9600u, "Windows 8.1")]
        [InlineData(6u, 1u, 7601u, "Windows 7")]
        [InlineData(6u, 0u, 6002u, "Custom")]
        public void TheMainWindowPreselectsThePlatformOfTheWindowsVersion(uint major, uint minor, uint build, string platform)
        {
            stub.Start();
            // The property has only a getter, so writing the field behind it is the only way to
            // change its value.
            var shortName = typeof(OperatingSystem).GetField("<ShortName>k__BackingField", BindingFlags.Static | BindingFlags.NonPublic);
            var actual = shortName.GetValue(null);
            shortName.SetValue(null, OperatingSystem.GetShortName(major, minor, build));
            try
            {
                MainWindow.Run(form => Assert.Equal(platform, Ui.Get<ComboBox>(form, "cboOSList").Text));
            }
            finally
            {
                // The value is restored in finally so that a failed assertion does not leave the
                // altered name for later tests.
                shortName.SetValue(null, actual);
            }
        }
    }
}
