/*
 * A treasury with an optional branch and a responsible user, each held both by id and as an
 * object. It also has initial and current balances and an active flag.
 */
namespace elevator_desktop.Models
{
    public class Treasury
    {
        public int id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public int? branch_id { get; set; }
        public Branch branch { get; set; }
        public string location { get; set; }
        public User responsible_user { get; set; }
        public decimal initial_balance { get; set; }
        public decimal current_balance { get; set; }
        public bool is_active { get; set; }
        public string created_at { get; set; }
        public string updated_at { get; set; }
        public int? responsible_user_id { get; set; }
        public string BranchName => branch?.name;
        /// <summary>
        /// Maps is_active to two fixed Arabic labels, in the same way as Item.
        /// </summary>
        public string StatusName => is_active ? "نشط" : "غير نشط";
    }
}
