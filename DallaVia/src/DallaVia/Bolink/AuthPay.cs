/*
 * Message classes: an authorised payment carrying pay code, plate, order id, amount and signature,
 * and a telephone number record, each stamped with transtime.
 */
namespace DallaVia.Bolink
{
    public class AuthPay
    {
        public long transtime { get; set; }

        public string pay_code { get; set; }

        public string carnum { get; set; }

        public string orderid { get; set; }

        public string sfmoney { get; set; }

        public string sign { get; set; }

  
    }

    public class TelephoneType
    {
        public long transtime { get; set; }

        public string TelNo { get; set; }
    }

}
