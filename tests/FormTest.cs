using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using elevator_desktop.Helpers;
using elevator_desktop.Models;
using ElevatorApi;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace elevator_desktop.Tests
{
    /// <summary>
    /// A form's job against the server stand-in: a fresh server, logged in as its admin; the test's body
    /// runs on one UI thread, where message boxes are answered (Answer) and their texts kept (Messages),
    /// and other modal windows are handed to OnDialog.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        /// <summary>
        /// Work for the single UI thread; each Ui call queues its body here and the bodies run one
        /// after another.
        /// </summary>
        private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer();
        protected readonly ApiServer Server;
        protected readonly List<string> Messages = new List<string>();
        protected DialogResult Answer = DialogResult.Yes;
        protected Func<Form, bool> OnDialog = f => false;
        private Exception _watchError;
        private bool _handling;
        private static FormTest current;

        /// <summary>
        /// One STA thread serves every test, since window handles belong to the thread that made
        /// them; being a background thread, it never keeps the process alive.
        /// </summary>
        static FormTest()
        {
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // Set before any window exists on this thread, so an exception in a message
                // handler reaches ThreadException and does not end the thread; only the first is
                // kept, on the test now running.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (s, e) => current._watchError = current._watchError ?? e.Exception;
                // Blocks while the queue is empty; a modal window opened by a body runs its own
                // message loop inside work().
                foreach (var work in Queue.GetConsumingEnumerable()) work();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        protected FormTest()
        {
            // Port 0 makes the system pick a free loopback port; the probe is stopped so the
            // server can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new ApiServer(port);
            Server.Start();
            SessionManager.ApiBaseUrl = $"http://127.0.0.1:{port}/api/";
            LogIn(ApiServer.DefaultEmail, ApiServer.DefaultPassword);
        }

        public void Dispose()
        {
            // Disposed on the UI thread that created them; the list is copied first because
            // disposing a form removes it from OpenForms.
            Ui(() => { foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose(); });
            // Session state is static, so it is cleared here before the next test logs in.
            SessionManager.Logout();
            SessionManager.CurrentCompany = null;
            Server.Dispose();
        }

        /// <summary>
        /// Run on the thread pool so Login's continuations do not wait on the thread blocked in
        /// Result.
        /// </summary>
        protected static void LogIn(string email, string password) =>
            Assert.True(System.Threading.Tasks.Task.Run(() => new elevator_desktop.Services.AuthService().Login(email, password)).Result.success);

        /// <summary>Calls the server as the logged-in user and answers the response's data.</summary>
        protected object Call(string method, string path, object body = null)
        {
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                if (SessionManager.Token != null) web.Headers[HttpRequestHeader.Authorization] = "Bearer " + SessionManager.Token;
                string url = SessionManager.ApiBaseUrl + path;
                string text = method == "GET" ? web.DownloadString(url) : web.UploadString(url, method, Json.Serialize(body ?? new { }));
                // Every response is an envelope; a body without "data" throws
                // KeyNotFoundException, and a non-success status throws WebException before this
                // line.
                return Json.Deserialize<Dictionary<string, object>>(text)["data"];
            }
        }

        protected Dictionary<string, object> Post(string path, object body) => (Dictionary<string, object>)Call("POST", path, body);
        protected Dictionary<string, object> Get(string path) => (Dictionary<string, object>)Call("GET", path);
        /// <summary>
        /// JavaScriptSerializer gives an int for a number that fits in one, so the cast holds for
        /// ids.
        /// </summary>
        protected static int Id(Dictionary<string, object> record) => (int)record["id"];

        /// <summary>Runs the body on the UI thread, with message boxes and modal windows watched; the thread's culture is restored after it.</summary>
        protected void Ui(Action body)
        {
            Exception error = null;
            // Read by the ThreadException handler, so it is set before the body is queued.
            current = this;
            using (var done = new ManualResetEventSlim())
            {
                Queue.Add(() =>
                {
                    // A Forms timer ticks inside nested modal loops as well, so it fires while the
                    // body waits in ShowDialog or a message box.
                    var watcher = new System.Windows.Forms.Timer { Interval = 50 };
                    watcher.Tick += (s, e) => Watch();
                    watcher.Start();
                    var culture = Thread.CurrentThread.CurrentCulture;
                    try { body(); } catch (Exception ex) { error = ex; }
                    // Reached even when the body throws, so a culture set through UseCulture never
                    // carries into the next test.
                    Thread.CurrentThread.CurrentCulture = culture;
                    watcher.Dispose();
                    // The body's own exception takes precedence over one from the watcher.
                    error = error ?? _watchError;
                    done.Set();
                });
                done.Wait();
            }
            // Wrapped so that the UI thread's exception keeps its stack trace as the inner
            // exception.
            if (error != null) throw new AggregateException(error);
        }

        private void Watch()
        {
            try { WatchForms(); } catch (Exception ex) { _watchError = _watchError ?? ex; }
        }

        private void WatchForms()
        {
            // Latest first, so a dialog is handled before the ones beneath it; the list is copied
            // because closing a form changes OpenForms.
            foreach (var form in Application.OpenForms.Cast<Form>().Reverse().ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    // If the private field is absent, GetField returns null and GetValue throws;
                    // Watch keeps that as the test's error.
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    // Setting DialogResult on a modal form closes it, and its Show call returns
                    // Answer.
                    form.DialogResult = Answer;
                }
                else if (form.Modal && form.Visible && !_handling)
                {
                    // Handled as a message of its own, not inside this tick, so that what it opens is watched too.
                    _handling = true;
                    form.BeginInvoke(new Action(() =>
                    {
                        try { if (!form.IsDisposed && OnDialog(form)) form.Close(); }
                        catch (Exception ex) { _watchError = _watchError ?? ex; }
                        _handling = false;
                    }));
                }
            }
        }

        /// <summary>A dialog handler that acts once on each dialog; true from it closes the dialog.</summary>
        protected static Func<Form, bool> OnceEach(Func<Form, bool> act)
        {
            // The watcher offers a still-open dialog again on every tick; Add is false on a
            // repeat, so act runs at most once per dialog.
            var handled = new HashSet<Form>();
            return dialog => handled.Add(dialog) && act(dialog);
        }

        /// <summary>Lets the UI work until the condition holds; false if ten seconds pass first.</summary>
        protected static bool Pump(Func<bool> until)
        {
            // DoEvents lets loads, timers and posted handlers progress while the UI thread itself
            // waits here.
            var end = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (until()) return true;
                Thread.Sleep(10);
            }
            return false;
        }

        /// <summary>Gives the UI thread a workstation's culture, as Arabic (Saudi Arabia) with its Hijri calendar.</summary>
        protected static void UseCulture(string name) => Thread.CurrentThread.CurrentCulture = new CultureInfo(name);

        /// <summary>
        /// Runs messages for a fixed 400 ms, for waits that have no condition to check.
        /// </summary>
        protected static void Settle()
        {
            var end = DateTime.Now.AddMilliseconds(400);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>
        /// Private fields of a base type are not visible from a derived type, so each type up the
        /// chain is searched; a missing name throws ArgumentException.
        /// </summary>
        protected static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new ArgumentException(name);
        }

        protected static DataGridView Table(GridControl grid) => grid.Controls.OfType<DataGridView>().First();

        /// <summary>The grid's rows as the user sees them: each cell's text.</summary>
        protected static List<string[]> Rows(GridControl grid) =>
            Table(grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToList();

        /// <summary>Shows a list form and answers its grid's rows once that many have loaded.</summary>
        protected static List<string[]> Shown(Form form, int rows)
        {
            form.Show();
            var grid = Field<GridControl>(form, "gridControl1");
            // The count must match exactly, so a list that loads more rows also fails here.
            Assert.True(Pump(() => Rows(grid).Count == rows));
            return Rows(grid);
        }

        /// <summary>Saves an edit form: its save button, then waits for it to close after saving.</summary>
        protected static void Save(Form form)
        {
            Field<DevExpress.XtraEditors.SimpleButton>(form, "btnSave").PerformClick();
            // A form that stays open after saving fails this after ten seconds.
            Assert.True(Pump(() => form.IsDisposed || !form.Visible));
        }

        protected static int Column(GridControl grid, string caption) =>
            Table(grid).Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == caption).Index;

        /// <summary>Clicks a grid cell where the user would: on the n-th of its buttons, or on the cell.</summary>
        protected static void Click(GridControl grid, int row, string caption, int button = 0, int buttons = 1)
        {
            var table = Table(grid);
            int column = Column(grid, caption);
            // The middle of the n-th of equal slices: width 120 with button 1 of 2 gives 120 * 3 /
            // 4 = 90.
            int x = table.Columns[column].Width * (2 * button + 1) / (2 * buttons);
            var args = new DataGridViewCellMouseEventArgs(column, row, x, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // The protected handlers are called directly, so no real mouse input is needed; a
            // click raises down, then click.
            typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(table, new object[] { args });
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(table, new object[] { args });
        }

        protected static void DoubleClick(GridControl grid, int row)
        {
            var table = Table(grid);
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(table, new object[] { new DataGridViewCellEventArgs(0, row) });
        }
    }
}
