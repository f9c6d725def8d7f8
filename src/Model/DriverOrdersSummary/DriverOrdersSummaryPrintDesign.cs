/*
 * Builds the driver orders summary print design. The constructor tags the design with its type.
 * LoadSections asks a PrintDesignRepository once whether GCC is enabled, then adds five sections:
 * ticket header, summary header, order info, totals and ticket footer. Each section gets that same
 * flag, this design's Id and a Number.
 */
using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Model.DriverOrdersSummary.Sections;
using Valvovo.PosSmartDevice.Model.SalesOrder.Sections;
using System;

namespace Valvovo.PosSmartDevice.Model.DriverOrdersSummary
{
    /// <summary>
    /// Print design class for model DriverOrdersSummary
    /// </summary>
    class DriverOrdersSummaryPrintDesign:PrintDesign
    {
        /// <summary>
        /// Holds the GCC flag read during LoadSections; it stays false until that method has run.
        /// </summary>
        bool isGCCEnabled = false;
        /// <summary>
        /// constructor
        /// </summary>
        public DriverOrdersSummaryPrintDesign()
            :base()
        {
            Type = PrintDesignType.DriverOrdersSummary;
        }
        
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
            // Read once here so every section below is built with the same flag. Each section's
            // Number is set on its own and is separate from the order of the Add calls.
            isGCCEnabled = IsGCCSystemEnabled();
            base.Sections.Add(new TicketHeaderPrintSection(isGCCEnabled)
            {
                DesignId = Id,
                Number = 1
            });
            base.Sections.Add(new DriverOrdersSummaryHeaderPrintSection(isGCCEnabled)
            {
                DesignId = Id,
                Number = 4
            });
            base.Sections.Add(new DriverOrdersSummaryInfoPrintSection(isGCCEnabled)
            {
                DesignId = Id,
                Number = 2
            });
            base.Sections.Add(new DriverOrdersSummaryTotalPrintSection(isGCCEnabled)
            {
                DesignId = Id,
                Number = 3
            });
            base.Sections.Add(new TicketFooterPrintSection(isGCCEnabled)
            {
                DesignId = Id,
                Number = 5
            });

        }
    }
}
