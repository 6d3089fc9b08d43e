/*
 * Shared harness for the handheld tests: every screen action runs on one STA background thread,
 * reached through Ui.Run, which waits for the action and rethrows its failure on the test's
 * thread. Boxes answers message boxes from a timer on that thread, and Screen reaches controls by
 * name through reflection and raises their protected click and mouse handlers. AppTest gives each
 * test a fresh SoapHost and data, resets the program's static state on the UI thread, and tears
 * everything down in Dispose. Tests never run in parallel, since they share that thread and the
 * program's static classes such as Gun and Server.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Gunslinger;
using Gunslinger.Controls;
using WarehouseServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gunslinger.Tests
{
    /// <summary>Runs the screens on one thread, as the program does.</summary>
    public static class Ui
    {
        /// <summary>
        /// Actions run one at a time in the order they are added, all on the single thread the
        /// static constructor starts.
        /// </summary>
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            // The thread is a background one so it cannot keep the test process alive, and it is
            // STA because WinForms controls expect a single-threaded apartment.
            var thread = new Thread(() => { foreach (var action in Work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            // The closure carries the action's exception and completion across threads to the
            // waiting test.
            Exception error = null;
            var done = new ManualResetEventSlim();
            Work.Add(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            // Three minutes bounds a screen that never returns, such as a modal dialog nobody
            // closes, so the test fails instead of hanging.
            if (!done.Wait(TimeSpan.FromMinutes(3)))
                throw new TimeoutException("The screens did not answer");
            // ExceptionDispatchInfo keeps the original stack trace, so a failed assertion inside
            // Run points at its own line in the test.
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }
    }

    /// <summary>
    /// Answers the message boxes the screens show: a queued answer, else OK (Yes where there is
    /// no OK), and keeps each box's caption and text.
    /// </summary>
    public static class Boxes
    {
        /// <summary>
        /// A WinForms timer ticks through the message loop of the thread that created it, here the
        /// UI thread, which keeps pumping while a modal box is open.
        /// </summary>
        private static System.Windows.Forms.Timer _timer;
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        public static readonly List<string> Shown = new List<string>();

        public static void Start()
        {
            Answers.Clear();
            Shown.Clear();
            // The timer is made once and kept for every later test; each Start only empties the
            // answers and the record of boxes.
            if (_timer != null)
                return;
            _timer = new System.Windows.Forms.Timer { Interval = 30 };
            _timer.Tick += (s, e) =>
            {
                // The form list is copied first because setting DialogResult closes the box, which
                // changes OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Boxes are found by type name, and their text and buttons are read from
                    // private fields by reflection.
                    if (!form.GetType().Name.Contains("MessageBox") || !form.Visible)
                        continue;
                    var type = form.GetType();
                    var text = (string)type.GetField("msgbox_text", Flags).GetValue(form);
                    var buttons = (MessageBoxButtons)type.GetField("msgbox_buttons", Flags).GetValue(form);
                    Shown.Add(form.Text + ": " + text);
                    // Queued answers are used first in order; with the queue empty a YesNo or
                    // YesNoCancel box gets Yes and any other gets OK, which closes the modal box.
                    form.DialogResult = Answers.Count > 0 ? Answers.Dequeue()
                        : buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                }
            };
            _timer.Start();
        }

        /// <summary>
        /// Null until a box has been shown in the current test.
        /// </summary>
        public static string Last { get { return Shown.LastOrDefault(); } }

        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;
    }

    /// <summary>Reaches the screens' parts as a user's taps and typing do.</summary>
    public static class Screen
    {
        /// <summary>
        /// Static is included so Get and Set also work when the owner passed is a Type.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Passing a Type reads static members. The loop walks base types because reflection never
        /// returns a base class's private members from a derived type, and at each level a field
        /// wins over a property; no match throws MissingMemberException.
        /// </summary>
        public static T Get<T>(object owner, string name)
        {
            var type = owner as Type ?? owner.GetType();
            var target = owner is Type ? null : owner;
            for (; type != null; type = type.BaseType)
            {
                var field = type.GetField(name, Flags);
                if (field != null) return (T)field.GetValue(target);
                var property = type.GetProperty(name, Flags);
                if (property != null) return (T)property.GetValue(target, null);
            }
            throw new MissingMemberException(name);
        }

        /// <summary>
        /// Unlike Get, this looks only at the given type itself, so a private member of a base
        /// class is not reached.
        /// </summary>
        public static void Set(object owner, string name, object value)
        {
            var type = owner as Type ?? owner.GetType();
            var field = type.GetField(name, Flags);
            if (field != null) field.SetValue(owner is Type ? null : owner, value);
            else type.GetProperty(name, Flags).SetValue(owner is Type ? null : owner, value, null);
        }

        /// <summary>
        /// Calling the protected OnClick raises Click as a user's tap would, with no message loop
        /// or position needed; disabled or hidden controls are refused first.
        /// </summary>
        public static void Tap(Control control)
        {
            Usable(control);
            typeof(Control).GetMethod("OnClick", Flags).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>A pen stroke across a control.</summary>
        public static void Stroke(Control pad)
        {
            // Coordinates are relative to the control: down at (10,10), through (60,30) to
            // (120,15), then up.
            Mouse(pad, "OnMouseDown", 10, 10);
            Mouse(pad, "OnMouseMove", 60, 30);
            Mouse(pad, "OnMouseMove", 120, 15);
            Mouse(pad, "OnMouseUp", 120, 15);
        }

        private static void Mouse(Control control, string name, int x, int y)
        {
            typeof(Control).GetMethod(name, Flags).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        public static void Tap(object owner, string name)
        {
            Tap(Get<Control>(owner, name));
        }

        /// <summary>
        /// Setting Text raises TextChanged, so screens that check input as it changes react at
        /// once, as the weight box does.
        /// </summary>
        public static void Type(object owner, string name, string text)
        {
            Usable(Get<Control>(owner, name)).Text = text;
        }

        private static Control Usable(Control control)
        {
            // Visible is false when any parent is hidden, so a control on a closed screen counts
            // as hidden.
            if (!control.Enabled || !control.Visible)
                throw new InvalidOperationException(control.Name + " is disabled or hidden");
            return control;
        }

        /// <summary>
        /// Unlike Tap and Type this skips the usability check; setting SelectedIndex raises
        /// SelectedIndexChanged, which is what acts on the choice.
        /// </summary>
        public static void Choose(ComboBox box, int index)
        {
            box.SelectedIndex = index;
        }

        /// <summary>The visible controls of a type inside a control, in the order they are drawn.</summary>
        public static List<T> All<T>(Control parent) where T : Control
        {
            // Sorting by Top gives the on-screen top-to-bottom order.
            return parent.Controls.OfType<T>().Where(c => c.Visible).OrderBy(c => c.Top).ToList();
        }

        public static void Back()
        {
            Gun.BackMenuCallBack();
        }
    }

    /// <summary>
    /// Each test gets the replacement warehouse server on a free loopback port with fresh data,
    /// the program pointed at it, and the program's caches and Back menu emptied.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly SoapHost Host;
        protected Holster Holster;

        protected AppTest()
        {
            var folder = Path.GetDirectoryName(typeof(AppTest).Assembly.Location);
            // Port 0 lets the system hand out a free loopback port; the probe is stopped so the
            // host can bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The data is loaded again from warehouse.xml beside the test assembly for every test,
            // so changes never carry over.
            Host = new SoapHost(new WarehouseService(WarehouseData.Load(Path.Combine(folder, "warehouse.xml"))), port,
                Path.Combine(folder, "updates"));
            Host.Start();
            // The program's static state lives on the UI thread's side, so caches, the Back stack,
            // the scan callback, the service URL and the box answerer are reset there.
            Ui.Run(() =>
            {
                CacheManager.Clear();
                Screen.Set(typeof(Gun), "_backMenuCallbackStack", null);
                Gun.BarcodeScannedCallback = null;
                Server.WarehouseService.Url = Host.Url;
                Boxes.Start();
            });
        }

        protected WarehouseService Service { get { return Host.Service; } }
        protected WarehouseData Data { get { return Host.Service.Data; } }

        /// <summary>
        /// Returns 0 when the stock has no balance row at that location.
        /// </summary>
        protected int Balance(int stockId, int locationId)
        {
            var balance = Data.Balances.FirstOrDefault(b => b.StockId == stockId && b.LocationId == locationId);
            return balance == null ? 0 : balance.Quantity;
        }

        /// <summary>Starts the program's main form, as Program.Main does, and shows it.</summary>
        protected void Start()
        {
            Holster = new Holster();
            // Show is skipped if the form was already disposed during construction.
            if (!Holster.IsDisposed)
                Holster.Show();
        }

        protected void Login(string user, string pin)
        {
            Screen.Type(Holster, "txtUser", user);
            Screen.Type(Holster, "txtPIN", pin);
            Screen.Tap(Holster, "btnLogin");
        }

        /// <summary>Starts, logs in as user 1001 and chooses the first warehouse: the task menu opens.</summary>
        protected void OpenTaskMenu(string user = "1001", string pin = "1234")
        {
            Start();
            Login(user, pin);
            // Choosing the warehouse is what opens the task menu; if it stays hidden the test
            // stops here.
            Screen.Choose(Screen.Get<ComboBox>(Holster, "cbWarehouse"), 0);
            if (!Gun.FunctionList.Visible)
                throw new InvalidOperationException("The task menu did not open");
        }

        /// <summary>Taps a row of the task menu by its label.</summary>
        protected void Task(string label)
        {
            // The row is matched by a child whose text equals the label and whose Top is not
            // negative, which skips children placed above the panel.
            var item = Screen.Get<Control>(Gun.FunctionList, "pnlSelect").Controls.Cast<Control>()
                .First(p => p.Controls.Cast<Control>().Any(c => c.Text == label && c.Top >= 0));
            Screen.Tap(item);
        }

        /// <summary>The jobs the activity list shows.</summary>
        protected int[] Rows()
        {
            // PickLines can hold null or hidden entries; the ids of the rest come back in array
            // order.
            return Screen.Get<ActivitiyLine[]>(Gun.ActivityList, "PickLines").Where(l => l != null && l.Visible)
                .Select(l => l.Activity.ActivityId).ToArray();
        }

        /// <summary>Taps the row of a job in the activity list.</summary>
        protected void OpenRow(int activityId)
        {
            var line = Screen.Get<ActivitiyLine[]>(Gun.ActivityList, "PickLines")
                .First(l => l != null && l.Visible && l.Activity.ActivityId == activityId);
            Screen.Tap(line, "pnlBack");
        }

        /// <summary>A read of the handheld's scanner, as the screen that is active gets it.</summary>
        protected static void Scan(string code)
        {
            // The code goes to whichever screen is active, the same way a scanner read does.
            Gun.BarcodeScanned(code);
        }

        private HttpListener _link;

        /// <summary>
        /// Points the program at a link to the server that loses the reply to the first call of an
        /// operation, as a flaky wireless link does: the server does the work, the handheld hears
        /// nothing back. Every other call passes through.
        /// </summary>
        protected void LoseFirstReplyTo(string operation)
        {
            // Each request body is forwarded unchanged to the real host with its content type and
            // SOAPAction. The first reply whose body holds an element named operation followed by
            // a space is dropped with Abort after the server has already done the work; later
            // calls pass through.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var url = string.Format("http://127.0.0.1:{0}/", ((IPEndPoint)probe.LocalEndpoint).Port);
            probe.Stop();
            _link = new HttpListener();
            _link.Prefixes.Add(url);
            _link.Start();
            var lost = false;
            new Thread(() =>
            {
                // Closing the listener makes GetContext throw, which ends this thread.
                while (_link.IsListening)
                {
                    HttpListenerContext context;
                    try { context = _link.GetContext(); }
                    catch (Exception) { return; }
                    var body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    using (var client = new WebClient())
                    {
                        client.Headers["Content-Type"] = context.Request.ContentType;
                        client.Headers["SOAPAction"] = context.Request.Headers["SOAPAction"];
                        var reply = client.UploadData(Host.Url, System.Text.Encoding.UTF8.GetBytes(body));
                        if (!lost && body.Contains("<" + operation + " "))
                        {
                            lost = true;
                            context.Response.Abort();
                            continue;
                        }
                        context.Response.ContentType = client.ResponseHeaders["Content-Type"];
                        context.Response.OutputStream.Write(reply, 0, reply.Length);
                        context.Response.Close();
                    }
                }
            }) { IsBackground = true }.Start();
            // The listener's prefix is the root, so the program's usual service path is accepted
            // and forwarded.
            Ui.Run(() => Server.WarehouseService.Url = url + "warehouse.asmx");
        }

        /// <summary>
        /// The form is disposed on the UI thread that created it; closing the link ends its
        /// forwarding thread before the host stops.
        /// </summary>
        public void Dispose()
        {
            Ui.Run(() =>
            {
                if (Holster != null && !Holster.IsDisposed)
                    Holster.Dispose();
            });
            if (_link != null)
                _link.Close();
            Host.Stop();
        }
    }
}
