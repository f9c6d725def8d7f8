/*
 * WPF value converters for the print design screens. Most of them turn an enum value into a
 * key/value pair of that value and its localized label from LocalizationHelper, and turn the pair
 * back into the enum key. When the input is not recognized, they fall back to a default member.
 * The other converters turn a line pattern into a dash array, a design object into its name or Id,
 * and an integer count into a comma separated list of indexes.
 */
using Valvovo.PosSmartDevice.Constants;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Helpers;
using Valvovo.PosSmartDevice.Model;
using Valvovo.PosSmartDevice.Model.DriverOrdersSummary;
using Valvovo.PosSmartDevice.Model.SalesOrders;
using Valvovo.PosSmartDevice.Model.SalesReturnCoupon;
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Media;

namespace Valvovo.PosSmartDevice.Converters
{
    /// <summary>
    /// Produces the pair that a language selector shows and reads back only its key, so a pair with
    /// an outdated label still converts to the right language.
    /// </summary>
    [ValueConversion(typeof(LanguageType), typeof(Dictionary<LanguageType, string>))]
    public class PrintDesignLanguageTypeConverter : IValueConverter
    {
        /// <summary>
        /// Each call builds a new pair, and because KeyValuePair is a struct compared field by
        /// field, it equals a list entry only when both the key and the label match.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is LanguageType)
            {
                // Arabic and English are the only cases; any other LanguageType, or a value that
                // is not a LanguageType at all, falls through to the Arabic pair below.
                switch ((LanguageType)value)
                {
                    case LanguageType.Arabic:
                        return new KeyValuePair<LanguageType, string>(LanguageType.Arabic, LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyArabicLanguage));
                    case LanguageType.English:
                        return new KeyValuePair<LanguageType, string>(LanguageType.English, LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyEnglishLanguage));
                }
            }

            return new KeyValuePair<LanguageType, string>(LanguageType.Arabic, LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyArabicLanguage));
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Anything other than a LanguageType pair, including null from an empty selection,
            // becomes Arabic, matching the fallback in Convert.
            if (value != null && value is KeyValuePair<LanguageType, string>)
                return ((KeyValuePair<LanguageType, string>)value).Key;

            return LanguageType.Arabic;
        }
    }

    /// <summary>
    /// Supplies the dash array for a line of the chosen pattern; WPF reads the numbers as
    /// alternating dash and gap lengths, in multiples of the stroke thickness.
    /// </summary>
    [ValueConversion(typeof(LinePattern), typeof(DoubleCollection))]
    public class LinePatternConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is LinePattern)
            {
                switch ((LinePattern)value)
                {
                    // For a 2 pixel stroke, Dash draws 8 pixels and then leaves 6 pixels blank,
                    // repeating along the line.
                    case LinePattern.Dash:
                        return new DoubleCollection(new[] { 4.0, 3.0 });
                    case LinePattern.Dot:
                        return new DoubleCollection(new[] { 1.0, 2.0 });
                    case LinePattern.DashDot:
                        return new DoubleCollection(new[] { 4.0, 2.0, 1.0, 2.0 });
                }
            }

            // Solid and any unrecognized value return null, meaning no dash array, so the line is
            // drawn continuous.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Always reports Solid whatever the target holds, so binding back never recovers a
            // dashed pattern.
            return LinePattern.Solid;
        }
    }

    [ValueConversion(typeof(MaterialOperationType), typeof(Dictionary<MaterialOperationType, string>))]
    public class MaterialOperationTypeConverter : IValueConverter
    {
        /// <summary>
        /// Starts from the Sales pair, so values the switch does not handle, or input that is not
        /// this enum, still yield a usable entry.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            KeyValuePair<MaterialOperationType, string> operationTypeItem = new KeyValuePair<MaterialOperationType, string>(MaterialOperationType.Sales, LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyMTOperationTypeSales));
            if (value is MaterialOperationType)
            {
                switch ((MaterialOperationType)value)
                {
                    case MaterialOperationType.Sales:
                        operationTypeItem = new KeyValuePair<MaterialOperationType, string>(MaterialOperationType.Sales, LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyMTOperationTypeSales));
                        break;
                    case MaterialOperationType.ReturnedSales:
                        operationTypeItem = new KeyValuePair<MaterialOperationType, string>(MaterialOperationType.ReturnedSales, LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyMTOperationTypeSalesReturn));
                        break;
                    case MaterialOperationType.Purchases:
                        operationTypeItem = new KeyValuePair<MaterialOperationType, string>(MaterialOperationType.Purchases, LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyMTOperationTypePurchase));
                        break;
                    case MaterialOperationType.ReturnedPurchases:
                        operationTypeItem = new KeyValuePair<MaterialOperationType, string>(MaterialOperationType.ReturnedPurchases, LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyMTOperationTypePurchaseReturn));
                        break;
                    case MaterialOperationType.SalesOrderDelivery:
                        operationTypeItem = new KeyValuePair<MaterialOperationType, string>(MaterialOperationType.SalesOrderDelivery, LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyMTOperationTypeSalesOrderDelivery));
                        break;
                    case MaterialOperationType.SalesOrderPickUp:
                        operationTypeItem = new KeyValuePair<MaterialOperationType, string>(MaterialOperationType.SalesOrderPickUp, LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyMTOperationTypeSalesOrderPickUp));
                        break;
                }
            }
            return operationTypeItem;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns the key of the selected pair; null or any other type gives Sales, the same
            // default that Convert uses.
            if (value != null && value is KeyValuePair<MaterialOperationType, string>)
                return ((KeyValuePair<MaterialOperationType, string>)value).Key;

            return MaterialOperationType.Sales;
        }
    }

    /// <summary>
    /// Shows a design's Name, and when binding back it passes on the design's Id rather than the
    /// design object itself.
    /// </summary>
    [ValueConversion(typeof(SalesPrintDesign), typeof(string))]
    public class PrintDesignConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string result = string.Empty;

            // Each check tests one of the four design types; null or an unknown type leaves the
            // result as the empty string.
            if (value != null && value is SalesPrintDesign)
                result = ((SalesPrintDesign)value).Name;

            if (value != null && value is SalesReturnCouponPrintDesign)
                result = ((SalesReturnCouponPrintDesign)value).Name;

            if (value != null && value is SalesOrderPrintDesign)
                result = ((SalesOrderPrintDesign)value).Name;

            if (value != null && value is DriverOrdersSummaryPrintDesign)
                result = ((DriverOrdersSummaryPrintDesign)value).Name;

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // ConvertBack receives the design object, not the displayed text, and returns the Id
            // of the first type that matches; anything else returns null.
            if (value != null && value is SalesPrintDesign)
                return ((SalesPrintDesign)value).Id;

            if (value != null && value is SalesReturnCouponPrintDesign)
                return ((SalesReturnCouponPrintDesign)value).Id;

            if (value != null && value is SalesOrderPrintDesign)
                return ((SalesOrderPrintDesign)value).Id;

            if (value != null && value is DriverOrdersSummaryPrintDesign)
                return ((DriverOrdersSummaryPrintDesign)value).Id;

            return null;
        }
    }

    [ValueConversion(typeof(PrintDesignType), typeof(Dictionary<PrintDesignType, string>))]
    public class PrintDesignTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The Sales pair is the default for unlisted values and for input that is not a
            // PrintDesignType.
            KeyValuePair<PrintDesignType, string> designTypeItem = new KeyValuePair<PrintDesignType, string>(PrintDesignType.Sales, LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyPDTypeMaterialTX));
            if (value is PrintDesignType)
            {
                switch ((PrintDesignType)value)
                {
                    case PrintDesignType.Sales:
                        designTypeItem = new KeyValuePair<PrintDesignType, string>(PrintDesignType.Sales, LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyPDTypeMaterialTX));
                        break;
                    case PrintDesignType.SalesReturnCoupon:
                        designTypeItem = new KeyValuePair<PrintDesignType, string>(PrintDesignType.SalesReturnCoupon, LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyPDTypeReturnCoupon));
                        break;
                    case PrintDesignType.SalesOrder:
                        designTypeItem = new KeyValuePair<PrintDesignType, string>(PrintDesignType.SalesOrder, LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyPDTypeSalesOrder));
                        break;
                    case PrintDesignType.DriverOrdersSummary:
                        designTypeItem = new KeyValuePair<PrintDesignType, string>(PrintDesignType.DriverOrdersSummary, LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyPDTypeDriverOrdersSummary));
                        break;
                }
            }
            return designTypeItem;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unrecognized input becomes Sales, mirroring the default in Convert.
            if (value != null && value is KeyValuePair<PrintDesignType, string>)
                return ((KeyValuePair<PrintDesignType, string>)value).Key;
            else
                return PrintDesignType.Sales;
        }
    }

    /// <summary>
    /// Turns a count into a comma separated string of zero-based indexes.
    /// </summary>
    public class StarsConverter : IValueConverter
    {
        public object Convert(object value, Type TargetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed int; unboxing null or a value of another type throws.
            int count = (int)value;
            // The string starts at 0 and the loop appends 1 up to count minus 1, so a count of 3
            // gives "0,1,2", while 1, 0 or a negative count all give "0".
            string starsString = "0";
            for (int i = 1; i < count; i++)
                starsString += "," + i;
            return starsString;
        }

        public object ConvertBack(object value, Type TargetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Works one way only; a binding that writes back through this converter throws.
            throw new NotSupportedException();
        }
    }
}
