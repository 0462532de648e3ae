/*
 * Message for a lane-display payment QR code: order, entry time, plate, amount, parking duration
 * and URL.
 */
namespace DallaVia.LcdManager
{
    public class LcdQrcode
    {
        public string order_id { get; set; }
        public string in_time { get; set; }
        public string carnum { get; set; }
        public int sfmoney { get; set; }
        public long timeLength { get; set; }
        public string code_url { get; set; }


    }
}
