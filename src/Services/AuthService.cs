/*
 * Signs in and, on success, fills SessionManager so that later requests from any service carry the
 * token.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Helpers;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    public class AuthService : BaseService
    {
        /// <summary>
        /// يسجل الدخول ويحفظ الجلسة: الرمز والمستخدم وشركته
        /// </summary>
        public async Task<ApiResponse> Login(string email, string password)
        {
            // PostDataV2 shows no error box, which leaves the failure message to the caller.
            // Session fields change only when the reply succeeds and its data is an object.
            var response = await PostDataV2("desktop/login", new { email, password });
            if (response.success && response.data is Dictionary<string, object> data)
            {
                SessionManager.Token = (string)data["token"];
                SessionManager.User = Json.ConvertToType<User>(data["user"]);
                SessionManager.CurrentCompany = SessionManager.User.company;
            }
            return response;
        }
    }
}
