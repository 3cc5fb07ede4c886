/*
 * Sends every service's requests and turns the JSON replies into models. Send builds each request
 * from SessionManager's base URL and token, never throws, and folds the HTTP status and body into
 * an ApiResponse. Check shows an Arabic error box on failure. GetData and GetList convert data to
 * the target type, and the V2 methods return the raw response for callers that report errors
 * themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using DevExpress.XtraEditors;
using elevator_desktop.Helpers;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    /// <summary>
    /// الأساس المشترك للخدمات: طلبات HTTP إلى الخادم وتحويل JSON
    /// </summary>
    public class BaseService
    {
        /// <summary>
        /// One client is shared by all services and calls, so connections are reused.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();
        /// <summary>
        /// The length limit is lifted so that large lists deserialize instead of throwing.
        /// </summary>
        protected static readonly JavaScriptSerializer Json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

        /// <summary>
        /// يرسل الطلب ويعيد رد الخادم دون رمي استثناء: success و data أو error و errors
        /// </summary>
        protected async Task<ApiResponse> Send(HttpMethod method, string path, object body = null)
        {
            try
            {
                // The path is resolved against the base URL, so a base without a trailing slash
                // loses its last segment.
                var request = new HttpRequestMessage(method, new Uri(new Uri(SessionManager.ApiBaseUrl), path));
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Requests go without Authorization until Login stores a token.
                if (!string.IsNullOrEmpty(SessionManager.Token))
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", SessionManager.Token);
                if (body != null)
                    request.Content = new StringContent(Json.Serialize(body), Encoding.UTF8, "application/json");

                using (var response = await Client.SendAsync(request))
                {
                    var text = await response.Content.ReadAsStringAsync();
                    // An empty body becomes an empty dictionary, so a bare 204 counts as success
                    // with no data.
                    var answer = string.IsNullOrWhiteSpace(text) ? new Dictionary<string, object>() : Json.Deserialize<Dictionary<string, object>>(text);
                    var result = new ApiResponse
                    {
                        success = response.IsSuccessStatusCode && !(answer.ContainsKey("success") && Equals(answer["success"], false)),
                        data = answer.ContainsKey("data") ? answer["data"] : null,
                        error = answer.ContainsKey("message") ? Convert.ToString(answer["message"]) : response.ReasonPhrase,
                    };
                    // Field errors become lists of strings: a single string gives one entry, an
                    // array gives one entry per element, and any other value gives an empty list.
                    if (answer.ContainsKey("errors") && answer["errors"] is IDictionary<string, object> errors)
                        result.errors = errors.ToDictionary(e => e.Key, e => (e.Value is string text ? new[] { text } : (e.Value as IEnumerable) ?? new object[0]).Cast<object>().Select(Convert.ToString).ToList());
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Network errors, a bad base URL and replies that are not a JSON object all end
                // here as a failed response carrying the exception text.
                return new ApiResponse { success = false, error = ex.Message };
            }
        }

        /// <summary>
        /// يضيف إلى المسار معاملات الاستعلام التي لها قيمة
        /// </summary>
        protected static string Query(string path, params object[] pairs)
        {
            var parts = new List<string>();
            // Arguments come as name, value pairs. A trailing name without a value is ignored, and
            // null values are skipped.
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                var value = pairs[i + 1];
                if (value == null) continue;
                // Booleans become 1 or 0 and dates become yyyy-MM-dd. Other values use
                // Convert.ToString in the current culture.
                var text = value is bool b ? (b ? "1" : "0") : value is DateTime d ? d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : Convert.ToString(value);
                parts.Add(pairs[i] + "=" + Uri.EscapeDataString(text));
            }
            // Only values are escaped. Example: Query("desktop/items", "search", "a b",
            // "category_id", null) gives desktop/items?search=a%20b, and when every value is null
            // the path comes back unchanged.
            return parts.Count == 0 ? path : path + "?" + string.Join("&", parts);
        }

        protected static bool Check(ApiResponse response)
        {
            if (!response.success)
                XtraMessageBox.Show(response.error ?? "تعذر الاتصال بالخادم", "خطأ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return response.success;
        }

        protected async Task<T> GetData<T>(string path) where T : class
        {
            var response = await Send(HttpMethod.Get, path);
            // Gives null when the call failed or carried no data. Otherwise the deserialized graph
            // is converted to T.
            return Check(response) && response.data != null ? Json.ConvertToType<T>(response.data) : null;
        }

        /// <summary>
        /// Never null: failure and missing data both give an empty list, so callers cannot tell
        /// them apart except by the error box.
        /// </summary>
        protected async Task<List<T>> GetList<T>(string path) => await GetData<List<T>>(path) ?? new List<T>();

        /// <summary>
        /// These three show the error box and return only the outcome. The V2 forms below return
        /// the full response and show nothing.
        /// </summary>
        public async Task<bool> PostData(string path, object data) => Check(await PostDataV2(path, data));
        public async Task<bool> PutData(string path, object data) => Check(await PutDataV2(path, data));
        public async Task<bool> DeleteData(string path) => Check(await DeleteDataV2(path));
        public Task<ApiResponse> PostDataV2(string path, object data) => Send(HttpMethod.Post, path, data);
        public Task<ApiResponse> PutDataV2(string path, object data) => Send(HttpMethod.Put, path, data);
        public Task<ApiResponse> DeleteDataV2(string path) => Send(HttpMethod.Delete, path);
    }
}
