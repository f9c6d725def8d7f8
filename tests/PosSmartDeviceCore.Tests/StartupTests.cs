/*
 * Checks that Bootstrapper.Initialize registers the strings of both languages and applies the
 * theme that was set beforehand. LocalizationHelper then answers according to the current
 * App.Language and returns an empty string for an unknown key.
 */
using Valvovo.PosSmartDevice.Helpers;
using Xunit;

namespace Valvovo.PosSmartDevice.Tests
{
    public class StartupTests
    {
        [Fact]
        public void InitializeRegistersTheStringsOfBothLanguagesAndTheTheme()
        {
            Valvovo.Net.App.ThemeName = "Office2016WhiteSE";
            Bootstrapper.Initialize();

            Valvovo.Net.App.Language = "en";
            Assert.Equal("English", LocalizationHelper.GetTextValue("English"));
            Valvovo.Net.App.Language = "ar";
            Assert.Equal("الإنجليزية", LocalizationHelper.GetTextValue("English"));
            Assert.Equal(string.Empty, LocalizationHelper.GetTextValue("NoSuchKey"));
            Assert.Equal("Office2016WhiteSE", DevExpress.Xpf.Core.ApplicationThemeHelper.ApplicationThemeName);
        }
    }
}
