/*
 * Lists and creates users and roles, assigns a role to a user, and reads permission names.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    public class UserService : BaseService
    {
        public Task<List<User>> GetUsers() => GetList<User>("desktop/users");
        public Task<bool> CreateUser(Dictionary<string, object> data) => PostData("desktop/users", data);

        public Task<List<Role>> GetRoles() => GetList<Role>("desktop/roles");
        public Task<bool> CreateRole(Dictionary<string, object> data) => PostData("desktop/roles", data);
        /// <summary>
        /// The body is {"role_id": roleId}.
        /// </summary>
        public Task<bool> AssignRole(int userId, int roleId) => PostData($"desktop/users/{userId}/assign-role", new { role_id = roleId });

        /// <summary>
        /// أسماء الصلاحيات التي يفحصها البرنامج
        /// </summary>
        public async Task<List<string>> GetPermissions() =>
            (await GetList<Dictionary<string, object>>("desktop/permissions")).Select(p => (string)p["name"]).ToList();
    }
}
