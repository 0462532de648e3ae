/*
 * Plain holder for an order reply: result code, error text, order and car numbers, two int fee
 * fields and an overtime string.
 */
namespace ParkBusiness.Entity
{
    public class DenyOrder
    {
        public string result_code { get; set; }
        public string error_msg { get; set; }
        public string orderno { get; set; }
        public string carnum { get; set; }
        public int total_fee { get; set; }   //总金额
        public int temp_fee { get; set; }    //临客车辆停车费
        public string overtime { get; set; }     //超时时间
    }
}
