/*
 * Builds the default receipt designs. A PrintDesign owns an ordered list of PrintSection objects,
 * and each section subclass fills its items in LoadItems with field, image, barcode, total and
 * line-break entries named by localized resource keys. SalesPrintDesign assembles six sections in
 * print order. Each Ticket* subclass and the item and ticket-info sections attach a default layout
 * from the Transaction namespace, which receives the section's Items list and the isGCCEnabled
 * flag. That flag is read once per design from PrintDesignRepository, passed to every section and
 * layout, and adds tax number, tax code and item tax code fields where set. PrintSectionItemStyle
 * and PrintSectionItemLayout hold each item's font and grid placement.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Helpers;
using DevExpress.Mvvm;
using System;
using Valvovo.PosSmartDevice.Constants;
using TextAlignment = Valvovo.PosSmartDevice.Enum.TextAlignment;

namespace Valvovo.PosSmartDevice.Model
{
    /// <summary>
    /// Font and alignment settings for one printed field or label, defaulting to 9 point, left
    /// aligned, normal weight, not italic.
    /// </summary>
    public class PrintSectionItemStyle : ViewModelBase
    {
        #region Properties
        /// <summary>
        /// Alignment, FontSize, FontWeight, FontFamily, Padding and IsItalic are plain
        /// auto-properties, so changing them raises no property-change notification; of this
        /// class's properties, only IsBold goes through GetProperty and SetProperty.
        /// </summary>
        public TextAlignment Alignment { get; set; }

        public double FontSize { get; set; }

        public string FontWeight { get; set; }

        public string FontFamily { get; set; }

        public double Padding { get; set; }

        public bool IsItalic { get; set; }

        /// <summary>
        /// IsBold and FontWeight are two views of one setting: setting IsBold rewrites FontWeight,
        /// but assigning FontWeight directly does not update IsBold.
        /// </summary>
        public bool IsBold
        {
            get
            {
                return GetProperty(() => IsBold);
            }

            set
            {
                // FontWeight is written before SetProperty runs, so it is rewritten even when
                // IsBold already holds the value. For example, with IsBold false and FontWeight
                // assigned "Bold" directly, setting IsBold to false writes "Normal" back.
                if (value)
                {
                    FontWeight = "Bold";
                }
                else
                {
                    FontWeight = "Normal";
                }

                SetProperty(() => IsBold, value);
            }
        }
        #endregion


        public PrintSectionItemStyle()
        {
            // FontFamily and Padding are not set here, so a new style starts with a null family
            // and zero padding.
            FontSize = 9;
            Alignment = TextAlignment.Left;
            FontWeight = "Normal";
            IsItalic = false;
            // Assigning IsBold after FontWeight runs the setter, which writes "Normal" back, so
            // the two stay consistent from construction.
            IsBold = FontWeight == "Bold";
        }
    }

    public class FooterPrintSection : PrintSection
    {
        /// <summary>
        /// The title text is looked up through LocalizationHelper with the same key that the body
        /// stores in ResourceId.
        /// </summary>
        public FooterPrintSection(bool isGCCEnabled = false)
            : base(LocalizationHelper.GetTextValue("FooterInfo"), isGCCEnabled)
        {
            ResourceId = "FooterInfo";
            SectionType = PrintSectionType.Footer;
        }

        protected override void LoadItems()
        {
            // The address field and its label share one 12 point style.
            PrintSectionItem item = GetSectionItemByType(PrintSectionItemType.Bool, PrintSectionItemKey.PosCardAddress, Constants.Constants.Address, Constants.Constants.AddressLabel, Constants.Constants.AddressExample);
            // Only the size of the style from GetDefaultItemStyle is changed, so its alignment and
            // weight stay at the default values.
            PrintSectionItemStyle defaultStyle = GetDefaultItemStyle();
            defaultStyle.FontSize = 12;
            item.ChangeItemStyle(defaultStyle);
            item.ChangeLableStyle(defaultStyle);

            this.AddSectionItem(item);
            // User cannot remove Location image 
            AddInternalImageItem(PrintSectionItemKey.PosCardLocationImage,
                Constants.Constants.PosCardLocationPicture,
                "/PosSmartDeviceCore;component/Images/posmap.png",
                true, false);
            // AddExtraTextItem is called after the location image, so the extra text follows it in
            // the item order.
            AddExtraTextItem();
        }
    }

    public class HeaderPrintSection : PrintSection
    {

        public HeaderPrintSection(bool isGCCEnabled = false)
            : base(LocalizationHelper.GetTextValue("HeaderInfo"), isGCCEnabled)
        {
            ResourceId = "HeaderInfo";
            SectionType = PrintSectionType.Header;
        }

        protected override void LoadItems()
        {
            // The logo goes first so it prints above the station name.
            AddSectionItem(PrintSectionItemType.Image, PrintSectionItemKey.PosLogo, "PosCardLogo", "", "");
            // The station name is a MultiLineText item, unlike the Bool fields below. It uses the
            // same constant for its resource and label keys and has no example text.
            PrintSectionItem item = GetSectionItemByType(PrintSectionItemType.MultiLineText, PrintSectionItemKey.PosName, Constants.Constants.PosCardName, Constants.Constants.PosCardName, "");
            // The name gets a bold, 12 point, centered style built on the default one.
            PrintSectionItemStyle defaultStyle = GetDefaultItemStyle();
            defaultStyle.FontWeight = "Bold";
            defaultStyle.FontSize = 12;
            defaultStyle.Alignment = TextAlignment.Center;
            item.ChangeItemStyle(defaultStyle);
            this.AddSectionItem(item);

            // Tax number and tax code fields exist only when regional tax rules apply; otherwise
            // the header holds just the logo, name, extra text and line break.
            if (isGCCEnabled)
            {
                item = GetSectionItemByType(PrintSectionItemType.Bool,
                    PrintSectionItemKey.TaxNo,
                    Constants.Constants.TaxNo,
                    Constants.Constants.TaxNoLabel,
                    Constants.Constants.TaxNoExample);
                // A style is taken again from GetDefaultItemStyle instead of reusing the name's
                // bold 12 point style, so the tax number gets only centered alignment on top of
                // the default.
                defaultStyle = GetDefaultItemStyle();
                defaultStyle.Alignment = TextAlignment.Center;
                item.ChangeItemStyle(defaultStyle);

                this.AddSectionItem(item);

                item = GetSectionItemByType(PrintSectionItemType.Bool,
                   PrintSectionItemKey.TaxNoCode,
                   Constants.Constants.TaxNoCode,
                   Constants.Constants.TaxNoCodeLabel,
                   Constants.Constants.TaxNoCodeExample);
                // The tax code likewise gets a fresh default style with centered alignment only.
                defaultStyle = GetDefaultItemStyle();
                defaultStyle.Alignment = TextAlignment.Center;
                item.ChangeItemStyle(defaultStyle);

                this.AddSectionItem(item);

            }


            AddExtraTextItem();

            // The line break is added last so it separates the header from the section that
            // follows.
            this.AddLineBreakItem(PrintSectionItemKey.LineBreakForHeader);

        }

    }

    /// <summary>
    /// Grid placement of one item inside a section layout. Unlike the style's plain properties, all
    /// four values are stored through the base's GetProperty and SetProperty.
    /// </summary>
    public class PrintSectionItemLayout : ViewModelBase
    {
        #region Properties

        public int Row
        {
            get { return GetProperty(() => Row); }
            set { SetProperty(() => Row, value); }
        }

        public int Column
        {
            get { return GetProperty(() => Column); }
            set { SetProperty(() => Column, value); }
        }

        public int RowSpan
        {
            get { return GetProperty(() => RowSpan); }
            set { SetProperty(() => RowSpan, value); }
        }

        public int ColumnSpan
        {
            get { return GetProperty(() => ColumnSpan); }
            set { SetProperty(() => ColumnSpan, value); }
        }
        #endregion


        #region CTORs

        /// <summary>
        /// An item starts at row 0, column 0 with both spans 0 until a derived layout's
        /// SetPositionOfItem assigns its position.
        /// </summary>
        public PrintSectionItemLayout()
        {
            Column = 0;
            Row = 0;
            ColumnSpan = 0;
            RowSpan = 0;
        }
        #endregion
    }

    /// <summary>
    /// Base for section layouts; row and column counts start at zero and the tax flag is kept for
    /// derived layouts to place tax fields.
    /// </summary>
    public abstract class PrintSectionLayout : ViewModelBase
    {

        #region Fields
        /// <summary>
        /// This flag is protected so derived layouts can read it, and it is assigned only in the
        /// constructor.
        /// </summary>
        protected bool isGCCEnabled;
        #endregion

        #region Properties

        public string ResourceText { get; set; }

        /// <summary>
        /// RowsCount and ColumnsCount start at zero, and nothing in this base class changes them.
        /// </summary>
        public int RowsCount { get; set; }

        public int ColumnsCount { get; set; }

        #endregion

        #region CTORs

        public PrintSectionLayout(string text, bool isGCCEnabled = false)
        {
            ResourceText = text;
            ColumnsCount = 0;
            RowsCount = 0;
            this.isGCCEnabled = isGCCEnabled;
        }

        #endregion

        /// <summary>
        /// Derived layouts assign the row and column of each item in the list.
        /// </summary>
        protected abstract void SetPositionOfItem(List<PrintSectionItem> items);

    }

    public class MaterialInfoPrintSection : PrintSection
    {
        #region CTORs

        /// <summary>
        /// One class serves both sales and order item lists: isOrder switches only the title and
        /// resource id. IsRepeated marks the section to print once per line item.
        /// </summary>
        public MaterialInfoPrintSection(bool isGCCEnabled = false, bool isOrder = false)
            : base(isOrder ? LocalizationHelper.GetTextValue("OrderItemInfo") : LocalizationHelper.GetTextValue("MaterialsInfo"), isGCCEnabled)
        {
            // The resource id matches the title key passed to the base: "OrderItemInfo" when
            // isOrder is true, "MaterialsInfo" otherwise.
            ResourceId = isOrder ? "OrderItemInfo" : "MaterialsInfo";
            SectionType = PrintSectionType.Materials;
            IsRepeated = true;
            // The layout receives this.Items, the same list that LoadItems fills, along with an
            // empty resource text and the isGCCEnabled flag.
            DefaultSectionLayout = new Transaction.SectionLayouts.MaterialInfoPrintSectionLayout(this.Items, string.Empty, isGCCEnabled);
        }
        #endregion

        #region Methods

        protected override void LoadItems()
        {
            // The item code has an empty label key and only a resource key and an example key.
            AddBoolItem(PrintSectionItemKey.ItemCode, "MaterialCode", string.Empty, "MaterialCodeExample");
            // The tax code field is inserted right after the item code so it keeps that position
            // when tax rules apply.
            if (isGCCEnabled)
            {
                AddBoolItem(PrintSectionItemKey.ItemTaxCode, Constants.Constants.ItemTaxCode,
                    Constants.Constants.ItemTaxCodeLabel, Constants.Constants.ItemTaxCodeExample);
            }
            AddBoolItem(PrintSectionItemKey.ItemName, "ItemName", string.Empty, "MaterialNameExample", false);
            AddBoolItem(PrintSectionItemKey.ItemNet, "ItemNet", string.Empty, "ItemNetExample", true, true);
            AddBoolItem(PrintSectionItemKey.ItemQty, "ItemQty", "ItemQtyLabel", "ItemQtyExample", true, true);
            AddBoolItem(PrintSectionItemKey.ItemUnit, "ItemUnit", "ItemUnitLabel", "ItemUnitExample", true, true);
            AddBoolItem(PrintSectionItemKey.ItemPrice, "ItemPrice", "ItemPriceLabel", "ItemPriceExample", true, true);
            AddBoolItem(PrintSectionItemKey.ItemValue, "ItemValue", "ItemValueLabel", "ItemValueExample");
            AddBoolItem(PrintSectionItemKey.ItemAddition, "ItemAddition", "Extra", "ItemExtraExample");
            AddBoolItem(PrintSectionItemKey.ItemDiscount, "ItemDiscount", "Discount", "ItemDiscountExample");
            AddBoolItem(PrintSectionItemKey.ItemTax, "ItemTax", "Vat", "ItemVatExample");
            AddBoolItem(PrintSectionItemKey.ItemSerialNumbers, "ItemSerialNumbers", "ItemSerialNumbersLabel", "ItemSerialNumbersExample");
            AddBoolItem(PrintSectionItemKey.ItemComposite, "ItemComposite", "ItemCompositeLabel", "ItemCompositeExample");
            // AddLineBreakForItems runs before the closing LineBreakForMaterialInfo break, so the
            // items' own break comes first in the list.
            AddLineBreakForItems();

            this.AddLineBreakItem(PrintSectionItemKey.LineBreakForMaterialInfo);
        }
        #endregion
    }

    public class TicketFooterPrintSection : FooterPrintSection
    {
        public TicketFooterPrintSection(bool isGCCEnabled = false)
            : base(isGCCEnabled)
        {
            // The ticket footer keeps every footer item and adds only a default layout, built over
            // the inherited Items list.
            DefaultSectionLayout = new Transaction.FooterPrintSectionLayout(this.Items, string.Empty, isGCCEnabled);
        }
    }

    public class TicketHeaderPrintSection : HeaderPrintSection
    {
        public TicketHeaderPrintSection(bool isGCCEnabled)
            : base(isGCCEnabled)
        {
            // As with the footer, the ticket header adds a default layout over the inherited Items
            // list and the isGCCEnabled flag.
            DefaultSectionLayout = new Transaction.HeaderPrintSectionLayout(this.Items, string.Empty, isGCCEnabled);
        }

        /// <summary>
        /// Left empty so that ticket headers add no extra items beyond the standard header ones.
        /// </summary>
        protected override void LoadSpecifiedItems()
        {
        }
    }

    public class TicketInfoPrintSection : PrintSection
    {
        public TicketInfoPrintSection(bool isGCCEnabled = false)
            : base(LocalizationHelper.GetTextValue("TicketInfo"), isGCCEnabled)
        {
            ResourceId = "TicketInfo";
            SectionType = PrintSectionType.TicketInfo;
            // The ticket info layout is built over this section's Items list, with an empty
            // resource text.
            DefaultSectionLayout = new Transaction.SectionLayouts.TicketInfoPrintSectionLayout(this.Items, string.Empty, isGCCEnabled);
        }

        protected override void LoadItems()
        {

            // Station and ticket identity fields come first, and they print in the order they are
            // added here.
            AddBoolItem(PrintSectionItemKey.POS_Num, "StationNumber", "StationNumberLabel", "StationNumberExample");
            AddBoolItem(PrintSectionItemKey.POS_Name, "StationName", "StationNameLabel", "StationNameExample");
            AddBoolItem(PrintSectionItemKey.TicketType, "TicketType", "TicketTypeLabel", "TicketTypeExample");
            AddBoolItem(PrintSectionItemKey.TicketNumber, "TicketNumber", "TicketNumberLabel", "TicketNumberExample");
            AddBoolItem(PrintSectionItemKey.TicketOrderNumber, "OrderNumber", "TicketOrderNumberLabel", "TicketNumberExample");

            // GetBoolSectionItem is used here instead of AddBoolItem, so the item's default value
            // can be replaced before AddSectionItem adds it.
            PrintSectionItem item = GetBoolSectionItem(PrintSectionItemKey.TicketDate, "TicketDate", "Date");
            // The sample date is fixed when the section is built, so a design preview shows the
            // build date, for example "[25-03-2024]".
            item.DefaultVal = string.Format(@"[{0}]", DateTime.Now.ToString("dd-MM-yyyy"));
            this.AddSectionItem(item);


            item = GetBoolSectionItem(PrintSectionItemKey.TicketTime, "TicketTime", "Time");
            // ToShortTimeString follows the current culture, so the marker swap below has an
            // effect only when that culture writes English AM/PM markers.
            string printedTime = DateTime.Now.ToShortTimeString();
            // For Arabic the AM/PM markers of the sample time are swapped for Arabic letters, so
            // "10:30 PM" previews as "10:30 م". Only the exact English markers are replaced.
            if (Valvovo.Net.App.Language == "ar")
            {
                printedTime = printedTime.Replace("AM", "ص").Replace("PM", "م");
            }
            // Unlike the date item, the time item also records ResourceDefaultValueId before its
            // sample value is set.
            item.ResourceDefaultValueId = "TicketTime";
            item.DefaultVal = string.Format(@"[{0}]", printedTime);

            this.AddSectionItem(item);

            AddBoolItem(PrintSectionItemKey.TicketCode, "TicketCode", "TicketCodeLable", "TicketCodeExample");
            AddBoolItem(PrintSectionItemKey.ShiftCode, "ShiftCode", "ShiftCodeLabel", "ShiftCodeExample");
            AddBoolItem(PrintSectionItemKey.PosUser, "PosUser", "PosUserLabel", "PosUserExample");
            AddBoolItem(PrintSectionItemKey.TicketNote, "TicketNote", "TicketNoteLabel", "TicketNote");
            AddBoolItem(PrintSectionItemKey.TicketSalesmanName, "TicketSalesmanName", "TicketSalesmanNameLabel", "TicketSalesmanNameExample");
            AddBoolItem(PrintSectionItemKey.TicketSalesmanCostCenterName, "TicketSalesmanCostCenterName", "TicketSalesmanCostCenterNameLabel", "TicketSalesmanCostCenterNameExample");
            // Both barcode fields use the same placeholder image in the designer.
            AddBarcodeItem(PrintSectionItemKey.TicketCodeBarcode, "TicketCodeBarcode", "/PosSmartDeviceCore;component/Images/barcode.png", true, false);
            AddBarcodeItem(PrintSectionItemKey.TicketNumberBarcode, "TicketNumberBarcode", "/PosSmartDeviceCore;component/Images/barcode.png", true, false);
            // The ticket info section ends with its own line-break key, after both barcodes.
            this.AddLineBreakItem(PrintSectionItemKey.LineBreakForTicketInfo);
        }
    }

    public class SalesPrintDesign : PrintDesign
    {

        /// <summary>
        /// This field has no initializer, so it is false until LoadSections assigns it. The base
        /// constructor calls LoadSections before this class's constructor body runs.
        /// </summary>
        private bool isGCCEnabled;
        #region CTORs

        public SalesPrintDesign()
        {
            // This line runs after the base constructor has already called LoadSections, so Type
            // still holds its default value while the sections are built.
            this.Type = PrintDesignType.Sales;
        }
        public bool IsGCCSystemEnabled()
        {
            // A new repository is created on every call, and LoadSections makes one call for each
            // design constructed.
            PrintDesignRepository repo = new PrintDesignRepository();
            return repo.IsGCCSystemEnabled();
        }

        #endregion

        /// <summary>
        /// The tax setting is read from the repository on every load, so each new design reflects
        /// the current setting.
        /// </summary>
        protected override void LoadSections()
        {
            isGCCEnabled = IsGCCSystemEnabled();

            // Section numbers 1 to 6 give the print order: header, ticket info, customer, items,
            // totals, footer. Every section shares the design Id.
            Sections.Add(new TicketHeaderPrintSection(isGCCEnabled)
            {
                DesignId = this.Id,
                Number = 1
            });

            Sections.Add(new TicketInfoPrintSection(isGCCEnabled)
            {
                DesignId = this.Id,
                Number = 2
            });

            // The customer section comes from the Sales.Sections namespace and gets the same flag
            // and design Id as the other sections.
            Sections.Add(new Sales.Sections.CustomerInfoPrintSection(isGCCEnabled)
            {
                DesignId = Id,
                Number = 3
            });

            Sections.Add(new MaterialInfoPrintSection(isGCCEnabled)
            {
                DesignId = this.Id,
                Number = 4
            });

            // TicketTotalPrintSection is used rather than TotalPrintSection because it also sets a
            // ResourceId and a default layout.
            Sections.Add(new TicketTotalPrintSection(isGCCEnabled)
            {
                DesignId = this.Id,
                Number = 5
            });

            Sections.Add(new TicketFooterPrintSection(isGCCEnabled)
            {
                DesignId = this.Id,
                Number = 6
            });
        }
    }

    public class TotalPrintSection : PrintSection
    {
        #region CTORs

        /// <summary>
        /// No ResourceId or DefaultSectionLayout is set here; TicketTotalPrintSection adds both.
        /// </summary>
        public TotalPrintSection(bool isGCCEnabled = false)
            : base(LocalizationHelper.GetTextValue("Totals"), isGCCEnabled)
        {
            this.SectionType = PrintSectionType.Totals;
        }
        #endregion

        #region Methods   

        protected override void LoadItems()
        {
            // Each total passes the same key for its resource text and its label. The totals print
            // in the order added, from the items total down to the total quantity, then a closing
            // line break.
            this.AddTotalItem(PrintSectionItemKey.ItemsTotal, "ItemsTotal", "ItemsTotal", "ItemsTotalExample");
            this.AddTotalItem(PrintSectionItemKey.ItemsDiscountTotal, "ItemsDiscountTotal", "ItemsDiscountTotal", "ItemsDiscountTotalExample");
            this.AddTotalItem(PrintSectionItemKey.TicketDiscount, "TicketDiscount", "TicketDiscount", "TicketDiscountExample");
            this.AddTotalItem(PrintSectionItemKey.TotalDiscount, "TotalDiscount", "TotalDiscount", "TotalDiscountExample");
            this.AddTotalItem(PrintSectionItemKey.ItemsAdditionTotal, "ItemsAdditionTotal", "ItemsAdditionTotal", "ItemsAdditionTotalExample");
            this.AddTotalItem(PrintSectionItemKey.TicketAddition, "TicketAddition", "TicketAddition", "TicketAdditionExample");
            this.AddTotalItem(PrintSectionItemKey.TotalAddition, "TotalAddition", "TotalAddition", "TotalAdditionExample");
            this.AddTotalItem(PrintSectionItemKey.TotalTax, "TotalTax", "TotalTax", "TotalTaxExample");
            this.AddTotalItem(PrintSectionItemKey.ExchangeSalesReturnNet, "ExchangeSalesReturnNet", "ExchangeSalesReturnNet", "ExchangeSalesReturnNetExample");
            this.AddTotalItem(PrintSectionItemKey.ItemsValueNet, "ItemsValueNet", "ItemsValueNet", "ItemsValueNetExample");
            this.AddTotalItem(PrintSectionItemKey.ItemsCount, "ItemsCount", "ItemsCount", "ItemsCountExample");
            this.AddTotalItem(PrintSectionItemKey.ItemsQtyTotal, "ItemsQtyTotal", "ItemsQtyTotal", "ItemsQtyTotalExample");
            this.AddLineBreakItem(PrintSectionItemKey.LineBreakForTotal);
        }
        #endregion
    }

    public class TicketTotalPrintSection : TotalPrintSection
    {
        public TicketTotalPrintSection(bool isGCCEnabled = false)
            : base(isGCCEnabled)
        {
            ResourceId = "Totals";
            DefaultSectionLayout = new Transaction.TotalPrintSectionLayout(this.Items, string.Empty, isGCCEnabled);
        }
    }

    /// <summary>
    /// The constructor calls the abstract LoadSections, so derived overrides run before their own
    /// constructor bodies. SalesPrintDesign therefore sets its tax flag inside LoadSections rather
    /// than in its constructor.
    /// </summary>
    public abstract class PrintDesign : ViewModel.ViewModelBase
    {
        /// <summary>
        /// This is called at the end of the PrintDesign constructor, after Id, Name, Sections and
        /// PrintLanguage are set, so overrides can read all of them.
        /// </summary>
        protected abstract void LoadSections();

        #region Properties

        /// <summary>
        /// Sections copy this Guid into DesignId when they are created. Because Guid is a value
        /// type, assigning a new Id later leaves existing sections with the old value.
        /// </summary>
        public Guid Id { get; set; }

        public int Number { get; set; }

        /// <summary>
        /// AllowEmptyStrings is false and the constructor sets Name to an empty string, so a new
        /// design fails this required check until a name is given.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessageResourceType = typeof(DevExpress.Xpf.LayoutControl.Resources), ErrorMessageResourceName = "FieldIsRequired")]
        public string Name
        {
            get { return GetProperty(() => Name); }
            set { SetProperty(() => Name, value); }
        }

        public string LatinName
        {
            get { return GetProperty(() => LatinName); }
            set { SetProperty(() => LatinName, value); }
        }

        public PrintDesignType Type
        {
            get { return GetProperty(() => Type); }
            set { SetProperty(() => Type, value); }
        }

        /// <summary>
        /// Setting the language also sets the text direction: English is left to right, Arabic and
        /// any other value right to left.
        /// </summary>
        public LanguageType PrintLanguage
        {
            get { return GetProperty(() => PrintLanguage); }
            set
            {
                // Direction is assigned before PrintLanguage is stored, so the direction change
                // happens first.
                switch (value)
                {
                    case LanguageType.Arabic:
                        Direction = FlowDirection.RightToLeft;
                        break;
                    case LanguageType.English:
                        Direction = FlowDirection.LeftToRight;
                        break;
                    default:
                        Direction = FlowDirection.RightToLeft;
                        break;
                }
                SetProperty(() => PrintLanguage, value);
            }
        }
        public FlowDirection Direction
        {
            get { return GetProperty(() => Direction); }
            set { SetProperty(() => Direction, value); }
        }

        /// <summary>
        /// This value is computed from PrintLanguage on each read and has no setter or stored
        /// value. Any language other than Arabic or English gives an empty string.
        /// </summary>
        public string PrintLanguageText
        {

            get
            {
                switch (PrintLanguage)
                {
                    case LanguageType.Arabic:
                        return LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyArabicLanguage);
                    case LanguageType.English:
                        return LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyEnglishLanguage);
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Design types without a case here return an empty description.
        /// </summary>
        public string TypeDesc
        {
            get
            {
                string res = string.Empty;
                switch (Type)
                {
                    case PrintDesignType.Sales:
                        res = LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyPDTypeMaterialTX);
                        break;
                    case PrintDesignType.SalesReturnCoupon:
                        res = LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyPDTypeReturnCoupon);
                        break;
                    case PrintDesignType.SalesOrder:
                        res = LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyPDTypeSalesOrder);
                        break;
                    case PrintDesignType.DriverOrdersSummary:
                        res = LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyPDTypeDriverOrdersSummary);
                        break;
                }

                return res;
            }
        }

        /// <summary>
        /// The constructor sets this to an empty list, and LoadSections then fills it in print
        /// order.
        /// </summary>
        public List<PrintSection> Sections
        {
            get { return GetProperty(() => Sections); }
            set { SetProperty(() => Sections, value); }
        }
        #endregion

        #region CTORs

        public PrintDesign()
        {
            this.Id = Guid.NewGuid();
            this.Name = string.Empty;
            this.LatinName = string.Empty;
            // The list must exist before the LoadSections call at the end of the constructor adds
            // sections to it.
            this.Sections = new List<PrintSection>();
            // A culture key containing "ar" anywhere selects Arabic, anything else English. An
            // empty or null key defaults to Arabic.
            string key = LocalizationHelper.Language;
            // For example, "ar-SA" gives Arabic with right-to-left direction and "en-US" gives
            // English with left-to-right, because the PrintLanguage setter also sets Direction.
            if (!string.IsNullOrEmpty(key))
            {
                if (key.Contains("ar"))
                {
                    this.PrintLanguage = LanguageType.Arabic;
                }
                else
                {
                    this.PrintLanguage = LanguageType.English;
                }
            }
            else
            {
                PrintLanguage = LanguageType.Arabic;
            }

            // This must stay last so that Id is already assigned when sections copy it into
            // DesignId.
            LoadSections();
        }
        #endregion
    }
}
