/*
 * An account in the chart of accounts with an optional parent. Its type is shown as an Arabic
 * label taken from a fixed table of five codes.
 */
using System.Collections.Generic;

namespace elevator_desktop.Models
{
    public class ChartOfAccount
    {
        private static readonly Dictionary<string, string> TypeNames = new Dictionary<string, string>
        {
            { "asset", "أصول" }, { "liability", "خصوم" }, { "equity", "حقوق ملكية" }, { "revenue", "إيرادات" }, { "expense", "مصروفات" }
        };

        public int id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public int? parent_id { get; set; }
        public ChartOfAccount parent { get; set; }
        public string ParentName => parent?.name;
        public string TypeName => TypeNameOf(type);

        /// <summary>
        /// An unknown code returns the code itself, and null returns null. For example, "revenue"
        /// maps to its label, while "other" comes back as "other".
        /// </summary>
        public static string TypeNameOf(string type) => type != null && TypeNames.TryGetValue(type, out var name) ? name : type;
    }
}
