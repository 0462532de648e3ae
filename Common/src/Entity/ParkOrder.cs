/*
 * Plain data holders. ParkOrder carries an order reply: result code, error text, order and car
 * numbers, an int fee, and entry and parking times as text. Result carries a code and a message.
 */
namespace Entity
{
    public class ParkOrder
    {
        public string result_code { get; set; }
        public string error_msg { get; set; }
        public string orderno { get; set; }
        public string carnum { get; set; }
        public int total_fee { get; set; }
        public string intime { get; set; }
        public string parktime { get; set; }
    }

    public class  Result
    {
        public string result_code { get; set; }
        public string result_msg { get; set; }
    }
}
