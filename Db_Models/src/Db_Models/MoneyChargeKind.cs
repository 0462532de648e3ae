/*
 * Holds payment-method codes as string constants, so callers compare charge kinds by fixed
 * two-character codes.
 */
namespace Db_Models
{
    public struct MoneyChargeKind
    {
        public const string CashPay = "01";
        public const string DeductPay = "02";
        public const string UnionPay = "03";
        public const string WeiXinPay = "04";
        public const string AliPay = "05";
        public const string OtherPay = "06";
        public const string CcbPay = "07";
        public const string RobotCashPay = "08";
        public const string CcbPay_SZ = "09";
        /// <summary>
        /// Codes are not consecutive: this is "99" and ETCPay is "21".
        /// </summary>
        public const string BolinkPay = "99";
        public const string ETCPay = "21";
    }
}
