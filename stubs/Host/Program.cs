// Stand-in of Android for the app: starts the app as Android does, runs its main thread, prints the screen as
// text after each command and takes the user's commands from standard input (typed or piped). No job logic here.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Stubs.Host
{
    /// <summary>
    /// The app's main (UI) thread: work posted from anywhere queues here and runs between commands.
    /// </summary>
    internal sealed class MainLoop : SynchronizationContext
    {
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
        private static int _pending;
        private static int _threadId;

        public static void Install()
        {
            _threadId = Environment.CurrentManagedThreadId;
            SetSynchronizationContext(new MainLoop());
            global::Android.App.Activity.UiThread = action => Work.Add(action);
        }

        public override void Post(SendOrPostCallback d, object state) => Work.Add(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Environment.CurrentManagedThreadId == _threadId)
            {
                d(state);
                return;
            }
            using var done = new ManualResetEventSlim();
            Work.Add(() => { try { d(state); } finally { done.Set(); } });
            done.Wait();
        }

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>
        /// Async void handlers (button commands, event handlers) count as pending until they finish.
        /// </summary>
        public override void OperationStarted() => Interlocked.Increment(ref _pending);

        public override void OperationCompleted() => Interlocked.Decrement(ref _pending);

        /// <summary>
        /// Runs main-thread work until nothing came for 300 ms and the work started is done (no async handler
        /// pending, <paramref name="done"/> true), or the app waits on the user (an alert), or 30 s passed.
        /// </summary>
        public static void Pump(Func<bool> done = null)
        {
            var quiet = Stopwatch.StartNew();
            var total = Stopwatch.StartNew();
            while (true)
            {
                if (RunOne(20))
                {
                    quiet.Restart();
                    continue;
                }
                var busy = (Volatile.Read(ref _pending) > 0 && Program.Dialogs.Count == 0) || (done != null && !done());
                if (quiet.ElapsedMilliseconds >= 300 && (!busy || total.Elapsed.TotalSeconds > 30))
                    return;
            }
        }

        public static bool RunOne(int timeoutMs)
        {
            if (!Work.TryTake(out var action, timeoutMs))
                return false;
            try
            {
                action();
            }
            catch (Exception e)
            {
                // The exception is printed and the loop goes on, unlike Android, where an
                // unhandled exception on the main thread ends the app.
                Console.WriteLine("[error on the main thread] " + e);
            }
            return true;
        }
    }

    internal static class Program
    {
        /// <summary>
        /// Alerts and action sheets shown by the app, the top one last.
        /// </summary>
        public static readonly List<object> Dialogs = new List<object>();

        private static readonly object Subscriber = new object();
        private static readonly BlockingCollection<string> Lines = new BlockingCollection<string>();
        private static readonly Regex BridgeCall = new Regex(@"^(\w+)\.(\w+)\((.*)\)\s*;?$");
        private static global::Android.App.Activity _activity;

        private static void Main()
        {
            MainLoop.Install();
            global::Android.Widget.Toast.Shown = text => Console.WriteLine("[toast] " + text);
            Xamarin.Essentials.Launcher.Opened += uri => Console.WriteLine("[browser opens] " + uri);
            global::Android.App.Activity.Started = intent => Console.WriteLine($"[app started] {intent.Package}: {intent.Data}");
            MessagingCenter.Subscribe<Page, AlertArguments>(Subscriber, Page.AlertSignalName, (page, args) => Dialogs.Add(args));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(Subscriber, Page.ActionSheetSignalName, (page, args) => Dialogs.Add(args));
            new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                    Lines.Add(line);
                Lines.Add("quit");
            }) { IsBackground = true }.Start();

            Start();
            var shown = Show(null);
            while (true)
            {
                if (!Console.IsInputRedirected)
                    Console.Write("> ");
                string line;
                while (!Lines.TryTake(out line))
                {
                    if (MainLoop.RunOne(50))
                    {
                        MainLoop.Pump();
                        var last = shown;
                        if ((shown = Show(shown)) != last && !Console.IsInputRedirected)
                            Console.Write("> ");
                    }
                }
                line = line.Trim();
                if (line.Length == 0)
                    continue;
                if (Console.IsInputRedirected)
                    Console.WriteLine("> " + line);
                if (line == "quit")
                    break;
                try
                {
                    Command(line);
                }
                catch (Refused e)
                {
                    Console.WriteLine("[refused] " + e.Message);
                }
                catch (Exception e)
                {
                    Console.WriteLine("[error] " + (e is TargetInvocationException t ? t.InnerException : e));
                }
                MainLoop.Pump();
                var before = shown;
                if ((shown = Show(shown)) == before && !BridgeCall.IsMatch(line) && line != "help")
                    Console.WriteLine("(no change on screen)");
            }
            Stop();
            MainLoop.Pump();
            Environment.Exit(0);
        }

        /// <summary>
        /// What Android does for the launcher activity: create MainActivity, then OnCreate and OnResume.
        /// </summary>
        private static void Start()
        {
            _activity = new JalbeVio.Wrapper.Droid.MainActivity();
            _activity.PerformCreate(null);
            _activity.PerformResume();
            MainLoop.Pump();
        }

        /// <summary>
        /// Leaving the app: Android pauses the activity.
        /// </summary>
        private static void Stop() => _activity.PerformPause();

        /// <summary>
        /// Prints the screen unless it reads as <paramref name="last"/>; returns what it printed.
        /// </summary>
        private static string Show(string last)
        {
            Dialogs.RemoveAll(d => (d as AlertArguments)?.Result.Task.IsCompleted ?? ((ActionSheetArguments)d).Result.Task.IsCompleted);
            var text = Screen.Build().Text;
            if (text != last)
                Console.Write(text);
            return text;
        }

        private static void Command(string line)
        {
            var screen = Screen.Build();
            var space = line.IndexOf(' ');
            var verb = space < 0 ? line : line.Substring(0, space);
            var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            if (Dialogs.Count > 0 && verb != "answer" && verb != "help")
                throw new Refused("an alert is open: answer it first");
            switch (verb)
            {
                case "tap":
                    var target = Screen.Find(screen.Tappables, rest, Screen.TextOf, out _) ?? throw new Refused("nothing to tap named " + rest);
                    if (target is Button button)
                        button.SendClicked();
                    else
                        foreach (var tap in ((View)target).GestureRecognizers.OfType<TapGestureRecognizer>())
                            tap.SendTapped((View)target);
                    break;
                case "type":
                    var entry = (Entry)Screen.Find(screen.Entries, rest, e => ((Entry)e).Placeholder, out var text) ?? throw new Refused("no entry " + rest);
                    entry.Text = text;
                    entry.SendCompleted();
                    break;
                case "pick":
                    var picker = (Picker)Screen.Find(screen.Pickers, rest, e => ((Picker)e).Title, out var item) ?? throw new Refused("no picker " + rest);
                    var index = picker.Items.IndexOf(picker.Items.FirstOrDefault(i => string.Equals(i, item, StringComparison.OrdinalIgnoreCase)));
                    picker.SelectedIndex = index >= 0 ? index : throw new Refused($"no item '{item}' in the picker");
                    break;
                case "toggle":
                    var toggle = (Switch)Screen.Find(screen.Switches, rest, e => null, out _) ?? throw new Refused("no switch " + rest);
                    toggle.IsToggled = !toggle.IsToggled;
                    break;
                case "menu":
                    var flyout = Application.Current.MainPage as MasterDetailPage ?? throw new Refused("the page has no side menu");
                    flyout.IsPresented = !flyout.IsPresented;
                    break;
                case "answer":
                    Answer(rest);
                    break;
                case "back":
                    if (!Application.Current.MainPage.SendBackButtonPressed())
                        Console.WriteLine("(the app did not take back: Android would close the activity)");
                    break;
                case "link":
                    var webView = screen.WebViews.Select(Screen.NativeOf).FirstOrDefault(w => w != null) ?? throw new Refused("no Android web view is shown");
                    webView.LoadUrl(rest);
                    break;
                case "help":
                    Console.WriteLine("tap <text|n>, type <placeholder|n> <text>, pick <title|n> <item>, toggle <n>, menu, answer <button>, back, link <url>, bridge.method(json args), quit");
                    break;
                default:
                    var call = BridgeCall.Match(line);
                    if (!call.Success)
                        throw new Refused("unknown command (help lists them): " + line);
                    Bridge(screen, call.Groups[1].Value, call.Groups[2].Value, call.Groups[3].Value);
                    break;
            }
        }

        private static void Answer(string button)
        {
            var dialog = Dialogs.LastOrDefault() ?? throw new Refused("no alert is shown");
            if (dialog is AlertArguments alert && (Same(button, alert.Accept) || Same(button, alert.Cancel)))
                alert.SetResult(Same(button, alert.Accept));
            else if (dialog is ActionSheetArguments sheet && sheet.Buttons.Append(sheet.Cancel).Append(sheet.Destruction).Any(b => Same(button, b)))
                sheet.SetResult(sheet.Buttons.Append(sheet.Cancel).Append(sheet.Destruction).First(b => Same(button, b)));
            else
                throw new Refused("the alert has no button " + button);
            Dialogs.Remove(dialog);
        }

        private static bool Same(string a, string b) => b != null && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Calls a JavaScript interface of a shown WebView as the page's script does: on a thread of its own
        /// (Android's JavaBridge thread), methods marked [JavascriptInterface], found by their [Export] name.
        /// </summary>
        private static void Bridge(Screen screen, string name, string method, string arguments)
        {
            var bridge = screen.WebViews.Select(Screen.NativeOf).FirstOrDefault(w => w != null && w.JavascriptInterfaces.ContainsKey(name))?.JavascriptInterfaces[name]
                ?? throw new Refused($"no JavaScript interface '{name}' on a shown WebView");
            // A method with no [Export] is found by its C# name, unlike Xamarin.Android, where
            // such a method has no Java counterpart for the page to call.
            var target = bridge.GetType().GetMethods().FirstOrDefault(m =>
                m.GetCustomAttributes().Any(a => a.GetType().Name == "JavascriptInterfaceAttribute") &&
                (m.GetCustomAttributes().Where(a => a.GetType().Name == "ExportAttribute").Select(a => (string)a.GetType().GetProperty("Name").GetValue(a)).FirstOrDefault() ?? m.Name) == method)
                ?? throw new Refused($"'{name}' has no JavaScript method '{method}'");
            var values = JArray.Parse("[" + arguments + "]");
            var parameters = target.GetParameters();
            // Missing JSON arguments become null and extra ones are dropped, unlike Android's
            // bridge, which finds a method only by its name and its argument count.
            var call = Task.Run(() => target.Invoke(bridge, parameters.Select((p, i) => i < values.Count ? values[i].ToObject(p.ParameterType) : null).ToArray()));
            MainLoop.Pump(() => call.IsCompleted);
            if (!call.IsCompleted)
                Console.WriteLine("(the bridge call has not returned yet)");
            else if (call.IsFaulted)
                Console.WriteLine("[bridge error] " + call.Exception.GetBaseException());
            else
                Console.WriteLine("=> " + (target.ReturnType == typeof(void) ? "undefined" : call.Result is string s ? s : JsonConvert.SerializeObject(call.Result)));
        }

        /// <summary>
        /// A command the screen does not allow (nothing by that name, an alert open...).
        /// </summary>
        private sealed class Refused : Exception
        {
            public Refused(string message) : base(message)
            {
            }
        }
    }
}
