/*
 * Return-coupon footer section that attaches ReturnCouponFooterPrintSectionLayout to its items as
 * the default layout.
 */
namespace Valvovo.PosSmartDevice.Model.SalesReturnCoupon.Sections
{
    public class ReturnCouponTicketFooterPrintSection : ReturnCouponFooterPrintSection
    {
        public ReturnCouponTicketFooterPrintSection() : base()
        {
            this.DefaultSectionLayout = new SectionLayouts.ReturnCouponFooterPrintSectionLayout(this.Items, "");
        }
    }
}
