namespace Valvovo.PosSmartDevice.Localization {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PosSmartDeviceCore_ar {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PosSmartDeviceCore_ar() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Valvovo.PosSmartDevice.Localization.PosSmartDeviceCore-ar", typeof(PosSmartDeviceCore_ar).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string addGroup {
            get {
                return ResourceManager.GetString("addGroup", resourceCulture);
            }
        }
        
        internal static string addGroupUITitle {
            get {
                return ResourceManager.GetString("addGroupUITitle", resourceCulture);
            }
        }
        
        internal static string AdditionaCopyPSMatGroup {
            get {
                return ResourceManager.GetString("AdditionaCopyPSMatGroup", resourceCulture);
            }
        }
        
        internal static string AdditionalCopyPSAddNewGroup {
            get {
                return ResourceManager.GetString("AdditionalCopyPSAddNewGroup", resourceCulture);
            }
        }
        
        internal static string AdditionalCopyPSGroupExists {
            get {
                return ResourceManager.GetString("AdditionalCopyPSGroupExists", resourceCulture);
            }
        }
        
        internal static string AdditionalCopyPSGroupSingleExists {
            get {
                return ResourceManager.GetString("AdditionalCopyPSGroupSingleExists", resourceCulture);
            }
        }
        
        internal static string AdditionalCopyPSImportDone {
            get {
                return ResourceManager.GetString("AdditionalCopyPSImportDone", resourceCulture);
            }
        }
        
        internal static string AdditionalCopyPSImportError {
            get {
                return ResourceManager.GetString("AdditionalCopyPSImportError", resourceCulture);
            }
        }
        
        internal static string AdditionalCopyPSImportNoPOSError {
            get {
                return ResourceManager.GetString("AdditionalCopyPSImportNoPOSError", resourceCulture);
            }
        }
        
        internal static string AdditionalCopyPSImportTitle {
            get {
                return ResourceManager.GetString("AdditionalCopyPSImportTitle", resourceCulture);
            }
        }
        
        internal static string AdditionalCopyPSLatinName {
            get {
                return ResourceManager.GetString("AdditionalCopyPSLatinName", resourceCulture);
            }
        }
        
        internal static string AdditionalCopyPSLatinNameDuplicate {
            get {
                return ResourceManager.GetString("AdditionalCopyPSLatinNameDuplicate", resourceCulture);
            }
        }
        
        internal static string AdditionalCopyPSManagerTitle {
            get {
                return ResourceManager.GetString("AdditionalCopyPSManagerTitle", resourceCulture);
            }
        }
        
        internal static string AdditionalCopyPSName {
            get {
                return ResourceManager.GetString("AdditionalCopyPSName", resourceCulture);
            }
        }
        
        internal static string AdditionalCopyPSNameDuplicate {
            get {
                return ResourceManager.GetString("AdditionalCopyPSNameDuplicate", resourceCulture);
            }
        }
        
        internal static string AdditionalCopyPSNumber {
            get {
                return ResourceManager.GetString("AdditionalCopyPSNumber", resourceCulture);
            }
        }
        
        internal static string AdditionalCopyPSOperationTypeDesc {
            get {
                return ResourceManager.GetString("AdditionalCopyPSOperationTypeDesc", resourceCulture);
            }
        }
        
        internal static string AdditionalCopyPSPrintPatternName {
            get {
                return ResourceManager.GetString("AdditionalCopyPSPrintPatternName", resourceCulture);
            }
        }
        
        internal static string AdditionalCopyPSSaveDone {
            get {
                return ResourceManager.GetString("AdditionalCopyPSSaveDone", resourceCulture);
            }
        }
        
        internal static string AdditionalCopyPSUITitle {
            get {
                return ResourceManager.GetString("AdditionalCopyPSUITitle", resourceCulture);
            }
        }
        
        internal static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        internal static string AddressExample {
            get {
                return ResourceManager.GetString("AddressExample", resourceCulture);
            }
        }
        
        internal static string AddressLabel {
            get {
                return ResourceManager.GetString("AddressLabel", resourceCulture);
            }
        }
        
        internal static string Arabic {
            get {
                return ResourceManager.GetString("Arabic", resourceCulture);
            }
        }
        
        internal static string Browse {
            get {
                return ResourceManager.GetString("Browse", resourceCulture);
            }
        }
        
        internal static string BrowseShiftInfo {
            get {
                return ResourceManager.GetString("BrowseShiftInfo", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string CANNOTDELETEADDITIONALCOPYUSEDINPRINTER {
            get {
                return ResourceManager.GetString("CANNOTDELETEADDITIONALCOPYUSEDINPRINTER", resourceCulture);
            }
        }
        
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        internal static string CustomerAccountCode {
            get {
                return ResourceManager.GetString("CustomerAccountCode", resourceCulture);
            }
        }
        
        internal static string CustomerAccountCodeExample {
            get {
                return ResourceManager.GetString("CustomerAccountCodeExample", resourceCulture);
            }
        }
        
        internal static string CustomerAccountCodeLabel {
            get {
                return ResourceManager.GetString("CustomerAccountCodeLabel", resourceCulture);
            }
        }
        
        internal static string CustomerAccountLatinName {
            get {
                return ResourceManager.GetString("CustomerAccountLatinName", resourceCulture);
            }
        }
        
        internal static string CustomerAccountLatinNameExample {
            get {
                return ResourceManager.GetString("CustomerAccountLatinNameExample", resourceCulture);
            }
        }
        
        internal static string CustomerAccountLatinNameLabel {
            get {
                return ResourceManager.GetString("CustomerAccountLatinNameLabel", resourceCulture);
            }
        }
        
        internal static string CustomerAccountName {
            get {
                return ResourceManager.GetString("CustomerAccountName", resourceCulture);
            }
        }
        
        internal static string CustomerAccountNameExample {
            get {
                return ResourceManager.GetString("CustomerAccountNameExample", resourceCulture);
            }
        }
        
        internal static string CustomerAccountNameLabel {
            get {
                return ResourceManager.GetString("CustomerAccountNameLabel", resourceCulture);
            }
        }
        
        internal static string CustomerAddressName {
            get {
                return ResourceManager.GetString("CustomerAddressName", resourceCulture);
            }
        }
        
        internal static string CustomerAddressNameExample {
            get {
                return ResourceManager.GetString("CustomerAddressNameExample", resourceCulture);
            }
        }
        
        internal static string CustomerAddressNameLabel {
            get {
                return ResourceManager.GetString("CustomerAddressNameLabel", resourceCulture);
            }
        }
        
        internal static string CustomerArea {
            get {
                return ResourceManager.GetString("CustomerArea", resourceCulture);
            }
        }
        
        internal static string CustomerAreaExample {
            get {
                return ResourceManager.GetString("CustomerAreaExample", resourceCulture);
            }
        }
        
        internal static string CustomerAreaLabel {
            get {
                return ResourceManager.GetString("CustomerAreaLabel", resourceCulture);
            }
        }
        
        internal static string CustomerBulidingNumber {
            get {
                return ResourceManager.GetString("CustomerBulidingNumber", resourceCulture);
            }
        }
        
        internal static string CustomerBulidingNumberExample {
            get {
                return ResourceManager.GetString("CustomerBulidingNumberExample", resourceCulture);
            }
        }
        
        internal static string CustomerBulidingNumberLabel {
            get {
                return ResourceManager.GetString("CustomerBulidingNumberLabel", resourceCulture);
            }
        }
        
        internal static string CustomerCity {
            get {
                return ResourceManager.GetString("CustomerCity", resourceCulture);
            }
        }
        
        internal static string CustomerCityExample {
            get {
                return ResourceManager.GetString("CustomerCityExample", resourceCulture);
            }
        }
        
        internal static string CustomerCityLabel {
            get {
                return ResourceManager.GetString("CustomerCityLabel", resourceCulture);
            }
        }
        
        internal static string CustomerCountry {
            get {
                return ResourceManager.GetString("CustomerCountry", resourceCulture);
            }
        }
        
        internal static string CustomerCountryExample {
            get {
                return ResourceManager.GetString("CustomerCountryExample", resourceCulture);
            }
        }
        
        internal static string CustomerCountryLabel {
            get {
                return ResourceManager.GetString("CustomerCountryLabel", resourceCulture);
            }
        }
        
        internal static string CustomerDetails {
            get {
                return ResourceManager.GetString("CustomerDetails", resourceCulture);
            }
        }
        
        internal static string CustomerDetailsExample {
            get {
                return ResourceManager.GetString("CustomerDetailsExample", resourceCulture);
            }
        }
        
        internal static string CustomerDetailsLabel {
            get {
                return ResourceManager.GetString("CustomerDetailsLabel", resourceCulture);
            }
        }
        
        internal static string CustomerEmail {
            get {
                return ResourceManager.GetString("CustomerEmail", resourceCulture);
            }
        }
        
        internal static string CustomerEmailExample {
            get {
                return ResourceManager.GetString("CustomerEmailExample", resourceCulture);
            }
        }
        
        internal static string CustomerEmailLabel {
            get {
                return ResourceManager.GetString("CustomerEmailLabel", resourceCulture);
            }
        }
        
        internal static string CustomerFax {
            get {
                return ResourceManager.GetString("CustomerFax", resourceCulture);
            }
        }
        
        internal static string CustomerFaxExample {
            get {
                return ResourceManager.GetString("CustomerFaxExample", resourceCulture);
            }
        }
        
        internal static string CustomerFaxLabel {
            get {
                return ResourceManager.GetString("CustomerFaxLabel", resourceCulture);
            }
        }
        
        internal static string CustomerFloorNumber {
            get {
                return ResourceManager.GetString("CustomerFloorNumber", resourceCulture);
            }
        }
        
        internal static string CustomerFloorNumberExample {
            get {
                return ResourceManager.GetString("CustomerFloorNumberExample", resourceCulture);
            }
        }
        
        internal static string CustomerFloorNumberLabel {
            get {
                return ResourceManager.GetString("CustomerFloorNumberLabel", resourceCulture);
            }
        }
        
        internal static string CustomerInfo {
            get {
                return ResourceManager.GetString("CustomerInfo", resourceCulture);
            }
        }
        
        internal static string CustomerLatinName {
            get {
                return ResourceManager.GetString("CustomerLatinName", resourceCulture);
            }
        }
        
        internal static string CustomerLatinNameExample {
            get {
                return ResourceManager.GetString("CustomerLatinNameExample", resourceCulture);
            }
        }
        
        internal static string CustomerLatinNameLabel {
            get {
                return ResourceManager.GetString("CustomerLatinNameLabel", resourceCulture);
            }
        }
        
        internal static string CustomerMobile {
            get {
                return ResourceManager.GetString("CustomerMobile", resourceCulture);
            }
        }
        
        internal static string CustomerMobileExample {
            get {
                return ResourceManager.GetString("CustomerMobileExample", resourceCulture);
            }
        }
        
        internal static string CustomerMobileLabel {
            get {
                return ResourceManager.GetString("CustomerMobileLabel", resourceCulture);
            }
        }
        
        internal static string CustomerName {
            get {
                return ResourceManager.GetString("CustomerName", resourceCulture);
            }
        }
        
        internal static string CustomerNameExample {
            get {
                return ResourceManager.GetString("CustomerNameExample", resourceCulture);
            }
        }
        
        internal static string CustomerNameLabel {
            get {
                return ResourceManager.GetString("CustomerNameLabel", resourceCulture);
            }
        }
        
        internal static string CustomerNationality {
            get {
                return ResourceManager.GetString("CustomerNationality", resourceCulture);
            }
        }
        
        internal static string CustomerNationalityExample {
            get {
                return ResourceManager.GetString("CustomerNationalityExample", resourceCulture);
            }
        }
        
        internal static string CustomerNationalityLabel {
            get {
                return ResourceManager.GetString("CustomerNationalityLabel", resourceCulture);
            }
        }
        
        internal static string CustomerNotes {
            get {
                return ResourceManager.GetString("CustomerNotes", resourceCulture);
            }
        }
        
        internal static string CustomerNotesExample {
            get {
                return ResourceManager.GetString("CustomerNotesExample", resourceCulture);
            }
        }
        
        internal static string CustomerNotesLabel {
            get {
                return ResourceManager.GetString("CustomerNotesLabel", resourceCulture);
            }
        }
        
        internal static string CustomerPager {
            get {
                return ResourceManager.GetString("CustomerPager", resourceCulture);
            }
        }
        
        internal static string CustomerPagerExample {
            get {
                return ResourceManager.GetString("CustomerPagerExample", resourceCulture);
            }
        }
        
        internal static string CustomerPagerLabel {
            get {
                return ResourceManager.GetString("CustomerPagerLabel", resourceCulture);
            }
        }
        
        internal static string CustomerPhone1 {
            get {
                return ResourceManager.GetString("CustomerPhone1", resourceCulture);
            }
        }
        
        internal static string CustomerPhone1Example {
            get {
                return ResourceManager.GetString("CustomerPhone1Example", resourceCulture);
            }
        }
        
        internal static string CustomerPhone1Label {
            get {
                return ResourceManager.GetString("CustomerPhone1Label", resourceCulture);
            }
        }
        
        internal static string CustomerPhone2 {
            get {
                return ResourceManager.GetString("CustomerPhone2", resourceCulture);
            }
        }
        
        internal static string CustomerPhone2Example {
            get {
                return ResourceManager.GetString("CustomerPhone2Example", resourceCulture);
            }
        }
        
        internal static string CustomerPhone2Label {
            get {
                return ResourceManager.GetString("CustomerPhone2Label", resourceCulture);
            }
        }
        
        internal static string CustomerPOBox {
            get {
                return ResourceManager.GetString("CustomerPOBox", resourceCulture);
            }
        }
        
        internal static string CustomerPOBoxExample {
            get {
                return ResourceManager.GetString("CustomerPOBoxExample", resourceCulture);
            }
        }
        
        internal static string CustomerPOBoxLabel {
            get {
                return ResourceManager.GetString("CustomerPOBoxLabel", resourceCulture);
            }
        }
        
        internal static string CustomerPrefix {
            get {
                return ResourceManager.GetString("CustomerPrefix", resourceCulture);
            }
        }
        
        internal static string CustomerPrefixExample {
            get {
                return ResourceManager.GetString("CustomerPrefixExample", resourceCulture);
            }
        }
        
        internal static string CustomerPrefixLabel {
            get {
                return ResourceManager.GetString("CustomerPrefixLabel", resourceCulture);
            }
        }
        
        internal static string CustomerStreet {
            get {
                return ResourceManager.GetString("CustomerStreet", resourceCulture);
            }
        }
        
        internal static string CustomerStreetExample {
            get {
                return ResourceManager.GetString("CustomerStreetExample", resourceCulture);
            }
        }
        
        internal static string CustomerStreetLabel {
            get {
                return ResourceManager.GetString("CustomerStreetLabel", resourceCulture);
            }
        }
        
        internal static string CustomerSuffix {
            get {
                return ResourceManager.GetString("CustomerSuffix", resourceCulture);
            }
        }
        
        internal static string CustomerSuffixExample {
            get {
                return ResourceManager.GetString("CustomerSuffixExample", resourceCulture);
            }
        }
        
        internal static string CustomerSuffixLabel {
            get {
                return ResourceManager.GetString("CustomerSuffixLabel", resourceCulture);
            }
        }
        
        internal static string CustomerTaxNum {
            get {
                return ResourceManager.GetString("CustomerTaxNum", resourceCulture);
            }
        }
        
        internal static string CustomerTaxNumExample {
            get {
                return ResourceManager.GetString("CustomerTaxNumExample", resourceCulture);
            }
        }
        
        internal static string CustomerTaxNumLabel {
            get {
                return ResourceManager.GetString("CustomerTaxNumLabel", resourceCulture);
            }
        }
        
        internal static string CustomerTelex {
            get {
                return ResourceManager.GetString("CustomerTelex", resourceCulture);
            }
        }
        
        internal static string CustomerTelexExample {
            get {
                return ResourceManager.GetString("CustomerTelexExample", resourceCulture);
            }
        }
        
        internal static string CustomerTelexLabel {
            get {
                return ResourceManager.GetString("CustomerTelexLabel", resourceCulture);
            }
        }
        
        internal static string CustomerZipCode {
            get {
                return ResourceManager.GetString("CustomerZipCode", resourceCulture);
            }
        }
        
        internal static string CustomerZipCodeExample {
            get {
                return ResourceManager.GetString("CustomerZipCodeExample", resourceCulture);
            }
        }
        
        internal static string CustomerZipCodeLabel {
            get {
                return ResourceManager.GetString("CustomerZipCodeLabel", resourceCulture);
            }
        }
        
        internal static string Dash {
            get {
                return ResourceManager.GetString("Dash", resourceCulture);
            }
        }
        
        internal static string DashDot {
            get {
                return ResourceManager.GetString("DashDot", resourceCulture);
            }
        }
        
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        internal static string DefaultLanguage {
            get {
                return ResourceManager.GetString("DefaultLanguage", resourceCulture);
            }
        }
        
        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        internal static string DeliveryFee {
            get {
                return ResourceManager.GetString("DeliveryFee", resourceCulture);
            }
        }
        
        internal static string DeliveryFeeExample {
            get {
                return ResourceManager.GetString("DeliveryFeeExample", resourceCulture);
            }
        }
        
        internal static string DeliveryFeeLabel {
            get {
                return ResourceManager.GetString("DeliveryFeeLabel", resourceCulture);
            }
        }
        
        internal static string DeliveryInfo {
            get {
                return ResourceManager.GetString("DeliveryInfo", resourceCulture);
            }
        }
        
        internal static string Discount {
            get {
                return ResourceManager.GetString("Discount", resourceCulture);
            }
        }
        
        internal static string DisplayedShifts {
            get {
                return ResourceManager.GetString("DisplayedShifts", resourceCulture);
            }
        }
        
        internal static string Dot {
            get {
                return ResourceManager.GetString("Dot", resourceCulture);
            }
        }
        
        internal static string DownPayment {
            get {
                return ResourceManager.GetString("DownPayment", resourceCulture);
            }
        }
        
        internal static string DownPaymentExample {
            get {
                return ResourceManager.GetString("DownPaymentExample", resourceCulture);
            }
        }
        
        internal static string DownPaymentLabel {
            get {
                return ResourceManager.GetString("DownPaymentLabel", resourceCulture);
            }
        }
        
        internal static string DuplicatedDesignLatinNameError {
            get {
                return ResourceManager.GetString("DuplicatedDesignLatinNameError", resourceCulture);
            }
        }
        
        internal static string DuplicatedDesignNameError {
            get {
                return ResourceManager.GetString("DuplicatedDesignNameError", resourceCulture);
            }
        }
        
        internal static string DuplicateGroupErrorMsg {
            get {
                return ResourceManager.GetString("DuplicateGroupErrorMsg", resourceCulture);
            }
        }
        
        internal static string EmployeeCard {
            get {
                return ResourceManager.GetString("EmployeeCard", resourceCulture);
            }
        }
        
        internal static string English {
            get {
                return ResourceManager.GetString("English", resourceCulture);
            }
        }
        
        internal static string ExchangeSalesReturnNet {
            get {
                return ResourceManager.GetString("ExchangeSalesReturnNet", resourceCulture);
            }
        }
        
        internal static string ExchangeSalesReturnNetExample {
            get {
                return ResourceManager.GetString("ExchangeSalesReturnNetExample", resourceCulture);
            }
        }
        
        internal static string Extra {
            get {
                return ResourceManager.GetString("Extra", resourceCulture);
            }
        }
        
        internal static string FieldIsRequired {
            get {
                return ResourceManager.GetString("FieldIsRequired", resourceCulture);
            }
        }
        
        internal static string FixedColumn {
            get {
                return ResourceManager.GetString("FixedColumn", resourceCulture);
            }
        }
        
        internal static string FooterInfo {
            get {
                return ResourceManager.GetString("FooterInfo", resourceCulture);
            }
        }
        
        internal static string GeneralInfo {
            get {
                return ResourceManager.GetString("GeneralInfo", resourceCulture);
            }
        }
        
        internal static string GridColumnChooser {
            get {
                return ResourceManager.GetString("GridColumnChooser", resourceCulture);
            }
        }
        
        internal static string GridGrouping {
            get {
                return ResourceManager.GetString("GridGrouping", resourceCulture);
            }
        }
        
        internal static string GroupColumnHeader {
            get {
                return ResourceManager.GetString("GroupColumnHeader", resourceCulture);
            }
        }
        
        internal static string HeaderInfo {
            get {
                return ResourceManager.GetString("HeaderInfo", resourceCulture);
            }
        }
        
        internal static string ImportAdditionalCopyPS {
            get {
                return ResourceManager.GetString("ImportAdditionalCopyPS", resourceCulture);
            }
        }
        
        internal static string IsDouble {
            get {
                return ResourceManager.GetString("IsDouble", resourceCulture);
            }
        }
        
        internal static string ItemAddition {
            get {
                return ResourceManager.GetString("ItemAddition", resourceCulture);
            }
        }
        
        internal static string ItemComposite {
            get {
                return ResourceManager.GetString("ItemComposite", resourceCulture);
            }
        }
        
        internal static string ItemCompositeExample {
            get {
                return ResourceManager.GetString("ItemCompositeExample", resourceCulture);
            }
        }
        
        internal static string ItemCompositeLabel {
            get {
                return ResourceManager.GetString("ItemCompositeLabel", resourceCulture);
            }
        }
        
        internal static string ItemDiscount {
            get {
                return ResourceManager.GetString("ItemDiscount", resourceCulture);
            }
        }
        
        internal static string ItemDiscountExample {
            get {
                return ResourceManager.GetString("ItemDiscountExample", resourceCulture);
            }
        }
        
        internal static string ItemExtraExample {
            get {
                return ResourceManager.GetString("ItemExtraExample", resourceCulture);
            }
        }
        
        internal static string ItemName {
            get {
                return ResourceManager.GetString("ItemName", resourceCulture);
            }
        }
        
        internal static string ItemNet {
            get {
                return ResourceManager.GetString("ItemNet", resourceCulture);
            }
        }
        
        internal static string ItemNetExample {
            get {
                return ResourceManager.GetString("ItemNetExample", resourceCulture);
            }
        }
        
        internal static string ItemPrice {
            get {
                return ResourceManager.GetString("ItemPrice", resourceCulture);
            }
        }
        
        internal static string ItemPriceExample {
            get {
                return ResourceManager.GetString("ItemPriceExample", resourceCulture);
            }
        }
        
        internal static string ItemPriceLabel {
            get {
                return ResourceManager.GetString("ItemPriceLabel", resourceCulture);
            }
        }
        
        internal static string ItemQty {
            get {
                return ResourceManager.GetString("ItemQty", resourceCulture);
            }
        }
        
        internal static string ItemQtyExample {
            get {
                return ResourceManager.GetString("ItemQtyExample", resourceCulture);
            }
        }
        
        internal static string ItemQtyLabel {
            get {
                return ResourceManager.GetString("ItemQtyLabel", resourceCulture);
            }
        }
        
        internal static string ItemsAddition {
            get {
                return ResourceManager.GetString("ItemsAddition", resourceCulture);
            }
        }
        
        internal static string ItemsAdditionTotal {
            get {
                return ResourceManager.GetString("ItemsAdditionTotal", resourceCulture);
            }
        }
        
        internal static string ItemsAdditionTotalExample {
            get {
                return ResourceManager.GetString("ItemsAdditionTotalExample", resourceCulture);
            }
        }
        
        internal static string ItemsCount {
            get {
                return ResourceManager.GetString("ItemsCount", resourceCulture);
            }
        }
        
        internal static string ItemsCountExample {
            get {
                return ResourceManager.GetString("ItemsCountExample", resourceCulture);
            }
        }
        
        internal static string ItemsDiscount {
            get {
                return ResourceManager.GetString("ItemsDiscount", resourceCulture);
            }
        }
        
        internal static string ItemsDiscountTotal {
            get {
                return ResourceManager.GetString("ItemsDiscountTotal", resourceCulture);
            }
        }
        
        internal static string ItemsDiscountTotalExample {
            get {
                return ResourceManager.GetString("ItemsDiscountTotalExample", resourceCulture);
            }
        }
        
        internal static string ItemSerialNumbers {
            get {
                return ResourceManager.GetString("ItemSerialNumbers", resourceCulture);
            }
        }
        
        internal static string ItemSerialNumbersExample {
            get {
                return ResourceManager.GetString("ItemSerialNumbersExample", resourceCulture);
            }
        }
        
        internal static string ItemSerialNumbersLabel {
            get {
                return ResourceManager.GetString("ItemSerialNumbersLabel", resourceCulture);
            }
        }
        
        internal static string ItemsQtyTotal {
            get {
                return ResourceManager.GetString("ItemsQtyTotal", resourceCulture);
            }
        }
        
        internal static string ItemsQtyTotalExample {
            get {
                return ResourceManager.GetString("ItemsQtyTotalExample", resourceCulture);
            }
        }
        
        internal static string ItemsTotal {
            get {
                return ResourceManager.GetString("ItemsTotal", resourceCulture);
            }
        }
        
        internal static string ItemsTotalExample {
            get {
                return ResourceManager.GetString("ItemsTotalExample", resourceCulture);
            }
        }
        
        internal static string ItemsValueNet {
            get {
                return ResourceManager.GetString("ItemsValueNet", resourceCulture);
            }
        }
        
        internal static string ItemsValueNetExample {
            get {
                return ResourceManager.GetString("ItemsValueNetExample", resourceCulture);
            }
        }
        
        internal static string ItemTax {
            get {
                return ResourceManager.GetString("ItemTax", resourceCulture);
            }
        }
        
        internal static string ItemTaxCode {
            get {
                return ResourceManager.GetString("ItemTaxCode", resourceCulture);
            }
        }
        
        internal static string ItemTaxCodeExample {
            get {
                return ResourceManager.GetString("ItemTaxCodeExample", resourceCulture);
            }
        }
        
        internal static string ItemTaxCodeLabel {
            get {
                return ResourceManager.GetString("ItemTaxCodeLabel", resourceCulture);
            }
        }
        
        internal static string ItemTaxPercentage {
            get {
                return ResourceManager.GetString("ItemTaxPercentage", resourceCulture);
            }
        }
        
        internal static string ItemUnit {
            get {
                return ResourceManager.GetString("ItemUnit", resourceCulture);
            }
        }
        
        internal static string ItemUnitExample {
            get {
                return ResourceManager.GetString("ItemUnitExample", resourceCulture);
            }
        }
        
        internal static string ItemUnitLabel {
            get {
                return ResourceManager.GetString("ItemUnitLabel", resourceCulture);
            }
        }
        
        internal static string ItemValue {
            get {
                return ResourceManager.GetString("ItemValue", resourceCulture);
            }
        }
        
        internal static string ItemValueExample {
            get {
                return ResourceManager.GetString("ItemValueExample", resourceCulture);
            }
        }
        
        internal static string ItemValueLabel {
            get {
                return ResourceManager.GetString("ItemValueLabel", resourceCulture);
            }
        }
        
        internal static string ItemVatExample {
            get {
                return ResourceManager.GetString("ItemVatExample", resourceCulture);
            }
        }
        
        internal static string LanguageChangeWarnMsg {
            get {
                return ResourceManager.GetString("LanguageChangeWarnMsg", resourceCulture);
            }
        }
        
        internal static string LineBreak {
            get {
                return ResourceManager.GetString("LineBreak", resourceCulture);
            }
        }
        
        internal static string LineBreakForItems {
            get {
                return ResourceManager.GetString("LineBreakForItems", resourceCulture);
            }
        }
        
        internal static string LineBreakForOrders {
            get {
                return ResourceManager.GetString("LineBreakForOrders", resourceCulture);
            }
        }
        
        internal static string MaterialCode {
            get {
                return ResourceManager.GetString("MaterialCode", resourceCulture);
            }
        }
        
        internal static string MaterialCodeExample {
            get {
                return ResourceManager.GetString("MaterialCodeExample", resourceCulture);
            }
        }
        
        internal static string MaterialCodeLabel {
            get {
                return ResourceManager.GetString("MaterialCodeLabel", resourceCulture);
            }
        }
        
        internal static string MaterialNameExample {
            get {
                return ResourceManager.GetString("MaterialNameExample", resourceCulture);
            }
        }
        
        internal static string MaterialsInfo {
            get {
                return ResourceManager.GetString("MaterialsInfo", resourceCulture);
            }
        }
        
        internal static string MatName {
            get {
                return ResourceManager.GetString("MatName", resourceCulture);
            }
        }
        
        internal static string Modify {
            get {
                return ResourceManager.GetString("Modify", resourceCulture);
            }
        }
        
        internal static string MTOperationTypePurchase {
            get {
                return ResourceManager.GetString("MTOperationTypePurchase", resourceCulture);
            }
        }
        
        internal static string MTOperationTypePurchaseReturn {
            get {
                return ResourceManager.GetString("MTOperationTypePurchaseReturn", resourceCulture);
            }
        }
        
        internal static string MTOperationTypeSales {
            get {
                return ResourceManager.GetString("MTOperationTypeSales", resourceCulture);
            }
        }
        
        internal static string MTOperationTypeSalesOrderDelivery {
            get {
                return ResourceManager.GetString("MTOperationTypeSalesOrderDelivery", resourceCulture);
            }
        }
        
        internal static string MTOperationTypeSalesOrderPickUp {
            get {
                return ResourceManager.GetString("MTOperationTypeSalesOrderPickUp", resourceCulture);
            }
        }
        
        internal static string MTOperationTypeSalesReturn {
            get {
                return ResourceManager.GetString("MTOperationTypeSalesReturn", resourceCulture);
            }
        }
        
        internal static string NetPrice {
            get {
                return ResourceManager.GetString("NetPrice", resourceCulture);
            }
        }
        
        internal static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }
        
        internal static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        internal static string OpenShifts {
            get {
                return ResourceManager.GetString("OpenShifts", resourceCulture);
            }
        }
        
        internal static string OrderCode {
            get {
                return ResourceManager.GetString("OrderCode", resourceCulture);
            }
        }
        
        internal static string OrderCodeBarcode {
            get {
                return ResourceManager.GetString("OrderCodeBarcode", resourceCulture);
            }
        }
        
        internal static string OrderDate {
            get {
                return ResourceManager.GetString("OrderDate", resourceCulture);
            }
        }
        
        internal static string OrderInfo {
            get {
                return ResourceManager.GetString("OrderInfo", resourceCulture);
            }
        }
        
        internal static string OrderInfoExample {
            get {
                return ResourceManager.GetString("OrderInfoExample", resourceCulture);
            }
        }
        
        internal static string OrderInfoLabel {
            get {
                return ResourceManager.GetString("OrderInfoLabel", resourceCulture);
            }
        }
        
        internal static string OrderItemInfo {
            get {
                return ResourceManager.GetString("OrderItemInfo", resourceCulture);
            }
        }
        
        internal static string OrderItemsValueNetExample {
            get {
                return ResourceManager.GetString("OrderItemsValueNetExample", resourceCulture);
            }
        }
        
        internal static string OrderNote {
            get {
                return ResourceManager.GetString("OrderNote", resourceCulture);
            }
        }
        
        internal static string OrderNumber {
            get {
                return ResourceManager.GetString("OrderNumber", resourceCulture);
            }
        }
        
        internal static string OrderNumberBarcode {
            get {
                return ResourceManager.GetString("OrderNumberBarcode", resourceCulture);
            }
        }
        
        internal static string OrderNumberLabel {
            get {
                return ResourceManager.GetString("OrderNumberLabel", resourceCulture);
            }
        }
        
        internal static string OrdersCount {
            get {
                return ResourceManager.GetString("OrdersCount", resourceCulture);
            }
        }
        
        internal static string OrdersCountExample {
            get {
                return ResourceManager.GetString("OrdersCountExample", resourceCulture);
            }
        }
        
        internal static string OrdersCountLabel {
            get {
                return ResourceManager.GetString("OrdersCountLabel", resourceCulture);
            }
        }
        
        internal static string OrdersValue {
            get {
                return ResourceManager.GetString("OrdersValue", resourceCulture);
            }
        }
        
        internal static string OrdersValueExample {
            get {
                return ResourceManager.GetString("OrdersValueExample", resourceCulture);
            }
        }
        
        internal static string OrdersValueLabel {
            get {
                return ResourceManager.GetString("OrdersValueLabel", resourceCulture);
            }
        }
        
        internal static string OrderTime {
            get {
                return ResourceManager.GetString("OrderTime", resourceCulture);
            }
        }
        
        internal static string OrderType {
            get {
                return ResourceManager.GetString("OrderType", resourceCulture);
            }
        }
        
        internal static string OrderTypeExample {
            get {
                return ResourceManager.GetString("OrderTypeExample", resourceCulture);
            }
        }
        
        internal static string OrderTypeLabel {
            get {
                return ResourceManager.GetString("OrderTypeLabel", resourceCulture);
            }
        }
        
        internal static string PDofTypeMatNotFound {
            get {
                return ResourceManager.GetString("PDofTypeMatNotFound", resourceCulture);
            }
        }
        
        internal static string PosCardAdderss {
            get {
                return ResourceManager.GetString("PosCardAdderss", resourceCulture);
            }
        }
        
        internal static string PosCardLocationPicture {
            get {
                return ResourceManager.GetString("PosCardLocationPicture", resourceCulture);
            }
        }
        
        internal static string PosCardLogo {
            get {
                return ResourceManager.GetString("PosCardLogo", resourceCulture);
            }
        }
        
        internal static string PosCardName {
            get {
                return ResourceManager.GetString("PosCardName", resourceCulture);
            }
        }
        
        internal static string PosCode {
            get {
                return ResourceManager.GetString("PosCode", resourceCulture);
            }
        }
        
        internal static string PosCodeExample {
            get {
                return ResourceManager.GetString("PosCodeExample", resourceCulture);
            }
        }
        
        internal static string PosCodeLabel {
            get {
                return ResourceManager.GetString("PosCodeLabel", resourceCulture);
            }
        }
        
        internal static string POSSDShiftDigest {
            get {
                return ResourceManager.GetString("POSSDShiftDigest", resourceCulture);
            }
        }
        
        internal static string POSSDShifts {
            get {
                return ResourceManager.GetString("POSSDShifts", resourceCulture);
            }
        }
        
        internal static string POSStationCode {
            get {
                return ResourceManager.GetString("POSStationCode", resourceCulture);
            }
        }
        
        internal static string POSStationName {
            get {
                return ResourceManager.GetString("POSStationName", resourceCulture);
            }
        }
        
        internal static string PosUser {
            get {
                return ResourceManager.GetString("PosUser", resourceCulture);
            }
        }
        
        internal static string PosUserExample {
            get {
                return ResourceManager.GetString("PosUserExample", resourceCulture);
            }
        }
        
        internal static string PosUserLabel {
            get {
                return ResourceManager.GetString("PosUserLabel", resourceCulture);
            }
        }
        
        internal static string PrintDesigner {
            get {
                return ResourceManager.GetString("PrintDesigner", resourceCulture);
            }
        }
        
        internal static string PrintDesignerManager {
            get {
                return ResourceManager.GetString("PrintDesignerManager", resourceCulture);
            }
        }
        
        internal static string PrintDesignIsUsed {
            get {
                return ResourceManager.GetString("PrintDesignIsUsed", resourceCulture);
            }
        }
        
        internal static string PrintDesignLanguageType {
            get {
                return ResourceManager.GetString("PrintDesignLanguageType", resourceCulture);
            }
        }
        
        internal static string PrintDesignModelIsNone {
            get {
                return ResourceManager.GetString("PrintDesignModelIsNone", resourceCulture);
            }
        }
        
        internal static string PrintDesignTypeColumnHeader {
            get {
                return ResourceManager.GetString("PrintDesignTypeColumnHeader", resourceCulture);
            }
        }
        
        internal static string PrintPatternFields {
            get {
                return ResourceManager.GetString("PrintPatternFields", resourceCulture);
            }
        }
        
        internal static string PrintPatternLatinName {
            get {
                return ResourceManager.GetString("PrintPatternLatinName", resourceCulture);
            }
        }
        
        internal static string PrintPatternName {
            get {
                return ResourceManager.GetString("PrintPatternName", resourceCulture);
            }
        }
        
        internal static string PrintPatternNumber {
            get {
                return ResourceManager.GetString("PrintPatternNumber", resourceCulture);
            }
        }
        
        internal static string PrintPatterns {
            get {
                return ResourceManager.GetString("PrintPatterns", resourceCulture);
            }
        }
        
        internal static string PrintPatternType {
            get {
                return ResourceManager.GetString("PrintPatternType", resourceCulture);
            }
        }
        
        internal static string PrintPatternTypeMaterialTX {
            get {
                return ResourceManager.GetString("PrintPatternTypeMaterialTX", resourceCulture);
            }
        }
        
        internal static string PrintPatternTypeReturnCoupon {
            get {
                return ResourceManager.GetString("PrintPatternTypeReturnCoupon", resourceCulture);
            }
        }
        
        internal static string PrintPatternTypeSalesOrders {
            get {
                return ResourceManager.GetString("PrintPatternTypeSalesOrders", resourceCulture);
            }
        }
        
        internal static string PrintPreview {
            get {
                return ResourceManager.GetString("PrintPreview", resourceCulture);
            }
        }
        
        internal static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        internal static string ResourceKeyPDTypeDriverOrdersSummary {
            get {
                return ResourceManager.GetString("ResourceKeyPDTypeDriverOrdersSummary", resourceCulture);
            }
        }
        
        internal static string ResourceKeyPDTypeSalesOrder {
            get {
                return ResourceManager.GetString("ResourceKeyPDTypeSalesOrder", resourceCulture);
            }
        }
        
        internal static string Sales {
            get {
                return ResourceManager.GetString("Sales", resourceCulture);
            }
        }
        
        internal static string SalesPerson {
            get {
                return ResourceManager.GetString("SalesPerson", resourceCulture);
            }
        }
        
        internal static string SalesPersonExample {
            get {
                return ResourceManager.GetString("SalesPersonExample", resourceCulture);
            }
        }
        
        internal static string SalesPersonLabel {
            get {
                return ResourceManager.GetString("SalesPersonLabel", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        internal static string SaveAsDefault {
            get {
                return ResourceManager.GetString("SaveAsDefault", resourceCulture);
            }
        }
        
        internal static string SaveDone {
            get {
                return ResourceManager.GetString("SaveDone", resourceCulture);
            }
        }
        
        internal static string ShfitCloseDate {
            get {
                return ResourceManager.GetString("ShfitCloseDate", resourceCulture);
            }
        }
        
        internal static string ShfitCode {
            get {
                return ResourceManager.GetString("ShfitCode", resourceCulture);
            }
        }
        
        internal static string ShfitEmployeeName {
            get {
                return ResourceManager.GetString("ShfitEmployeeName", resourceCulture);
            }
        }
        
        internal static string ShfitExternalOperationAmount {
            get {
                return ResourceManager.GetString("ShfitExternalOperationAmount", resourceCulture);
            }
        }
        
        internal static string ShfitFloatCash {
            get {
                return ResourceManager.GetString("ShfitFloatCash", resourceCulture);
            }
        }
        
        internal static string ShfitOpenDate {
            get {
                return ResourceManager.GetString("ShfitOpenDate", resourceCulture);
            }
        }
        
        internal static string ShfitOpeningCash {
            get {
                return ResourceManager.GetString("ShfitOpeningCash", resourceCulture);
            }
        }
        
        internal static string ShfitOpenState {
            get {
                return ResourceManager.GetString("ShfitOpenState", resourceCulture);
            }
        }
        
        internal static string ShfitPayCentralBox {
            get {
                return ResourceManager.GetString("ShfitPayCentralBox", resourceCulture);
            }
        }
        
        internal static string ShfitPaymentOperationCount {
            get {
                return ResourceManager.GetString("ShfitPaymentOperationCount", resourceCulture);
            }
        }
        
        internal static string ShfitPaymentOperationTotal {
            get {
                return ResourceManager.GetString("ShfitPaymentOperationTotal", resourceCulture);
            }
        }
        
        internal static string ShfitReceiveOperationCount {
            get {
                return ResourceManager.GetString("ShfitReceiveOperationCount", resourceCulture);
            }
        }
        
        internal static string ShfitReceiveOperationTotal {
            get {
                return ResourceManager.GetString("ShfitReceiveOperationTotal", resourceCulture);
            }
        }
        
        internal static string ShfitReturnSalesCount {
            get {
                return ResourceManager.GetString("ShfitReturnSalesCount", resourceCulture);
            }
        }
        
        internal static string ShfitReturnSalesTotal {
            get {
                return ResourceManager.GetString("ShfitReturnSalesTotal", resourceCulture);
            }
        }
        
        internal static string ShfitSalesCount {
            get {
                return ResourceManager.GetString("ShfitSalesCount", resourceCulture);
            }
        }
        
        internal static string ShfitSalesTotal {
            get {
                return ResourceManager.GetString("ShfitSalesTotal", resourceCulture);
            }
        }
        
        internal static string ShfitsCount {
            get {
                return ResourceManager.GetString("ShfitsCount", resourceCulture);
            }
        }
        
        internal static string ShfitStationName {
            get {
                return ResourceManager.GetString("ShfitStationName", resourceCulture);
            }
        }
        
        internal static string ShiftCash {
            get {
                return ResourceManager.GetString("ShiftCash", resourceCulture);
            }
        }
        
        internal static string ShiftCashDeficit {
            get {
                return ResourceManager.GetString("ShiftCashDeficit", resourceCulture);
            }
        }
        
        internal static string ShiftCashSurplus {
            get {
                return ResourceManager.GetString("ShiftCashSurplus", resourceCulture);
            }
        }
        
        internal static string ShiftCloseState {
            get {
                return ResourceManager.GetString("ShiftCloseState", resourceCulture);
            }
        }
        
        internal static string ShiftCode {
            get {
                return ResourceManager.GetString("ShiftCode", resourceCulture);
            }
        }
        
        internal static string ShiftCodeExample {
            get {
                return ResourceManager.GetString("ShiftCodeExample", resourceCulture);
            }
        }
        
        internal static string ShiftCodeLabel {
            get {
                return ResourceManager.GetString("ShiftCodeLabel", resourceCulture);
            }
        }
        
        internal static string ShiftDeficitSurplus {
            get {
                return ResourceManager.GetString("ShiftDeficitSurplus", resourceCulture);
            }
        }
        
        internal static string ShiftDetails {
            get {
                return ResourceManager.GetString("ShiftDetails", resourceCulture);
            }
        }
        
        internal static string ShiftDetailsSheet {
            get {
                return ResourceManager.GetString("ShiftDetailsSheet", resourceCulture);
            }
        }
        
        internal static string ShiftStartDate {
            get {
                return ResourceManager.GetString("ShiftStartDate", resourceCulture);
            }
        }
        
        internal static string ShiftStateStr {
            get {
                return ResourceManager.GetString("ShiftStateStr", resourceCulture);
            }
        }
        
        internal static string Solid {
            get {
                return ResourceManager.GetString("Solid", resourceCulture);
            }
        }
        
        internal static string SRCouponAmount {
            get {
                return ResourceManager.GetString("SRCouponAmount", resourceCulture);
            }
        }
        
        internal static string SRCouponAmountExample {
            get {
                return ResourceManager.GetString("SRCouponAmountExample", resourceCulture);
            }
        }
        
        internal static string SRCouponAmountLabel {
            get {
                return ResourceManager.GetString("SRCouponAmountLabel", resourceCulture);
            }
        }
        
        internal static string SRCouponExpiryDate {
            get {
                return ResourceManager.GetString("SRCouponExpiryDate", resourceCulture);
            }
        }
        
        internal static string SRCouponExpiryDateLabel {
            get {
                return ResourceManager.GetString("SRCouponExpiryDateLabel", resourceCulture);
            }
        }
        
        internal static string SRCouponExpiryDays {
            get {
                return ResourceManager.GetString("SRCouponExpiryDays", resourceCulture);
            }
        }
        
        internal static string SRCouponExpiryDaysExample {
            get {
                return ResourceManager.GetString("SRCouponExpiryDaysExample", resourceCulture);
            }
        }
        
        internal static string SRCouponExpiryDaysLabel {
            get {
                return ResourceManager.GetString("SRCouponExpiryDaysLabel", resourceCulture);
            }
        }
        
        internal static string SRTicketCode {
            get {
                return ResourceManager.GetString("SRTicketCode", resourceCulture);
            }
        }
        
        internal static string SRTicketCodeExample {
            get {
                return ResourceManager.GetString("SRTicketCodeExample", resourceCulture);
            }
        }
        
        internal static string SRTicketCodeLabel {
            get {
                return ResourceManager.GetString("SRTicketCodeLabel", resourceCulture);
            }
        }
        
        internal static string StationCard {
            get {
                return ResourceManager.GetString("StationCard", resourceCulture);
            }
        }
        
        internal static string StationName {
            get {
                return ResourceManager.GetString("StationName", resourceCulture);
            }
        }
        
        internal static string StationNameExample {
            get {
                return ResourceManager.GetString("StationNameExample", resourceCulture);
            }
        }
        
        internal static string StationNameLabel {
            get {
                return ResourceManager.GetString("StationNameLabel", resourceCulture);
            }
        }
        
        internal static string StationNumber {
            get {
                return ResourceManager.GetString("StationNumber", resourceCulture);
            }
        }
        
        internal static string StationNumberExample {
            get {
                return ResourceManager.GetString("StationNumberExample", resourceCulture);
            }
        }
        
        internal static string StationNumberLabel {
            get {
                return ResourceManager.GetString("StationNumberLabel", resourceCulture);
            }
        }
        
        internal static string TaxLocation {
            get {
                return ResourceManager.GetString("TaxLocation", resourceCulture);
            }
        }
        
        internal static string TaxLocationExample {
            get {
                return ResourceManager.GetString("TaxLocationExample", resourceCulture);
            }
        }
        
        internal static string TaxLocationLabel {
            get {
                return ResourceManager.GetString("TaxLocationLabel", resourceCulture);
            }
        }
        
        internal static string TaxNo {
            get {
                return ResourceManager.GetString("TaxNo", resourceCulture);
            }
        }
        
        internal static string TaxNoCode {
            get {
                return ResourceManager.GetString("TaxNoCode", resourceCulture);
            }
        }
        
        internal static string TaxNoCodeExample {
            get {
                return ResourceManager.GetString("TaxNoCodeExample", resourceCulture);
            }
        }
        
        internal static string TaxNoCodeLabel {
            get {
                return ResourceManager.GetString("TaxNoCodeLabel", resourceCulture);
            }
        }
        
        internal static string TaxNoExample {
            get {
                return ResourceManager.GetString("TaxNoExample", resourceCulture);
            }
        }
        
        internal static string TaxNoLabel {
            get {
                return ResourceManager.GetString("TaxNoLabel", resourceCulture);
            }
        }
        
        internal static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }
        
        internal static string TicketAddition {
            get {
                return ResourceManager.GetString("TicketAddition", resourceCulture);
            }
        }
        
        internal static string TicketAdditionExample {
            get {
                return ResourceManager.GetString("TicketAdditionExample", resourceCulture);
            }
        }
        
        internal static string TicketAddressName {
            get {
                return ResourceManager.GetString("TicketAddressName", resourceCulture);
            }
        }
        
        internal static string TicketAddressNameExample {
            get {
                return ResourceManager.GetString("TicketAddressNameExample", resourceCulture);
            }
        }
        
        internal static string TicketAddressNameLabel {
            get {
                return ResourceManager.GetString("TicketAddressNameLabel", resourceCulture);
            }
        }
        
        internal static string TicketAddressNameTime {
            get {
                return ResourceManager.GetString("TicketAddressNameTime", resourceCulture);
            }
        }
        
        internal static string TicketAddressNameTimeExample {
            get {
                return ResourceManager.GetString("TicketAddressNameTimeExample", resourceCulture);
            }
        }
        
        internal static string TicketAddressNameTimeLabel {
            get {
                return ResourceManager.GetString("TicketAddressNameTimeLabel", resourceCulture);
            }
        }
        
        internal static string TicketCode {
            get {
                return ResourceManager.GetString("TicketCode", resourceCulture);
            }
        }
        
        internal static string TicketCodeBarcode {
            get {
                return ResourceManager.GetString("TicketCodeBarcode", resourceCulture);
            }
        }
        
        internal static string TicketCodeExample {
            get {
                return ResourceManager.GetString("TicketCodeExample", resourceCulture);
            }
        }
        
        internal static string TicketCodeLable {
            get {
                return ResourceManager.GetString("TicketCodeLable", resourceCulture);
            }
        }
        
        internal static string TicketDate {
            get {
                return ResourceManager.GetString("TicketDate", resourceCulture);
            }
        }
        
        internal static string TicketDeliveryDate {
            get {
                return ResourceManager.GetString("TicketDeliveryDate", resourceCulture);
            }
        }
        
        internal static string TicketDeliveryDateLabel {
            get {
                return ResourceManager.GetString("TicketDeliveryDateLabel", resourceCulture);
            }
        }
        
        internal static string TicketDeliveryNumber {
            get {
                return ResourceManager.GetString("TicketDeliveryNumber", resourceCulture);
            }
        }
        
        internal static string TicketDeliveryNumberExample {
            get {
                return ResourceManager.GetString("TicketDeliveryNumberExample", resourceCulture);
            }
        }
        
        internal static string TicketDeliveryNumberLabel {
            get {
                return ResourceManager.GetString("TicketDeliveryNumberLabel", resourceCulture);
            }
        }
        
        internal static string TicketDeliveryTime {
            get {
                return ResourceManager.GetString("TicketDeliveryTime", resourceCulture);
            }
        }
        
        internal static string TicketDeliveryTimeLabel {
            get {
                return ResourceManager.GetString("TicketDeliveryTimeLabel", resourceCulture);
            }
        }
        
        internal static string TicketDiscount {
            get {
                return ResourceManager.GetString("TicketDiscount", resourceCulture);
            }
        }
        
        internal static string TicketDiscountExample {
            get {
                return ResourceManager.GetString("TicketDiscountExample", resourceCulture);
            }
        }
        
        internal static string TicketDriverName {
            get {
                return ResourceManager.GetString("TicketDriverName", resourceCulture);
            }
        }
        
        internal static string TicketDriverNameExample {
            get {
                return ResourceManager.GetString("TicketDriverNameExample", resourceCulture);
            }
        }
        
        internal static string TicketDriverNameLabel {
            get {
                return ResourceManager.GetString("TicketDriverNameLabel", resourceCulture);
            }
        }
        
        internal static string TicketInfo {
            get {
                return ResourceManager.GetString("TicketInfo", resourceCulture);
            }
        }
        
        internal static string TicketItemsInfo {
            get {
                return ResourceManager.GetString("TicketItemsInfo", resourceCulture);
            }
        }
        
        internal static string TicketNote {
            get {
                return ResourceManager.GetString("TicketNote", resourceCulture);
            }
        }
        
        internal static string TicketNoteLabel {
            get {
                return ResourceManager.GetString("TicketNoteLabel", resourceCulture);
            }
        }
        
        internal static string TicketNumber {
            get {
                return ResourceManager.GetString("TicketNumber", resourceCulture);
            }
        }
        
        internal static string TicketNumberBarcode {
            get {
                return ResourceManager.GetString("TicketNumberBarcode", resourceCulture);
            }
        }
        
        internal static string TicketNumberExample {
            get {
                return ResourceManager.GetString("TicketNumberExample", resourceCulture);
            }
        }
        
        internal static string TicketNumberLabel {
            get {
                return ResourceManager.GetString("TicketNumberLabel", resourceCulture);
            }
        }
        
        internal static string TicketOrderNumberLabel {
            get {
                return ResourceManager.GetString("TicketOrderNumberLabel", resourceCulture);
            }
        }
        
        internal static string TicketSalesmanCostCenterName {
            get {
                return ResourceManager.GetString("TicketSalesmanCostCenterName", resourceCulture);
            }
        }
        
        internal static string TicketSalesmanCostCenterNameExample {
            get {
                return ResourceManager.GetString("TicketSalesmanCostCenterNameExample", resourceCulture);
            }
        }
        
        internal static string TicketSalesmanCostCenterNameLabel {
            get {
                return ResourceManager.GetString("TicketSalesmanCostCenterNameLabel", resourceCulture);
            }
        }
        
        internal static string TicketSalesmanName {
            get {
                return ResourceManager.GetString("TicketSalesmanName", resourceCulture);
            }
        }
        
        internal static string TicketSalesmanNameExample {
            get {
                return ResourceManager.GetString("TicketSalesmanNameExample", resourceCulture);
            }
        }
        
        internal static string TicketSalesmanNameLabel {
            get {
                return ResourceManager.GetString("TicketSalesmanNameLabel", resourceCulture);
            }
        }
        
        internal static string TicketTaxCode {
            get {
                return ResourceManager.GetString("TicketTaxCode", resourceCulture);
            }
        }
        
        internal static string TicketTaxCodeExample {
            get {
                return ResourceManager.GetString("TicketTaxCodeExample", resourceCulture);
            }
        }
        
        internal static string TicketTaxCodeLabel {
            get {
                return ResourceManager.GetString("TicketTaxCodeLabel", resourceCulture);
            }
        }
        
        internal static string TicketTaxNo {
            get {
                return ResourceManager.GetString("TicketTaxNo", resourceCulture);
            }
        }
        
        internal static string TicketTaxNoExample {
            get {
                return ResourceManager.GetString("TicketTaxNoExample", resourceCulture);
            }
        }
        
        internal static string TicketTaxNoLabel {
            get {
                return ResourceManager.GetString("TicketTaxNoLabel", resourceCulture);
            }
        }
        
        internal static string TicketTime {
            get {
                return ResourceManager.GetString("TicketTime", resourceCulture);
            }
        }
        
        internal static string TicketTotals {
            get {
                return ResourceManager.GetString("TicketTotals", resourceCulture);
            }
        }
        
        internal static string TicketType {
            get {
                return ResourceManager.GetString("TicketType", resourceCulture);
            }
        }
        
        internal static string TicketTypeExample {
            get {
                return ResourceManager.GetString("TicketTypeExample", resourceCulture);
            }
        }
        
        internal static string TicketTypeLabel {
            get {
                return ResourceManager.GetString("TicketTypeLabel", resourceCulture);
            }
        }
        
        internal static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        internal static string TotalAddition {
            get {
                return ResourceManager.GetString("TotalAddition", resourceCulture);
            }
        }
        
        internal static string TotalAdditionExample {
            get {
                return ResourceManager.GetString("TotalAdditionExample", resourceCulture);
            }
        }
        
        internal static string TotalDiscount {
            get {
                return ResourceManager.GetString("TotalDiscount", resourceCulture);
            }
        }
        
        internal static string TotalDiscountExample {
            get {
                return ResourceManager.GetString("TotalDiscountExample", resourceCulture);
            }
        }
        
        internal static string Totals {
            get {
                return ResourceManager.GetString("Totals", resourceCulture);
            }
        }
        
        internal static string TotalTax {
            get {
                return ResourceManager.GetString("TotalTax", resourceCulture);
            }
        }
        
        internal static string TotalTaxExample {
            get {
                return ResourceManager.GetString("TotalTaxExample", resourceCulture);
            }
        }
        
        internal static string Transactions {
            get {
                return ResourceManager.GetString("Transactions", resourceCulture);
            }
        }
        
        internal static string UnfixedColumn {
            get {
                return ResourceManager.GetString("UnfixedColumn", resourceCulture);
            }
        }
        
        internal static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        internal static string Vat {
            get {
                return ResourceManager.GetString("Vat", resourceCulture);
            }
        }
        
        internal static string Wide {
            get {
                return ResourceManager.GetString("Wide", resourceCulture);
            }
        }
    }
}
