/*
 * Footer section for return coupons: it adds a card-location image from an embedded resource and
 * an extra text item, which ReturnCouponFooterPrintSectionLayout puts at rows 0 and 1. No layout
 * is built in this class.
 */
using Valvovo.PosSmartDevice.Constants;
using Valvovo.PosSmartDevice.Enum;
using System;

namespace Valvovo.PosSmartDevice.Model.SalesReturnCoupon.Sections
{
    public class ReturnCouponFooterPrintSection : PrintSection
    {

        public ReturnCouponFooterPrintSection() : base(Helpers.LocalizationHelper.GetTextValue("FooterInfo"))
        {
            this.ResourceId = "FooterInfo";
            this.SectionType = Enum.PrintSectionType.Footer;
        }

        protected override void LoadItems()
        {
            this.AddInternalImageItem(Enum.PrintSectionItemKey.PosCardLocationImage, Constants.Constants.PosCardLocationPicture,
                "/PosSmartDeviceCore;component/Images/posmap.png");
            this.AddExtraTextItem();
        }

    }
}
