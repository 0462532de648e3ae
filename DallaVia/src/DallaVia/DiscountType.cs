/*
 * Kinds of parking coupon (Report_Discount.DiscountType), numbered as the coupon report and the
 * coupon kind list of 022 number them: 0 amount off, 1 time off, 2 whole fee off.
 */
namespace DallaVia
{
    public enum DiscountType
    {
        /// <summary>金额减免: DiscountValue yuan off the fee.</summary>
        ReduceMoney = 0,
        /// <summary>时间减免: DiscountValue minutes off the stay.</summary>
        FreeTime = 1,
        /// <summary>The time coupon as the exit dialog names it (shown in minutes).</summary>
        Times = 1,
        /// <summary>全部减免: the whole fee off.</summary>
        FreeMoney = 2
    }
}
