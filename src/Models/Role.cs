/*
 * A role and its permission names.
 */
using System.Collections.Generic;

namespace elevator_desktop.Models
{
    public class Role
    {
        public int id { get; set; }
        public string name { get; set; }
        public List<string> permissions { get; set; }
        /// <summary>
        /// Joins the permissions with an Arabic comma, or gives an empty string when the list is
        /// null.
        /// </summary>
        public string PermissionNames => permissions == null ? "" : string.Join("، ", permissions);
    }
}
