// A stand-in for the Laravel back end, written for this project: an HttpListener that serves the routes
// the desktop client calls under /api/desktop/, answering {"success": true, "data": ...} or, for a
// refusal, a 4xx status with {"success": false, "message": ..., "errors": {field: [...]}}.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace ElevatorApi
{
    using Row = Dictionary<string, object>;

    /// <summary>What a route answers: an HTTP status and the JSON body.</summary>
    internal class Answer
    {
        public int Status;
        public Row Body;
        public static Answer Ok(object data, int status = 200) => new Answer { Status = status, Body = new Row { ["success"] = true, ["data"] = data } };
        public static Answer Fail(int status, string message, Dictionary<string, object> errors = null)
        {
            var body = new Row { ["success"] = false, ["message"] = message };
            if (errors != null) body["errors"] = errors;
            return new Answer { Status = status, Body = body };
        }
    }

    public sealed partial class ApiServer : IDisposable
    {
        public const string DefaultEmail = "admin@example.com";
        public const string DefaultPassword = "admin123";

        private readonly HttpListener _listener = new HttpListener();
        private readonly JavaScriptSerializer _json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        private readonly Store _store = new Store();
        private readonly Dictionary<string, object> _tokens = new Dictionary<string, object>();

        /// <summary>Record actions: "resource/action" answered for one record, the request's body and the user.</summary>
        private readonly Dictionary<string, Func<Row, Row, Row, Answer>> _actions = new Dictionary<string, Func<Row, Row, Row, Answer>>();
        /// <summary>Computed reports under desktop/reports/.</summary>
        private readonly Dictionary<string, Func<NameValueCollection, object>> _reports = new Dictionary<string, Func<NameValueCollection, object>>();
        /// <summary>Why a record may not be deleted, if it may not.</summary>
        private readonly Dictionary<string, Func<Row, string>> _deleteGuards = new Dictionary<string, Func<Row, string>>();

        private volatile bool _stopped;
        public int Port { get; }

        public ApiServer(int port = 8000, string adminEmail = DefaultEmail, string adminPassword = DefaultPassword)
        {
            Port = port;
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Prefixes.Add($"http://localhost:{port}/");
            var permissions = new List<object> { "view-invoice", "create-return", "view-payments", "edit-invoice", "create-journal", "create-issuance", "delete-invoice", "send-invoice" };
            foreach (var permission in permissions) _store.Insert("permissions", new Row { ["name"] = permission });
            var admin = _store.Insert("roles", new Row { ["name"] = "admin", ["permissions"] = permissions });
            _store.Insert("languages", new Row { ["code"] = "ar", ["name"] = "العربية" });
            _store.Insert("languages", new Row { ["code"] = "en", ["name"] = "English" });
            _store.Insert("users", new Row { ["name"] = "مدير النظام", ["email"] = adminEmail, ["password"] = adminPassword, ["role_ids"] = new List<object> { admin["id"] } });
            AddRules();
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                while (!_stopped)
                {
                    try
                    {
                        var context = _listener.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => Handle(context));
                    }
                    catch (Exception) when (_stopped) { }
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _stopped = true;
            _listener.Close();
        }

        private void Handle(HttpListenerContext context)
        {
            Answer answer;
            try
            {
                string text = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                var body = string.IsNullOrWhiteSpace(text) ? new Row() : _json.Deserialize<Row>(text);
                lock (_store) answer = Route(context.Request.HttpMethod, context.Request.Url.AbsolutePath, context.Request.QueryString, body, context.Request.Headers["Authorization"]);
            }
            catch (Exception ex)
            {
                answer = Answer.Fail(500, ex.Message);
            }
            var bytes = Encoding.UTF8.GetBytes(_json.Serialize(answer.Body));
            context.Response.StatusCode = answer.Status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private Answer Route(string method, string path, NameValueCollection query, Row body, string authorization)
        {
            const string prefix = "/api/desktop/";
            if (!path.StartsWith(prefix)) return Answer.Fail(404, "Not Found");
            var segments = path.Substring(prefix.Length).Trim('/').Split('/');
            if (method == "POST" && path == prefix + "login") return Login(body);

            string token = authorization != null && authorization.StartsWith("Bearer ") ? authorization.Substring(7) : null;
            var user = token != null && _tokens.TryGetValue(token, out var userId) ? _store.Find("users", userId) : null;
            if (user == null) return Answer.Fail(401, "Unauthenticated.");

            string table = segments[0];
            if (table == "reports" && method == "GET" && segments.Length == 2 && _reports.TryGetValue(segments[1], out var report))
                return Answer.Ok(report(query));
            if (!Store.Required.ContainsKey(table)) return Answer.Fail(404, "Not Found");
            var row = segments.Length > 1 ? _store.Find(table, segments[1]) : null;
            if (segments.Length > 1 && row == null) return Answer.Fail(404, "السجل غير موجود");

            switch (segments.Length == 1 ? method : segments.Length == 2 ? method + " one" : method + " " + segments[2])
            {
                case "GET": return Answer.Ok(List(table, query));
                case "POST": return Save(table, null, body, user);
                case "GET one": return Answer.Ok(_store.Present(table, row));
                case "PUT one": return Save(table, row, body, user);
                case "DELETE one":
                    string refusal = _deleteGuards.TryGetValue(table, out var guard) ? guard(row) : null;
                    if (refusal != null) return Answer.Fail(422, refusal);
                    _store.Table(table).Remove(row);
                    return Answer.Ok(null);
            }
            return method == "POST" && segments.Length == 3 && _actions.TryGetValue(table + "/" + segments[2], out var action)
                ? action(row, body, user)
                : Answer.Fail(404, "Not Found");
        }

        /// <summary>A resource's records, those whose fields equal the query's values ("search" looks in name and code).</summary>
        private List<Row> List(string table, NameValueCollection query)
        {
            IEnumerable<Row> rows = _store.Table(table);
            foreach (string key in query.AllKeys.Where(k => k != null))
            {
                string value = query[key];
                rows = key == "search"
                    ? rows.Where(r => new[] { "name", "code" }.Any(f => Convert.ToString(Store.Get(r, f)).Contains(value)))
                    : rows.Where(r => Same(Store.Get(r, key), value));
            }
            return rows.Select(r => _store.Present(table, r)).ToList();
        }

        private static bool Same(object stored, string value) =>
            stored is bool b ? b == (value == "1" || value == "true") : Convert.ToString(stored) == value;

        private Answer Save(string table, Row existing, Row body, Row user)
        {
            var row = new Row(existing ?? new Row());
            foreach (var pair in body.Where(p => p.Key != "id")) row[pair.Key] = pair.Value;
            var errors = _store.Validate(table, row);
            if (errors.Count > 0) return Answer.Fail(422, "The given data was invalid.", errors);
            if (existing == null)
            {
                row["created_by"] = user["id"];
                return Answer.Ok(_store.Present(table, _store.Insert(table, row)), 201);
            }
            foreach (var pair in row) existing[pair.Key] = pair.Value;
            existing["updated_at"] = Store.Now();
            return Answer.Ok(_store.Present(table, existing));
        }

        private Answer Login(Row body)
        {
            var user = _store.Table("users").FirstOrDefault(u => Equals(u["email"], Store.Get(body, "email")) && Equals(Store.Get(u, "password"), Store.Get(body, "password")));
            if (user == null) return Answer.Fail(401, "البريد الإلكتروني أو كلمة المرور غير صحيحة");
            string token = Guid.NewGuid().ToString("N");
            _tokens[token] = user["id"];
            return Answer.Ok(new Row { ["token"] = token, ["user"] = _store.Present("users", user) });
        }
    }
}
