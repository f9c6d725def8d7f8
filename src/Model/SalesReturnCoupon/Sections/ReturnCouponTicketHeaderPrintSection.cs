/*
 * Return-coupon header section that attaches ReturnCouponHeaderPrintSectionLayout to its items as
 * the default layout.
 */
namespace Valvovo.PosSmartDevice.Model.SalesReturnCoupon.Sections
{
    public class ReturnCouponTicketHeaderPrintSection : ReturnCouponHeaderPrintSection
    {
        public ReturnCouponTicketHeaderPrintSection() : base()
        {
            this.DefaultSectionLayout = new SectionLayouts.ReturnCouponHeaderPrintSectionLayout(this.Items, "");
        }
    }
}
