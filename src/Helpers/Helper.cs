/*
 * Builds display lists that pair enum members with their localized names, for choices such as the
 * print design type and the interface language.
 */
using Valvovo.PosSmartDevice.Constants;
using Valvovo.PosSmartDevice.Enum;
using System.Collections.Generic;

namespace Valvovo.PosSmartDevice.Helpers
{
    public static class Helper
    {
        public static Dictionary<PrintDesignType, string> GetPrintDesignTypsList()
        {
            // A new dictionary is built on every call, so the text follows the current language. A
            // missing resource gives an empty name rather than dropping the entry, since
            // LocalizationHelper absorbs failures.
            return new Dictionary<PrintDesignType, string>() {
                {PrintDesignType.Sales,LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyPDTypeMaterialTX)},
                {PrintDesignType.SalesReturnCoupon,LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyPDTypeReturnCoupon)},
                {PrintDesignType.SalesOrder,LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyPDTypeSalesOrder)},
                {PrintDesignType.DriverOrdersSummary,LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyPDTypeDriverOrdersSummary)}
            };
        }

        public static Dictionary<LanguageType, string> GetLanguageTypesList()
        {
            // Only Arabic and English are offered.
            return new Dictionary<LanguageType, string>() {
                {LanguageType.Arabic,LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyArabicLanguage)},
                {LanguageType.English,LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyEnglishLanguage)}
            };
        }
    }
}
