namespace Valvovo.PosSmartDevice.Model.DriverOrdersSummary.Sections
{
    /// <summary>
    /// Section class to represent the header section of the report
    /// </summary>
    class DriverOrdersSummaryHeaderPrintSection : SalesOrder.Sections.DeliveryInfoPrintSection
    {
        /// <summary>
        /// overridden SetStyle
        /// </summary>
        protected override void SetStyle(ref PrintSectionItem PosItem)
        {
            // Every item in this section is drawn bold at size 12. Only the item style is changed
            // here; the info and total sections also restyle the label.
            PrintSectionItemStyle style = GetDefaultItemStyle();
            style.FontWeight = "Bold";
            style.IsBold = true;
            style.FontSize = 12;
            PosItem.ChangeItemStyle(style);

        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DriverOrdersSummaryHeaderPrintSection(bool isGCCEnabled = false)
            : base(isGCCEnabled)
        {
        }

    }
}
