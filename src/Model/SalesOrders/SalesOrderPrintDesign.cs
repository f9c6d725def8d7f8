/*
 * Builds the sales order print design from seven sections, numbered 1 to 7 in the order they are
 * added: ticket header, order info, customer info, materials, totals, delivery info and ticket
 * footer. LoadSections asks a new PrintDesignRepository once for the GCC flag. It hands that same
 * value to every section, along with this design's Id.
 */
using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.Model.Sales.Sections;
using Valvovo.PosSmartDevice.Model.SalesOrder.Sections;
using Valvovo.PosSmartDevice.Model.SalesOrders.Sections;
using Valvovo.PosSmartDevice.Enum;

namespace Valvovo.PosSmartDevice.Model.SalesOrders
{
    /// <summary>
    /// SalesOrder Print design class
    /// </summary>
    class SalesOrderPrintDesign : PrintDesign
    {
        /// <summary>
        /// GCC flag cached by LoadSections; it stays false until that method has run.
        /// </summary>
        bool isGCCEnabled = false;
        /// <summary>
        /// default constructor
        /// </summary>
        public SalesOrderPrintDesign() :
            base()
        {
            Type = PrintDesignType.SalesOrder;
        }
        
        /// <summary>
        /// Creates a new repository on each call, so every call asks it again. LoadSections calls
        /// this once and keeps the result.
        /// </summary>
        public bool IsGCCSystemEnabled()
        {
            PrintDesignRepository repository = new PrintDesignRepository();
            return repository.IsGCCSystemEnabled();
        }

        /// <summary>
        /// override LoadSections
        /// </summary>
        protected override void LoadSections()
        {
            isGCCEnabled = IsGCCSystemEnabled();
            base.Sections.Add(new TicketHeaderPrintSection(isGCCEnabled)
            {
                DesignId = Id,
                Number = 1
            });
            // The order info and totals sections carry their own layouts, defined in
            // SalesOrdersPrintSectionLayouts.
            base.Sections.Add(new SalesOrderInfoPrintSection(isGCCEnabled)
            {
                DesignId = Id,
                Number = 2
            });
            base.Sections.Add(new CustomerInfoPrintSection(isGCCEnabled)
            {
                DesignId = Id,
                Number = 3
            });
            // isOrder is set to true here, so the material section is built in its order form
            // inside a sales order design.
            base.Sections.Add(new MaterialInfoPrintSection(isGCCEnabled, isOrder: true)
            {
                DesignId = Id,
                Number = 4
            });
            base.Sections.Add(new SalesOrderTotalPrintSection(isGCCEnabled)
            {
                DesignId = Id,
                Number = 5
            });
            base.Sections.Add(new DeliveryInfoPrintSection(isGCCEnabled)
            {
                DesignId = Id,
                Number = 6
            });
            base.Sections.Add(new TicketFooterPrintSection(isGCCEnabled)
            {
                DesignId = Id,
                Number = 7
            });

        }
    }
}
