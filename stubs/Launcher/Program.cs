// The launcher as a console program: starts the app (with the launcher's intent, or a link or files shared into
// it), prints each screen, and reads the user's commands from standard input: tap <id>, type <id> <text>,
// row <list id> <n>, back, home, icon, quit; and what Android delivers from outside: push key=value..., broadcast <action>,
// view <uri>, notification <id> [action], and the user's answer in another app (pick <file>...). Time passes between
// commands: the main looper runs the app's due work while the console waits for input (and on `wait <ms>`).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.OS;

namespace Zaldazo.Launcher
{
    public static class Program
    {
        const string Usage = "usage: Zaldazo.Launcher [path/to/Zaldazo.UserApp.Droid.dll] [--view <uri> | --send <mime type> <file>...]";
        // How often the main looper runs the app's due work while the console waits for a command, in ms.
        const int TickMs = 250;

        public static int Main(string[] args)
        {
            var rest = args.ToList();
            string path = rest.Count > 0 && !rest[0].StartsWith("--") ? rest[0] : null;
            if (path != null) rest.RemoveAt(0);
            if (path != null && !File.Exists(path)) { Console.Error.WriteLine(Usage); return 2; }
            Intent intent;
            try { intent = StartIntent(rest); }
            catch (ArgumentException e) { Console.Error.WriteLine(e.Message + "\n" + Usage); return 2; }

            var launcher = new AppLauncher(path) { ThrowOnCrash = false };
            Console.WriteLine("app: " + launcher.AppAssembly.Location);
            launcher.ScreenShown += l => Console.Write(l.ScreenText());
            Run(launcher, () => launcher.Start(intent));
            var lines = new BlockingCollection<string>();
            new Thread(() =>
            {
                string read;
                while ((read = Console.ReadLine()) != null) lines.Add(read);
                lines.CompleteAdding();
            }) { IsBackground = true }.Start();
            while (true)
            {
                if (!lines.TryTake(out var line, TickMs))
                {
                    if (lines.IsCompleted) break;
                    Tick(launcher);
                    continue;
                }
                line = line.Trim();
                if (line.Length == 0) continue;
                var parts = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                var cmd = parts[0];
                if (cmd == "quit") break;
                Console.WriteLine("> " + line);
                switch (cmd)
                {
                    case "tap" when parts.Length == 2: Run(launcher, () => launcher.Tap(parts[1])); break;
                    case "type" when parts.Length >= 2: Run(launcher, () => launcher.TypeText(parts[1], parts.Length == 3 ? parts[2] : "")); break;
                    case "hold" when parts.Length == 3 && int.TryParse(parts[2], out var ms): Run(launcher, () => launcher.Hold(parts[1], ms)); break;
                    case "ime" when parts.Length == 2: Run(launcher, () => launcher.PressImeAction(parts[1])); break;
                    case "row" when parts.Length == 3 && int.TryParse(parts[2], out var n): Run(launcher, () => launcher.Row(parts[1], n)); break;
                    case "back" when parts.Length == 1: Run(launcher, launcher.Back); break;
                    case "home" when parts.Length == 1: launcher.Home(); Report(launcher); Console.WriteLine("== (home screen: the app in the background) =="); break;
                    // The app's icon on the home screen: its task to the front, or its MAIN/LAUNCHER activity when it has none.
                    case "icon" when parts.Length == 1: Run(launcher, () => launcher.Start()); break;
                    case "wait" when parts.Length == 2 && int.TryParse(parts[1], out var wait):
                        for (var end = System.Environment.TickCount64 + wait; System.Environment.TickCount64 < end;) Tick(launcher);
                        Console.Write(launcher.ScreenText());
                        break;
                    case "view" when parts.Length == 2: Run(launcher, () => launcher.Deliver(StartIntent(new List<string> { "--view", parts[1] }))); break;
                    case "notification" when parts.Length >= 2 && int.TryParse(parts[1], out var id):
                        Run(launcher, () => { if (parts.Length == 3) launcher.TapNotificationAction(id, parts[2]); else launcher.OpenNotification(id); });
                        break;
                    case "pick":
                        var files = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(Path.GetFullPath).ToList();
                        var missing = files.FirstOrDefault(f => !File.Exists(f));
                        if (missing != null) { Console.WriteLine("! no file " + missing); break; }
                        launcher.OutsideAnswer = request => { launcher.OutsideAnswer = null; return Picked(launcher, request, files); };
                        Console.WriteLine(files.Count == 0 ? "(in the next app the app opens for a result, the user backs out)"
                            : "(in the next app the app opens for a result, the user picks " + string.Join(", ", files) + ")");
                        break;
                    case "push": Run(launcher, () => launcher.Push(Pairs(line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(1)))); break;
                    case "broadcast" when parts.Length >= 2:
                        var broadcast = new Intent(parts[1]);
                        foreach (var kv in Pairs(line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(2))) broadcast.PutExtra(kv.Key, kv.Value);
                        Run(launcher, () => launcher.Broadcast(broadcast));
                        break;
                    default:
                        Console.WriteLine("commands: tap <id> | hold <id> <ms> | type <id> <text> | ime <id> | row <list id> <n> | back | home | icon | wait <ms> | view <uri>"
                            + " | notification <id> [action] | pick [file...] | push key=value... | broadcast <action> [key=value...] | quit  (<id>#k: the k-th view of that id)");
                        break;
                }
            }
            return 0;
        }

        // The intent the app starts with: the launcher's (null), a link (VIEW), or files shared into it (SEND / SEND_MULTIPLE).
        static Intent StartIntent(List<string> args)
        {
            if (args.Count == 0) return null;
            if (args[0] == "--view" && args.Count == 2)
            {
                var view = new Intent(Intent.ActionView, Android.Net.Uri.Parse(args[1]));
                view.AddCategory(Intent.CategoryBrowsable);
                return view;
            }
            if (args[0] == "--send" && args.Count >= 3)
            {
                var files = args.Skip(2).Select(f => (IParcelable)Android.Net.Uri.FromFile(new Java.IO.File(Path.GetFullPath(f)))).ToList();
                var send = new Intent(files.Count == 1 ? Intent.ActionSend : Intent.ActionSendMultiple);
                send.SetType(args[1]);
                if (files.Count == 1) send.PutExtra(Intent.ExtraStream, files[0]);
                else send.PutParcelableArrayListExtra(Intent.ExtraStream, files);
                return send;
            }
            throw new ArgumentException("unknown start option: " + string.Join(" ", args));
        }

        // What the other app answers when the user picks files there: a camera writes the photo where the request's
        // EXTRA_OUTPUT says and returns no data; a picker returns the file (one) or a ClipData of them (several).
        static Intent Picked(AppLauncher launcher, Intent request, List<string> files)
        {
            if (files.Count == 0) return null;
            var target = request.Action == Intent.ActionChooser && request.Extras?.GetParcelable(Intent.ExtraIntent) is Intent inner ? inner : request;
            if (target.Extras?.GetParcelable(Android.Provider.MediaStore.ExtraOutput) is Android.Net.Uri output)
            {
                using (var to = launcher.Application.ContentResolver.OpenOutputStream(output))
                using (var from = File.OpenRead(files[0]))
                    from.CopyTo(to);
                return new Intent();
            }
            var uris = files.Select(f => Android.Net.Uri.FromFile(new Java.IO.File(f))).ToList();
            var answer = new Intent().SetData(uris[0]);
            if (uris.Count > 1)
            {
                answer.ClipData = new ClipData("files", new[] { "*/*" }, new ClipData.Item(uris[0]));
                foreach (var uri in uris.Skip(1)) answer.ClipData.AddItem(new ClipData.Item(uri));
            }
            return answer;
        }

        static Dictionary<string, string> Pairs(IEnumerable<string> items)
            => items.Select(i => i.Split('=', 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");

        static void Run(AppLauncher launcher, Action step)
        {
            try { step(); }
            catch (Exception e) when (e is ArgumentException || e is InvalidOperationException || e is FormatException) { Console.WriteLine("! " + e.Message); }
            Report(launcher);
            Console.Write(launcher.ScreenText());
        }

        // The crashes and the intents that left the app during the last step.
        static bool Report(AppLauncher launcher)
        {
            bool any = launcher.Crashes.Count > 0 || launcher.OutsideIntents.Count > 0;
            foreach (var crash in launcher.Crashes) Console.WriteLine("! the app crashed: " + crash);
            launcher.Crashes.Clear();
            foreach (var intent in launcher.OutsideIntents) Console.WriteLine("(outside the app: " + Describe(intent) + ")");
            launcher.OutsideIntents.Clear();
            return any;
        }

        // A moment passes with no command: the main looper runs the work that falls due (timers, countdowns, replies);
        // the screen is printed when another activity, dialog, toast or notification comes up.
        static void Tick(AppLauncher launcher)
        {
            var before = (launcher.CurrentActivity, launcher.CurrentDialog, launcher.Notifications.Count);
            var busy = launcher.BusyTimeoutMs;
            launcher.BusyTimeoutMs = TickMs;
            try { launcher.Wait(TickMs); }
            finally { launcher.BusyTimeoutMs = busy; }
            bool left = Report(launcher);
            if (left || launcher.Toasts.Count > 0 || (launcher.CurrentActivity, launcher.CurrentDialog, launcher.Notifications.Count) != before)
                Console.Write(launcher.ScreenText());
        }

        // An intent as Android would hand it to another app: action, data, type, component and its extras (a chooser's
        // wrapped intent in full).
        static string Describe(Intent intent)
        {
            var items = new List<string>();
            if (intent.Action != null) items.Add("act=" + intent.Action);
            if (intent.Data != null) items.Add("dat=" + intent.Data);
            if (intent.Type != null) items.Add("typ=" + intent.Type);
            if (intent.Component != null) items.Add("cmp=" + intent.Component.FlattenToString());
            var extras = intent.Extras;
            if (extras != null)
                foreach (var key in extras.KeySet())
                    items.Add(key + "=" + Value(extras, key));
            return "Intent { " + string.Join(" ", items) + " }";
        }

        static string Value(Bundle extras, string key)
        {
            if (extras.GetParcelableArrayList(key) is IList<IParcelable> list) return "[" + string.Join(", ", list) + "]";
            if (extras.GetStringArrayList(key) is IList<string> strings) return "[" + string.Join(", ", strings.Select(Quote)) + "]";
            var value = extras.Get(key);
            if (value is Intent inner) return Describe(inner);
            if (extras.GetString(key) is string text) return Quote(text);
            // Arrays are kept boxed: their items are shown.
            var boxed = value?.GetType().GetField("value", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(value);
            if (boxed is System.Collections.IEnumerable items && !(boxed is string))
                return "[" + string.Join(", ", items.Cast<object>().Select(i => i is string s ? Quote(s) : Convert.ToString(i, System.Globalization.CultureInfo.InvariantCulture))) + "]";
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        static string Quote(string s) => "\"" + s.Replace("\n", "\\n") + "\"";
    }
}
