/*
 * Print design for a sales return coupon: it sets its design type and loads four sections, namely
 * header, ticket info, customer info and footer.
 */
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Model.Sales.Sections;
using Valvovo.PosSmartDevice.Model.SalesReturnCoupon.Sections;
using Valvovo.PosSmartDevice.Model.SalesReturnCoupon.SectionLayouts;
using System;

namespace Valvovo.PosSmartDevice.Model.SalesReturnCoupon
{
    public class SalesReturnCouponPrintDesign : PrintDesign
    {
        public SalesReturnCouponPrintDesign() : base()
        {
            Type = PrintDesignType.SalesReturnCoupon;
        }

        /// <summary>
        /// Each section gets this design's Id as DesignId and a Number from 1 to 4 in the order
        /// added. CustomerInfoPrintSection is built with its default flag, so GCC is off, which
        /// means no tax location or tax code items and a 15-row layout.
        /// </summary>
        protected override void LoadSections()
        {
            Sections.Add(new ReturnCouponTicketHeaderPrintSection() { DesignId = Id, Number = 1 });
            Sections.Add(new ReturnCouponTicketInfoPrintSection() { DesignId = Id, Number = 2 });
            Sections.Add(new CustomerInfoPrintSection() { DesignId = Id, Number = 3 });
            Sections.Add(new ReturnCouponTicketFooterPrintSection() { DesignId = Id, Number = 4 });
        }
    }
}
