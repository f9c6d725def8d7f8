/*
 * Header section for return coupons: it adds a logo image, a bold centered name, an extra text
 * item and a line break. These use the keys that ReturnCouponHeaderPrintSectionLayout maps to rows
 * 0 to 3.
 */
using Valvovo.PosSmartDevice.Helpers;
using Valvovo.PosSmartDevice.Model.Sales.Sections;
using System;

namespace Valvovo.PosSmartDevice.Model.SalesReturnCoupon.Sections
{
    public class ReturnCouponHeaderPrintSection : PrintSection
    {
        public ReturnCouponHeaderPrintSection() : base(Helpers.LocalizationHelper.GetTextValue("HeaderInfo"))
        {
            this.ResourceId = "HeaderInfo";
            this.SectionType = Enum.PrintSectionType.Header;
        }

        protected override void LoadItems()
        {

            //  Add Logo by default
            this.AddSectionItem(Enum.PrintSectionItemType.Image, Enum.PrintSectionItemKey.PosLogo,
                "PosCardLogo", "", "", true);

            //  Add Pos Name
            PrintSectionItem PosItem = GetSectionItemByType(Valvovo.PosSmartDevice.Enum.PrintSectionItemType.MultiLineText, Enum.PrintSectionItemKey.PosName,
                Constants.Constants.PosCardName, Constants.Constants.PosCardName, "", true);
            // The name item's style starts from the section default and is changed to bold, size
            // 12 and centered before the item is added.
            PrintSectionItemStyle itStyle = this.GetDefaultItemStyle();
            itStyle.FontWeight = "Bold";
            itStyle.FontSize = 12;
            itStyle.Alignment = Enum.TextAlignment.Center;
            PosItem.ChangeItemStyle(itStyle);
            this.AddSectionItem(PosItem);

            //  Add Extra Text item
            this.AddExtraTextItem();
            this.AddLineBreakItem(Enum.PrintSectionItemKey.LineBreakForHeader);

        }

    }
}
