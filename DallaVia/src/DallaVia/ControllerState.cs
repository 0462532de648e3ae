/*
 * Request kinds a lane's LCD pay unit is sent (the type argument of LCDPayMoneyDelegate and
 * Tcc_LcdSmallControl.playSound). StartPayMoney (99) asks the unit to show the payment QR code;
 * the PelbeLix video cell sends the same request as the number 99.
 */
namespace DallaVia
{
    public class ControllerState
    {
        public static class ControllerType
        {
            public const int StartPayMoney = 99;
        }
    }
}
