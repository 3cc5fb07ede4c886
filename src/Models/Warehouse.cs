/*
 * A warehouse with its managers. Two computed properties give Arabic display text.
 */
using System.Collections.Generic;
using System.Linq;

namespace elevator_desktop.Models
{
    public class Warehouse
    {
        public int id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string address { get; set; }
        public string description { get; set; }
        public bool is_active { get; set; }
        public List<User> managers { get; set; }
        /// <summary>
        /// Arabic words for active or inactive.
        /// </summary>
        public string StatusName => is_active ? "نشط" : "غير نشط";
        /// <summary>
        /// Manager names joined with an Arabic comma, or a dash when the list is null or empty.
        /// </summary>
        public string ManagersNames => managers == null || managers.Count == 0 ? "-" : string.Join("، ", managers.Select(m => m.name));
    }
}
