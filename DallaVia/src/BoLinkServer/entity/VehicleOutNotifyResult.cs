/*
 * Reply to an exit notice: state, order id, service name, trade number, payment type and channel,
 * exit channel id and error message.
 */
namespace BoLinkServer.entity
{
    public class VehicleOutNotifyResult
    {
        public int state { get; set; }

        public string order_id { get; set; }

        public string service_name { get; set; }

        public string trade_no { get; set; }

        public string pay_type { get; set; }

        public string pay_channel { get; set; }

        public string out_channel_id { get; set; }

        public string errmsg { get; set; }
    }
}
