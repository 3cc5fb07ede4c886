/*
 * A cost center with an optional budget, type, category and parent. Each link is kept both as a
 * nullable id and as a nested object.
 */
namespace elevator_desktop.Models
{
    public class CostCenter
    {
        public int id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string name_ar { get; set; }
        public string description { get; set; }
        public decimal? budget { get; set; }
        public string status { get; set; }
        public string center_type { get; set; }
        public CostCenterType type { get; set; }
        public CostCenterCategory category { get; set; }
        public CostCenter parent { get; set; }
        public int? type_id { get; set; }
        public int? category_id { get; set; }
        public int? parent_id { get; set; }
        /// <summary>
        /// These names read name_ar from the nested objects. They are null when an object is
        /// missing, even if its id is set.
        /// </summary>
        public string TypeName => type?.name_ar;
        public string CategoryName => category?.name_ar;
        public string ParentName => parent?.name_ar;
    }
}
