/*
 * The rule kinds a charge rule's ChargeType (and the first byte of its ChargeParam) holds, as
 * ElneRix.ChargeMoneyClass prices them: 0 standard, 1 a fixed amount per day, 2 day and night,
 * 3 by time.
 */
namespace ZendeVia
{
    public static class Tcc_ChargeType
    {
        public const int Standard = 0;
        public const int Count = 1;
        public const int DayNight = 2;
        public const int Time = 3;
    }
}
