// The launcher as a console program: starts the app, prints each screen, and reads the user's commands
// (tap <id>, type <id> <text>, row <list id> <n>, back, quit) from standard input.
using System;
using System.IO;

namespace Zaldazo.Launcher
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var path = args.Length > 0 ? args[0] : null;
            if (path != null && !File.Exists(path))
            {
                Console.Error.WriteLine("usage: Zaldazo.Launcher [path/to/Zaldazo.UserApp.Droid.dll]");
                return 2;
            }
            var launcher = new AppLauncher(path) { ThrowOnCrash = false };
            Console.WriteLine("app: " + launcher.AppAssembly.Location);
            launcher.ScreenShown += l => Console.Write(l.ScreenText());
            Run(launcher, () => launcher.Start());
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
                    case "row" when parts.Length == 3 && int.TryParse(parts[2], out var n): Run(launcher, () => launcher.Row(parts[1], n)); break;
                    case "back" when parts.Length == 1: Run(launcher, launcher.Back); break;
                    default: Console.WriteLine("commands: tap <id> | type <id> <text> | row <list id> <n> | back | quit"); break;
                }
            }
            return 0;
        }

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
