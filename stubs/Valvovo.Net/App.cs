// Stand-in for the host program's framework: the application settings the module reads.
namespace Valvovo.Net
{
    public static class App
    {
        public static string ThemeName { get; set; }

        /// <summary>"ar" or "en".</summary>
        public static string Language { get; set; } = "ar";

        public static class FileInfo
        {
            /// <summary>MySqlConnector's connection string of the back office database.</summary>
            public static string ConnectionString { get; set; }
        }
    }
}
