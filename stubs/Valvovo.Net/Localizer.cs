// Stand-in for the host program's framework: looks up the strings of the registered modules.
using System.Collections.Generic;
using System.Reflection;
using System.Resources;

namespace Valvovo.Net.Localization
{
    public static class Localizer
    {
        private static readonly List<(Assembly Assembly, string BaseName)> resources = new List<(Assembly, string)>();

        public static string Language => App.Language;

        /// <summary>Registers the calling assembly's embedded <c>baseName-Language.resources</c>.</summary>
        public static void AddResource(string baseName)
        {
            var entry = (Assembly.GetCallingAssembly(), baseName);
            if (!resources.Contains(entry))
                resources.Add(entry);
        }

        /// <summary>The text of <paramref name="key"/> in the current language, else <paramref name="defaultValue"/>.</summary>
        public static string GetString(string key, string defaultValue = null)
        {
            foreach (var (assembly, baseName) in resources)
            {
                try
                {
                    string value = new ResourceManager(baseName + "-" + Language, assembly).GetString(key);
                    if (value != null)
                        return value;
                }
                catch (MissingManifestResourceException)
                {
                }
            }
            return defaultValue;
        }
    }
}
