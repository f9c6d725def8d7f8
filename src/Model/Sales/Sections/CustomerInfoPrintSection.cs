/*
 * Sets up the customer-info section of a print design: it registers a set of optional customer
 * fields and builds the default layout that places them. The constructor passes the localized
 * section title and the GCC flag to the base. It then creates a CustomerInfoPrintSectionLayout
 * over this.Items, so the layout positions whatever Items holds at that moment. LoadItems adds
 * each field with resource ids for its text, label and example. It adds the tax location and tax
 * code fields only when GCC is enabled, and ends with a line break.
 */
namespace Valvovo.PosSmartDevice.Model.Sales.Sections
{
    public class CustomerInfoPrintSection : PrintSection
    {
        /// <summary>
        /// The same "CustomerInfo" key serves as the localized title and as ResourceId.
        /// isGCCEnabled goes both to the base and to the layout. The layout uses the parameter for
        /// its row count and the base member for the line break row, so the two values should
        /// agree.
        /// </summary>
        public CustomerInfoPrintSection(bool isGCCEnabled = false) : base(Helpers.LocalizationHelper.GetTextValue("CustomerInfo"), isGCCEnabled)
        {
            this.ResourceId = "CustomerInfo";
            this.SectionType = Enum.PrintSectionType.CustomerInfo;
            this.IsRepeated = false;
            // string.Empty is passed as the layout's resource text. If Items is null at this
            // point, the layout sets no grid size and places nothing.
            this.DefaultSectionLayout = new SectionLayouts.CustomerInfoPrintSectionLayout(this.Items, string.Empty, isGCCEnabled);
        }

        /// <summary>
        /// The layout places each item by key, so reordering these calls changes the list order but
        /// not the grid cells. Each AddBoolItem call pairs the key with resource ids for the field
        /// text, its label and its example value.
        /// </summary>
        protected override void LoadItems()
        {
            AddBoolItem(Enum.PrintSectionItemKey.CustomerName, "CustomerName", "CustomerNameLabel", "CustomerNameExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerLatinName, "CustomerLatinName", "CustomerLatinNameLabel", "CustomerLatinNameExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerPrefix, "CustomerPrefix", "CustomerPrefixLabel", "CustomerPrefixExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerSuffix, "CustomerSuffix", "CustomerSuffixLabel", "CustomerSuffixExample");

            AddBoolItem(Enum.PrintSectionItemKey.CustomerAccountCode, "CustomerAccountCode", "CustomerAccountCodeLabel", "CustomerAccountCodeExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerAccountName, "CustomerAccountName", "CustomerAccountNameLabel", "CustomerAccountNameExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerAccountLatinName, "CustomerAccountLatinName", "CustomerAccountLatinNameLabel", "CustomerAccountLatinNameExample");

            AddBoolItem(Enum.PrintSectionItemKey.CustomerNationality, "CustomerNationality", "CustomerNationalityLabel", "CustomerNationalityExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerAddressName, "CustomerAddressName", "CustomerAddressNameLabel", "CustomerAddressNameExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerNotes, "CustomerNotes", "CustomerNotesLabel", "CustomerNotesExample");


            AddBoolItem(Enum.PrintSectionItemKey.CustomerCountry, "CustomerCountry", "CustomerCountryLabel", "CustomerCountryExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerCity, "CustomerCity", "CustomerCityLabel", "CustomerCityExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerArea, "CustomerArea", "CustomerAreaLabel", "CustomerAreaExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerStreet, "CustomerStreet", "CustomerStreetLabel", "CustomerStreetExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerZipCode, "CustomerZipCode", "CustomerZipCodeLabel", "CustomerZipCodeExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerPOBox, "CustomerPOBox", "CustomerPOBoxLabel", "CustomerPOBoxExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerBulidingNumber, "CustomerBulidingNumber", "CustomerBulidingNumberLabel", "CustomerBulidingNumberExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerFloorNumber, "CustomerFloorNumber", "CustomerFloorNumberLabel", "CustomerFloorNumberExample");

            AddBoolItem(Enum.PrintSectionItemKey.CustomerDetails, "CustomerDetails", "CustomerDetailsLabel", "CustomerDetailsExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerPhone1, "CustomerPhone1", "CustomerPhone1Label", "CustomerPhone1Example");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerPhone2, "CustomerPhone2", "CustomerPhone2Label", "CustomerPhone2Example");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerMobile, "CustomerMobile", "CustomerMobileLabel", "CustomerMobileExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerPager, "CustomerPager", "CustomerPagerLabel", "CustomerPagerExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerFax, "CustomerFax", "CustomerFaxLabel", "CustomerFaxExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerTelex, "CustomerTelex", "CustomerTelexLabel", "CustomerTelexExample");
            AddBoolItem(Enum.PrintSectionItemKey.CustomerEmail, "CustomerEmail", "CustomerEmailLabel", "CustomerEmailExample");

            // Tax location and tax code take their resource ids from Constants rather than literal
            // strings and exist only with GCC. The layout gives them cells (13,0) and (14,0) and
            // sizes the grid to 16 rows in that case.
            if (this.isGCCEnabled)
            {
                AddBoolItem(Enum.PrintSectionItemKey.CustomerTaxLocation, Constants.Constants.TaxLocation, Constants.Constants.TaxLocationLabel, Constants.Constants.TaxLocationExample);
            }

            // The tax number is added whether or not GCC is enabled, so row 13 always has this
            // item in its second column.
            AddBoolItem(Enum.PrintSectionItemKey.CustomerTaxNum, "CustomerTaxNum", "CustomerTaxNumLabel", "CustomerTaxNumExample");
            if (this.isGCCEnabled)
            {
                AddBoolItem(Enum.PrintSectionItemKey.CustomerTaxCode, Constants.Constants.TicketTaxCode, Constants.Constants.TicketTaxCodeLabel, Constants.Constants.TicketTaxCodeExample);
            }

            // The line break is added last, and its row, 14 or 15, follows the GCC flag.
            AddLineBreakItem(Enum.PrintSectionItemKey.LineBreakCustomer);
        }

    }
}
