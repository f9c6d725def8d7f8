/*
 * Converts stored values into the print-layout enums: a member name string for item keys, and
 * plain integers for section types, design types, text alignment, line patterns and section item
 * types.
 */
using Valvovo.PosSmartDevice.Enum;
using System;

namespace Valvovo.PosSmartDevice.Helpers
{
    public static class ConverterHelper
    {
        public static PrintSectionItemKey ConvertToPrintItemKey(string value)
        {
            // Enum.Parse is case-sensitive here and throws ArgumentException for an empty string
            // or a name that is no member of the enum.
            return (PrintSectionItemKey)System.Enum.Parse(typeof(PrintSectionItemKey), value);
        }

        public static PrintSectionType ConvertToPrintSectionType(int value)
        {
            // Enum.ToObject does not check the range, so an integer with no named member still
            // comes back, cast as-is.
            return (PrintSectionType)System.Enum.ToObject(typeof(PrintSectionType), value);
        }

        public static PrintDesignType ConvertToPrintDesignType(int value)
        {
            return (PrintDesignType)System.Enum.ToObject(typeof(PrintDesignType), value);
        }

        public static TextAlignment ConvertToTextAlignment(int value)
        {
            return (TextAlignment)System.Enum.ToObject(typeof(TextAlignment), value);
        }

        public static LinePattern ConvertToLinePattern(int value)
        {
            return (LinePattern)System.Enum.ToObject(typeof(LinePattern), value);
        }

        public static PrintSectionItemType ConvertToPrintSectionItemType(int value)
        {
            return (PrintSectionItemType)System.Enum.ToObject(typeof(PrintSectionItemType), value);
        }
    }
}
