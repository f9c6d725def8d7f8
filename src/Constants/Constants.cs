/*
 * Holds string keys as static readonly fields. Most values are identical to their field names, so
 * a key can be found by searching for either. Fields come in families: a value key, its Example
 * key and often a Label key, for totals, tax fields, ticket fields and item fields. The style keys
 * match the XML element names StyleHelper reads and writes. The last groups name resource keys and
 * the two language resource sets.
 */
namespace Valvovo.PosSmartDevice.Constants
{
    public static class Constants
    {
        /// <summary>
        /// Value key and Example key differ only by the Example suffix, in the field name and in
        /// the string alike.
        /// </summary>
        public static readonly string ItemsTotal = "ItemsTotal";
        public static readonly string ItemsTotalExample = "ItemsTotalExample";

        public static readonly string ItemsDiscountTotal = "ItemsDiscountTotal";
        public static readonly string ItemsDiscountTotalExample = "ItemsDiscountTotalExample";

        public static readonly string TicketDiscount = "TicketDiscount";
        public static readonly string TicketDiscountExample = "TicketDiscountExample";

        public static readonly string TotalDiscount = "TotalDiscount";
        public static readonly string TotalDiscountExample = "TotalDiscountExample";

        public static readonly string ItemsAdditionTotal = "ItemsAdditionTotal";
        public static readonly string ItemsAdditionTotalExample = "ItemsAdditionTotalExample";

        public static readonly string TicketAddition = "TicketAddition";
        public static readonly string TicketAdditionExample = "TicketAdditionExample";

        public static readonly string TotalAddition = "TotalAddition";
        public static readonly string TotalAdditionExample = "TotalAdditionExample";

        public static readonly string TotalTax = "TotalTax";
        public static readonly string TotalTaxExample = "TotalTaxExample";

        public static readonly string ItemsValueNet = "ItemsValueNet";
        public static readonly string ItemsValueNetExample = "ItemsValueNetExample";

        public static readonly string Address = "Address";
        public static readonly string AddressExample = "AddressExample";

        /// <summary>
        /// Address has a Label key as well as an Example key. PosCardName, PosCardLocationPicture
        /// and MaterialCode below have neither.
        /// </summary>
        public static readonly string AddressLabel = "AddressLabel";

        public static readonly string PosCardName = "PosCardName";

        public static readonly string PosCardLocationPicture = "PosCardLocationPicture";

        public static readonly string ShiftCode = "ShiftCode";

        public static readonly string ShiftCodeLabel = "ShiftCodeLabel";

        public static readonly string MaterialCode = "MaterialCode";

        /// <summary>
        /// Per-item keys have no Example or Label partners, and each value equals its field name.
        /// </summary>
        public static readonly string ItemName = "ItemName";
        public static readonly string ItemNet = "ItemNet";
        public static readonly string ItemQty = "ItemQty";
        public static readonly string ItemUnit = "ItemUnit";
        public static readonly string ItemPrice = "ItemPrice";
        public static readonly string ItemValue = "ItemValue";
        public static readonly string ItemAddition = "ItemAddition";
        public static readonly string ItemDiscount = "ItemDiscount";
        public static readonly string ItemTax = "ItemTax";

        /// <summary>
        /// Ticket header keys. Their Label keys follow in a separate group further down, and only
        /// TicketType has an Example key.
        /// </summary>
        public static readonly string TicketType = "TicketType";
        public static readonly string TicketNumber = "TicketNumber";
        public static readonly string TicketDate = "TicketDate";
        public static readonly string TicketTime = "TicketTime";

        public static readonly string PosUser = "PosUser";

        public static readonly string TicketCode = "TicketCode";
        public static readonly string TicketNote = "TicketNote";
        /// <summary>
        /// The two Barcode keys are separate from TicketCode and TicketNumber, so the same ticket
        /// value can have both a text key and a barcode key.
        /// </summary>
        public static readonly string TicketCodeBarcode = "TicketCodeBarcode";
        public static readonly string TicketNumberBarcode = "TicketNumberBarcode";


        public static readonly string TicketTypeLabel = "TicketTypeLabel";
        public static readonly string TicketNumberLabel = "TicketNumberLabel";
        public static readonly string PosUserLabel = "PosUserLabel";
        /// <summary>
        /// Field name and value both use the spelling Lable, so any lookup must use that exact
        /// text. Changing the spelling on one side only would break lookups that rely on the other.
        /// </summary>
        public static readonly string TicketCodeLable = "TicketCodeLable";
        public static readonly string TicketNoteLabel = "TicketNoteLabel";


        public static readonly string TicketTypeExample = "TicketTypeExample";

        /// <summary>
        /// These four style keys are the same strings as the element names StyleHelper reads and
        /// writes inside the Style XML.
        /// </summary>
        public static readonly string IsBold = "IsBold";

        public static readonly string IsItalic = "IsItalic";

        public static readonly string FontSize = "FontSize";

        public static readonly string Alignment = "Alignment";



        /// <summary>
        /// Unlike most fields, this value is not the field name: ResourceKeyPD becomes
        /// PrintPattern. Resource lookups must use the value, not the name.
        /// </summary>
        public static readonly string ResourceKeyPDTypeMaterialTX = "PrintPatternTypeMaterialTX";

        public static readonly string ResourceKeyPDTypeReturnCoupon = "PrintPatternTypeReturnCoupon";

        /// <summary>
        /// This key and the next keep their full field name as value, including the ResourceKey
        /// prefix, unlike the two above.
        /// </summary>
        public static readonly string ResourceKeyPDTypeSalesOrder = "ResourceKeyPDTypeSalesOrder";

        public static readonly string ResourceKeyPDTypeDriverOrdersSummary = "ResourceKeyPDTypeDriverOrdersSummary";



        //Accounting Operation Type

        public static readonly string ResourceKeyMTOperationTypeSales = "MTOperationTypeSales";

        /// <summary>
        /// Operation type values drop the ResourceKey prefix from the field name, so
        /// ResourceKeyMTOperationTypeSalesReturn holds MTOperationTypeSalesReturn.
        /// </summary>
        public static readonly string ResourceKeyMTOperationTypeSalesReturn = "MTOperationTypeSalesReturn";

        public static readonly string ResourceKeyMTOperationTypePurchase = "MTOperationTypePurchase";

        public static readonly string ResourceKeyMTOperationTypePurchaseReturn = "MTOperationTypePurchaseReturn";

        public static readonly string ResourceKeyMTOperationTypeSalesOrderDelivery = "MTOperationTypeSalesOrderDelivery";

        public static readonly string ResourceKeyMTOperationTypeSalesOrderPickUp = "MTOperationTypeSalesOrderPickUp";


        /// <summary>
        /// The language keys are plain words. ResourceKeyDefaultLanguage holds the key text
        /// DefaultLanguage, not a language name.
        /// </summary>
        public static readonly string ResourceKeyArabicLanguage = "Arabic";

        public static readonly string ResourceKeyEnglishLanguage = "English";

        public static readonly string ResourceKeyDefaultLanguage = "DefaultLanguage";


        /// <summary>
        /// Full names of the Arabic and English resource sets. They differ only in the -ar and -en
        /// part before the .resources extension.
        /// </summary>
        public static readonly string ResourceArabicFullName = "Valvovo.PosSmartDevice.Localization.PosSmartDeviceCore-ar.resources";

        public static readonly string ResourceEnglishFullName = "Valvovo.PosSmartDevice.Localization.PosSmartDeviceCore-en.resources";

        /// <summary>
        /// Each of the six tax keys has a value, Example and Label field, though the three are
        /// declared in varying order.
        /// </summary>
        public static readonly string TaxNo = "TaxNo";
        public static readonly string TaxNoExample = "TaxNoExample";
        public static readonly string TaxNoLabel = "TaxNoLabel";
        public static readonly string TaxNoCode = "TaxNoCode";
        public static readonly string TaxNoCodeLabel = "TaxNoCodeLabel";
        public static readonly string TaxNoCodeExample = "TaxNoCodeExample";
        public static readonly string TaxLocation = "TaxLocation";
        public static readonly string TaxLocationExample = "TaxLocationExample";
        public static readonly string TaxLocationLabel = "TaxLocationLabel";

        public static readonly string ItemTaxCode = "ItemTaxCode";
        public static readonly string ItemTaxCodeExample = "ItemTaxCodeExample";
        public static readonly string ItemTaxCodeLabel = "ItemTaxCodeLabel";

        public static readonly string TicketTaxNo = "TicketTaxNo";
        public static readonly string TicketTaxNoLabel = "TicketTaxNoLabel";
        public static readonly string TicketTaxNoExample = "TicketTaxNoExample";

        public static readonly string TicketTaxCode = "TicketTaxCode";
        public static readonly string TicketTaxCodeLabel = "TicketTaxCodeLabel";
        public static readonly string TicketTaxCodeExample = "TicketTaxCodeExample";
    }
}
