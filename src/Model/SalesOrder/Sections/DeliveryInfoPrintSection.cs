/*
 * Defines the delivery-info section: it adds driver name and delivery number fields through a
 * style hook, then a line break, and builds a DeliveryInfoPrintSectionLayout over the items.
 */
using System;


namespace Valvovo.PosSmartDevice.Model.SalesOrder.Sections
{
    class DeliveryInfoPrintSection : PrintSection
    {
        public DeliveryInfoPrintSection(bool isGCCEnabled = false) : base(Helpers.LocalizationHelper.GetTextValue("DeliveryInfo"), isGCCEnabled)
        {
            this.ResourceId = "DeliveryInfo";
            this.SectionType = Enum.PrintSectionType.DeliveryInfo;
            this.DefaultSectionLayout = new SectionLayouts.DeliveryInfoPrintSectionLayout(this.Items, string.Empty, isGCCEnabled);
        }

        protected override void LoadItems()
        {
            AddItemsWithStyle(Enum.PrintSectionItemKey.TicketDriverName, "TicketDriverName",
                "TicketDriverNameLabel", "TicketDriverNameExample");
            AddItemsWithStyle(Enum.PrintSectionItemKey.TicketDeliveryNumber, "TicketDeliveryNumber",
                "TicketDeliveryNumberLabel", "TicketDeliveryNumberExample");
            AddLineBreakItem(Enum.PrintSectionItemKey.LineBreakDelivery);
        }

        /// <summary>
        /// Builds a bool item with GetBoolSectionItem and hands it to SetStyle by reference, so an
        /// override can change or replace it, then adds the result. In the calls above, the label
        /// resource id arrives as value and the example id as defValue. isOptional defaults to true
        /// and isSelectd to false.
        /// </summary>
        protected void AddItemsWithStyle(Enum.PrintSectionItemKey key, string resourceText, string value = "", string defValue = "",
            bool isOptional = true, bool isSelectd = false)
        {
            PrintSectionItem PosItem = GetBoolSectionItem(key, resourceText, value, defValue, isOptional, isSelectd);
            SetStyle(ref PosItem);
            AddSectionItem(PosItem);
        }

        /// <summary>
        /// Does nothing here, so items keep the style GetBoolSectionItem gave them unless a
        /// subclass overrides this method.
        /// </summary>
        protected virtual void SetStyle(ref PrintSectionItem PosItem)
        {
        }
    }
}
