// Counts the app's HTTP requests in flight (HttpClient's diagnostic events), so a step waits for the back end's
// answer as a user would wait on a spinner, instead of printing the screen before the answer arrives.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Zaldazo.Launcher
{
    static class NetworkActivity
    {
        const string Listener = "HttpHandlerDiagnosticListener";
        const string RequestOut = "System.Net.Http.HttpRequestOut";
        static int inFlight;
        static int started;

        public static int InFlight => Volatile.Read(ref inFlight);

        public static void Start()
        {
            if (Interlocked.Exchange(ref started, 1) == 1) return;
            DiagnosticListener.AllListeners.Subscribe(new Observer<DiagnosticListener>(listener =>
            {
                if (listener.Name == Listener)
                    listener.Subscribe(new Observer<KeyValuePair<string, object>>(Event), (name, _, _) => name.StartsWith(RequestOut, StringComparison.Ordinal));
            }));
        }

        static void Event(KeyValuePair<string, object> e)
        {
            if (e.Key == RequestOut + ".Start") Interlocked.Increment(ref inFlight);
            else if (e.Key == RequestOut + ".Stop") Interlocked.Decrement(ref inFlight);
        }

        sealed class Observer<T> : IObserver<T>
        {
            readonly Action<T> next;
            public Observer(Action<T> next) { this.next = next; }
            public void OnNext(T value) => next(value);
            public void OnError(Exception error) { }
            public void OnCompleted() { }
        }
    }
}
