/*
 * One logged operation on an invoice. The type, status, message and creation time stay as the
 * strings the server sends.
 */
namespace elevator_desktop.Models
{
    public class ZatcaOperation
    {
        public int id { get; set; }
        public string invoice_number { get; set; }
        public string operation_type { get; set; }
        public string status { get; set; }
        public string message { get; set; }
        public string created_at { get; set; }
    }
}
