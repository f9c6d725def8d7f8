// Stand-in for the DevExpress classes the module uses: the application's theme name (no WPF type here).
namespace DevExpress.Xpf.Core
{
    /// <summary>
    /// Holds the name of the theme the application asked for; the stand-in controls have a single look.
    /// </summary>
    public static class ApplicationThemeHelper
    {
        public static string ApplicationThemeName { get; set; }
    }
}
