/*
 * Holds app-wide session state and connection settings in static properties that any code can read
 * or overwrite.
 */
using elevator_desktop.Models;
using System;
using System.Linq;

namespace elevator_desktop.Helpers
{
    public static class SessionManager
    {
        public static string Token { get; set; }
        public static User User { get; set; }
        public static Company CurrentCompany { get; set; }
        
        // API Configuration
        public static string ApiBaseUrl { get; set; }

        // Database Configuration
        public static string DbServer { get; set; }
        public static string DbName { get; set; }
        public static string DbUser { get; set; }
        public static string DbPassword { get; set; }

        /// <summary>
        /// Being logged in depends only on Token, not on User.
        /// </summary>
        public static bool IsLoggedIn => !string.IsNullOrEmpty(Token);

        /// <summary>
        /// Clears only Token and User. CurrentCompany and the API and database settings survive a
        /// logout.
        /// </summary>
        public static void Logout()
        {
            Token = null;
            User = null;
        }

        /// <summary>
        /// A role named "admin", compared without regard to case, grants every permission.
        /// Otherwise the answer is Contains on the user's permission list, and a null User or list
        /// returns false.
        /// </summary>
        public static bool HasPermission(string permission)
        {
            if (User == null) return false;
            
            // Admin has all permissions bypass
            if (User.roles != null && User.roles.Any(r => r.name != null && r.name.Equals("admin", StringComparison.OrdinalIgnoreCase)))
                return true;

            if (User.permissions == null) return false;
            return User.permissions.Contains(permission);
        }
    }
}
