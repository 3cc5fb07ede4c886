/*
 * A pair of lists holding branches and users.
 */
using System.Collections.Generic;

namespace elevator_desktop.Models
{
    public class TreasuryDependencies
    {
        public List<Branch> branches { get; set; }
        public List<User> users { get; set; }
    }
}
