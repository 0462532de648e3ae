/*
 * Cash payment record: state, plate, order id and number, received and order amounts, and
 * transtime.
 */
namespace DallaVia.LcdManager
{
    public class RobotCashPay
    {
        public int state { get; set; }

        public string carnum { get; set; }

        public string order_id { get; set; }

        public string orderno { get; set; }

        public double receive_money { get; set; }

        public double order_money { get; set; }

        public long transtime { get; set; }
    }
}
