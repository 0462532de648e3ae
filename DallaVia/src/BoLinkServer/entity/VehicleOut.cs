/*
 * Exit notice for the payment service. It carries the plate, the entry and exit times as second
 * counts, operator codes, duration, types, payment type and auth code, free spaces, amounts, order
 * id, free reason, channel ids and a remark. BolinkHelper fills the notice but never sets
 * reduce_amount or remark.
 */
namespace BoLinkServer.entity
{
    public class VehicleOut
    {
        public string service_name { get; set; }

        public string car_number { get; set; }

        public int in_time { get; set; }

        public int out_time { get; set; }

        public string uid { get; set; }

        public string ouid { get; set; }

        public long duration { get; set; }

        public string car_type { get; set; }

        public string c_type { get; set; }

        public string out_type { get; set; }

        public string pay_type { get; set; }

        public string auth_code { get; set; }

        public long empty_plot { get; set; }

        public string total { get; set; }

        public string order_id { get; set; }

        public string freereasons { get; set; }

        public string out_channel_id { get; set; }

        public string in_channel_id { get; set; }

        public string reduce_amount { get; set; }

        public string amount_receivable { get; set; }

        public string remark { get; set; }
    }
}
