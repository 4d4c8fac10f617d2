using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Logging;
using Xunit;
using Zaldazo.Launcher;

namespace Zaldazo.Tests.AppHost
{
    /// <summary>
    /// The tests that run the app share one process-wide host, as Android and the back end are one per device:
    /// they run one at a time, in this collection.
    /// </summary>
    [CollectionDefinition("App", DisableParallelization = true)]
    public class AppCollection : ICollectionFixture<Host> { }

    /// <summary>
    /// The back-end stand-in on a free loopback port, pointed at by the app's setting before the app's clients
    /// are made, and the one-time codes it "texts" (written to its log).
    /// </summary>
    public sealed class Host : IDisposable
    {
        static readonly object gate = new object();
        static WebApplication server;
        static readonly ConcurrentQueue<string> log = new ConcurrentQueue<string>();
        static string appDir;

        public Host()
        {
            lock (gate)
            {
                if (server != null) return;
                server = Zaldazo.Backend.StandIn.Program.Build(new[] { "--port", "0" }, l => l.AddProvider(new LogSink()));
                server.StartAsync().GetAwaiter().GetResult();
                var url = server.Urls.First();
                Environment.SetEnvironmentVariable("ZALDAZO_BACKEND_URL", url);
                Environment.SetEnvironmentVariable("ZALDAZO_PAYMENT_URL", url + "/api");
                Environment.SetEnvironmentVariable("ZALDAZO_S3_URL", url);
                Environment.SetEnvironmentVariable("ZALDAZO_SNS_URL", url);
                // The package the app's manifest names (the app tells its user side from the doctor side by it).
                Environment.SetEnvironmentVariable("ZALDAZO_PACKAGE_NAME", "com.cyrovo.zaldazo.userapp.droid");
                // A fresh app data folder for this run (the app keeps its preferences and files there across starts),
                // as the back end above starts from its seed.
                appDir = Environment.GetEnvironmentVariable("ZALDAZO_APP_DIR");
                appDir = (string.IsNullOrEmpty(appDir) ? Path.Combine(Path.GetTempPath(), "zaldazo-app") : appDir) + "-tests-" + Environment.ProcessId;
                if (Directory.Exists(appDir)) Directory.Delete(appDir, true);
                Environment.SetEnvironmentVariable("ZALDAZO_APP_DIR", appDir);
            }
        }

        /// <summary>The last one-time code the back end sent to this mobile number (digits as the server logs them).</summary>
        public string LastCode(string mobileDigits)
        {
            var code = log.Reverse()
                .Select(line => Regex.Match(line, @"SMS to \+?(\d+).*code is (\d+)"))
                .FirstOrDefault(m => m.Success && m.Groups[1].Value.EndsWith(mobileDigits.TrimStart('0')));
            return code?.Groups[2].Value;
        }

        /// <summary>The app, started from its Application and launcher activity (a fresh process each time).</summary>
        public AppLauncher StartApp()
        {
            var app = new AppLauncher(Path.Combine(AppContext.BaseDirectory, AppLauncher.DefaultAppAssembly));
            app.Start();
            return app;
        }

        /// <summary>
        /// On the walkthrough, picks English as a user does with its language toggle (the app starts in Arabic, or in the
        /// language stored before; the toggle goes from Arabic to English and from any other language to Arabic).
        /// </summary>
        public static void PickEnglish(AppLauncher app)
        {
            for (int i = 0; i < 2 && !Zaldazo.Droid.Core.Globalization.isEnglish; i++) app.Tap("btnChangeLanguage");
        }

        // The run's app data folder goes with it.
        public void Dispose()
        {
            try { if (appDir != null && Directory.Exists(appDir)) Directory.Delete(appDir, true); }
            catch (IOException) { }
        }

        sealed class LogSink : ILoggerProvider, ILogger
        {
            public ILogger CreateLogger(string categoryName) => this;
            public IDisposable BeginScope<TState>(TState state) => null;
            public bool IsEnabled(LogLevel logLevel) => true;
            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
                => log.Enqueue(formatter(state, exception));
            public void Dispose() { }
        }
    }
}
