/*
 * Wraps the localizer so text lookups never return null or throw, and exposes the localizer's
 * current language.
 */
using Valvovo.Net.Localization;

namespace Valvovo.PosSmartDevice.Helpers
{
    public static class LocalizationHelper
    {
        public static string GetTextValue(string key)
        {
            try
            {
                string value = Localizer.GetString(key, null);
                // Null and empty both map to an empty string, as does any exception caught below.
                if (string.IsNullOrEmpty(value))
                {
                    return string.Empty;
                }

                return value;
            }
            catch
            {
                return string.Empty;
            }
        }

        public static string Language
        {
            get { return Localizer.Language; }
        }
    }
}
