/*
 * Prepares the application at startup: Initialize registers the device's localization resource and
 * then applies the theme name taken from the application settings.
 */
using Valvovo.Net.Interop;
using Valvovo.Net.Localization;
using DevExpress.Xpf.Core;
using Valvovo.PosSmartDevice.ViewModel;
using Valvovo.PosSmartDevice.View;
using System.Windows;

namespace Valvovo.PosSmartDevice
{
    public static class Bootstrapper
    {
        /// <summary>
        ///     Initialize
        /// </summary>
        public static void Initialize()
        {
            // Registered before any window is built, so later Localizer.GetString lookups for
            // titles and headers have this resource to read from.
            Localizer.AddResource("Valvovo.PosSmartDevice.Localization.PosSmartDeviceCore");

            // Set theme
            InitializeTheme();
        }

        /// <summary>
        ///     Initialize theme
        /// </summary>
        private static void InitializeTheme()
        {
            // Set Theme
            ApplicationThemeHelper.ApplicationThemeName = Valvovo.Net.App.ThemeName;
        }
    }
}
