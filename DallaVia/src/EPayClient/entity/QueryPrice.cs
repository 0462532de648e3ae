/*
 * Price query request naming the plate, order, channel, park, query number and service.
 */
namespace EPayClient.entity
{
    public class QueryPrice
    {
        public string car_number { get; set; }

        public string service_name { get; set; }

        public string order_id { get; set; }

        public string channel_id { get; set; }

        public string query_order_no { get; set; }

        public string park_id { get; set; }
    }
}
