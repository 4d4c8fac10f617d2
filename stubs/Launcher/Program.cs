// The launcher as a console program: starts the app (with the launcher's intent, or a link or files shared into
// it), prints each screen, and reads the user's commands from standard input: tap <id>, type <id> <text>,
// row <list id> <n>, back, home, quit; and what Android delivers from outside: push key=value..., broadcast <action>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.OS;

namespace Zaldazo.Launcher
{
    public static class Program
    {
        const string Usage = "usage: Zaldazo.Launcher [path/to/Zaldazo.UserApp.Droid.dll] [--view <uri> | --send <mime type> <file>...]";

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
            string line;
            while ((line = Console.ReadLine()) != null)
            {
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
                    case "home" when parts.Length == 1: Run(launcher, launcher.Home); break;
                    case "push": Run(launcher, () => launcher.Push(Pairs(line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(1)))); break;
                    case "broadcast" when parts.Length >= 2:
                        var broadcast = new Intent(parts[1]);
                        foreach (var kv in Pairs(line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(2))) broadcast.PutExtra(kv.Key, kv.Value);
                        Run(launcher, () => launcher.Broadcast(broadcast));
                        break;
                    default:
                        Console.WriteLine("commands: tap <id> | hold <id> <ms> | type <id> <text> | ime <id> | row <list id> <n> | back | home | push key=value... | broadcast <action> [key=value...] | quit");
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

        static Dictionary<string, string> Pairs(IEnumerable<string> items)
            => items.Select(i => i.Split('=', 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");

        static void Run(AppLauncher launcher, Action step)
        {
            try { step(); }
            catch (Exception e) when (e is ArgumentException || e is InvalidOperationException) { Console.WriteLine("! " + e.Message); }
            foreach (var crash in launcher.Crashes) Console.WriteLine("! the app crashed: " + crash);
            launcher.Crashes.Clear();
            foreach (var intent in launcher.OutsideIntents) Console.WriteLine("(outside the app: " + intent + ")");
            launcher.OutsideIntents.Clear();
            Console.Write(launcher.ScreenText());
        }
    }
}
