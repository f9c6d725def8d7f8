/*
 * Pairs each line pattern with a display name, taken either from the current localizer or from a
 * caller's resource dictionary keyed by the pattern name.
 */
using Valvovo.PosSmartDevice.Enum;
using System.Collections.Generic;

namespace Valvovo.PosSmartDevice.Helpers
{
    public static class LinePatternsHelper
    {
        public static Dictionary<LinePattern, string> GetLinePatterns()
        {
            // Missing resources come back as empty strings from LocalizationHelper, so all five
            // entries are always present.
            return new Dictionary<LinePattern, string>
            {
                {
                    LinePattern.Solid, LocalizationHelper.GetTextValue("Solid")
                },
                {
                    LinePattern.Dot,LocalizationHelper.GetTextValue("Dot")
                },
                {
                    LinePattern.Dash,LocalizationHelper.GetTextValue("Dash")
                },
                {
                    LinePattern.DashDot,LocalizationHelper.GetTextValue("DashDot")
                },
                {
                    LinePattern.Wide,LocalizationHelper.GetTextValue("Wide")
                }
            };
        }

        public static Dictionary<LinePattern, string> GetLinePatterns(Dictionary<string, string> cultureResource)
        {
            // The indexer throws KeyNotFoundException if the dictionary lacks any of the five
            // keys, and a null dictionary throws NullReferenceException, unlike the overload
            // above, which never fails on a missing key.
            return new Dictionary<LinePattern, string>
            {
                {
                    LinePattern.Solid,cultureResource["Solid"]
                },
                {
                    LinePattern.Dot,cultureResource["Dot"]
                },
                {
                    LinePattern.Dash,cultureResource["Dash"]
                },
                {
                    LinePattern.DashDot,cultureResource["DashDot"]
                },
                {
                    LinePattern.Wide,cultureResource["Wide"]
                }
            };
        }
    }
}
