/*
 * Reply to an order query: state and error text, park and order ids, query number, duration,
 * derate money and duration, free-exit and query times, price and total.
 */
namespace BoLinkServer.entity
{
    public class QueryOrderResult
    {
        public string service_name { get; set; }

        public string data_target { get; set; }

        public int state { get; set; }

        public int free_out_time { get; set; }

        public int query_time { get; set; }

        public long duration { get; set; }

        public long derate_money { get; set; }

        public long derate_duration { get; set; }

        public string park_id { get; set; }

        public string order_id { get; set; }

        public string query_order_no { get; set; }

        public string errmsg { get; set; }

        public string price { get; set; }

        public string total { get; set; }
    }
}
