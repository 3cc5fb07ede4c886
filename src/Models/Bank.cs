/*
 * A bank with its code, branch and phone number.
 */
namespace elevator_desktop.Models
{
    public class Bank
    {
        public int id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public string branch { get; set; }
        public string phone { get; set; }
    }
}
