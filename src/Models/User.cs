/*
 * A user as the server sends it, with an optional company, roles and permission names.
 */
using System.Collections.Generic;
using System.Linq;

namespace elevator_desktop.Models
{
    public class User
    {
        public int id { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public int? company_id { get; set; }
        public Company company { get; set; }
        public List<Role> roles { get; set; }
        public List<string> permissions { get; set; }
        public string CompanyName => company?.name;
        /// <summary>
        /// Joins role names with an Arabic comma, and gives an empty string when roles is null.
        /// </summary>
        public string RoleNames => roles == null ? "" : string.Join("، ", roles.Select(r => r.name));
    }
}
