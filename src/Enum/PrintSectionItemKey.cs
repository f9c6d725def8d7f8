/*
 * Identifies each field that can appear on a printed layout, such as a logo, ticket details, line
 * item values, totals, customer data, delivery data or order summaries. Members sit in numbered
 * blocks with gaps between them, and each block beyond zero has at least one line-break key. Every
 * member has an explicit value, so reordering members keeps their numbers.
 */
namespace Valvovo.PosSmartDevice.Enum
{
    public enum PrintSectionItemKey
    {
        /// <summary>
        /// An item stored without a key.
        /// </summary>
        Normal = 0,

        /// <summary>
        /// The header block uses values 1 to 7 and includes two line-break keys.
        /// </summary>
        PosLogo = 1,
        PosName = 2,
        ExtraText = 3,
        LineBreakForHeader = 4,
        LineBreakForItems = 5,
        TaxNo = 6,
        TaxNoCode = 7,

        /// <summary>
        /// The ticket information block runs from 10 to 35 and leaves 8 and 9 unused.
        /// </summary>
        PosUser = 10,
        PosCode = 11,
        ShiftCode = 12,
        TicketCode = 13,
        TicketNumber = 14,
        TicketDate =15,
        TicketTime =16,
        TicketNote =17,
        TicketSalesmanName =18,
        TicketSalesmanCostCenterName =19,
        TicketCodeBarcode =20,
        TicketNumberBarcode =21,
        TicketType =22,
        LineBreakForTicketInfo =23,
        OrderType =24,
        TicketOrderNumber =25,
        SRCouponExpiryDate =26,
        SRCouponValue =27,
        SalesPerson = 28,
        SRCouponExpiryDays=29,
        TaxLocation=30,
        TicketTaxNo =31,
        TicketTaxCode=32,
        TicketDeliveryTime=33,
        TicketDeliveryDate=34,
        TicketAddressName=35,

        /// <summary>
        /// The line item block runs from 50 to 64 and ends with point of sale and composite keys.
        /// </summary>
        ItemName =50,
        ItemNet=51,
        ItemUnit=52,
        ItemPrice=53,
        ItemQty=54,
        ItemValue=55,
        ItemDiscount=56,
        ItemAddition=57,
        ItemTax=58,
        ItemSerialNumbers=59,
        ItemCode=60,
        LineBreakForMaterialInfo =61,
        POS_Num = 62,
        POS_Name = 63,
        ItemComposite = 64,

        /// <summary>
        /// The totals and footer block uses 100 to 115, leaves 116 to 119 free, and then continues
        /// with 120 to 122.
        /// </summary>
        ItemsTotal =100,
        ItemsDiscountTotal=101,
        ItemsAdditionTotal=102,
        TicketDiscount=103,
        TicketAddition=104,
        TotalDiscount=105,
        TotalAddition=106,
        TotalTax=107,
        ExchangeSalesReturnNet=108,
        ItemsValueNet=109,
        ItemsCount=110,
        ItemsQtyTotal=111,
        ItemTaxCode = 112,
        DownPayment=113,
        DeliveryFee=114,
        LineBreakForTotal =115,
        ExtraFooterText=120,
        PosCardLocationImage=121,
        PosCardAddress=122,

        /// <summary>
        /// The customer block runs from 200 to 229, and LineBreakCustomer closes it.
        /// </summary>
        CustomerName = 200,
        CustomerLatinName =201,
        CustomerPrefix =202,
        CustomerSuffix =203,
        CustomerAccountCode =204,
        CustomerAccountName =205,
        CustomerAccountLatinName =206,
        CustomerNationality =207,
        CustomerAddressName =208,
        CustomerNotes = 209,
        CustomerCountry =210,
        CustomerCity =211,
        CustomerArea =212,
        CustomerStreet =213,
        CustomerZipCode =214,
        CustomerPOBox =215,
        CustomerBulidingNumber =216,
        CustomerFloorNumber =217,
        CustomerDetails =218,
        CustomerPhone1 =219,
        CustomerPhone2 =220,
        CustomerMobile =221,
        CustomerPager =222,
        CustomerFax =223,
        CustomerTelex =224,
        CustomerEmail =225,
        CustomerTaxNum=226,
        CustomerTaxCode=227,
        CustomerTaxLocation=228,
        LineBreakCustomer =229,

        /// <summary>
        /// The delivery block uses 300 to 302.
        /// </summary>
        TicketDriverName=300,
        TicketDeliveryNumber=301,
        LineBreakDelivery = 302,

        /// <summary>
        /// The order summary block uses 400 to 402.
        /// </summary>
        OrdersValue = 400,
        OrdersCount = 401,
        LineBreakOrdersSummary = 402,
    }
}
