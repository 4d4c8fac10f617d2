// Stand-in for the product's back-end servers (the api host behind BLL and the payment host behind PaymentBLL):
// a small HTTP server on 127.0.0.1 that answers the routes of part 003's request types ([Route] attributes), reads
// the request DTO from the path, query string (JSV values, as ServiceStack writes them) and JSON body, and answers
// the response DTO as ServiceStack.Text JSON. Work is done on an in-memory store seeded from seed.json (kept in a data
// folder across restarts when the "data" setting names one).
// Start: dotnet run --project stubs/Backend -- --port 5080   (then ZALDAZO_BACKEND_URL=http://127.0.0.1:5080)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using ServiceStack;
using ServiceStack.Text;

namespace Zaldazo.Backend.StandIn
{
    public static class Program
    {
        public static void Main(string[] args) => Build(args).Run();

        /// <summary>
        /// The server, not yet started: settings "port" (default 5080, or ZALDAZO_BACKEND_PORT), "seed" (default
        /// seed.json beside the program) and "data" (or ZALDAZO_BACKEND_DATA: a folder where the store is kept across
        /// restarts; unset, each start begins from the seed), from the command line (--port 5081) or the environment.
        /// A caller may add log providers, e.g. to read the one-time codes that go to the log.
        /// </summary>
        public static WebApplication Build(string[] args, Action<ILoggingBuilder> logging = null)
        {
            var builder = WebApplication.CreateBuilder(args);
            logging?.Invoke(builder.Logging);
            var port = builder.Configuration["port"] ?? Environment.GetEnvironmentVariable("ZALDAZO_BACKEND_PORT") ?? "5080";
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            var app = builder.Build();

            // Same date handling as the app's clients (BLL/PaymentBLL static constructors).
            JsConfig.DateHandler = DateHandler.ISO8601;
            JsConfig.AlwaysUseUtc = true;
            JsConfig.AssumeUtc = true;

            var seedPath = builder.Configuration["seed"] ?? Path.Combine(AppContext.BaseDirectory, "seed.json");
            var data = builder.Configuration["data"] ?? Environment.GetEnvironmentVariable("ZALDAZO_BACKEND_DATA");
            var api = new Api(Store.Open(seedPath, data), app.Logger);
            app.Map("/{**path}", api.Handle);
            return app;
        }
    }

    /// <summary>An error answered with an HTTP status and a ResponseStatus body, as a ServiceStack HttpError.</summary>
    public class ApiError : Exception
    {
        public ApiError(int status, string code, string message) : base(message)
        {
            Status = status;
            Code = code;
            Text = message;
        }
        public int Status { get; }
        public string Code { get; }
        public string Text { get; }
    }

    /// <summary>One request being served: the HTTP context and the signed-in session, if any.</summary>
    public class Call
    {
        public HttpContext Http;
        public Session Session;
        public string Language => Http.Request.Headers["Accept-Language"].FirstOrDefault() ?? "en";
        public int? CountryHeaderId;

        public User RequireUser(Store store)
        {
            var user = Session == null ? null : store.Users.FirstOrDefault(u => u.Id == Session.UserId);
            if (user == null)
                throw new ApiError(401, null, null);
            return user;
        }
    }

    public partial class Api
    {
        readonly Store store;
        readonly ILogger log;
        readonly Dictionary<Type, Func<object, Call, object>> handlers = new Dictionary<Type, Func<object, Call, object>>();
        readonly List<RouteEntry> routes = new List<RouteEntry>();

        public Api(Store store, ILogger log)
        {
            this.store = store;
            this.log = log;
            RegisterAccount();
            RegisterBrowse();
            RegisterConsultations();
            RegisterPayment();
            RegisterContactCenter();
            // The route table: every [Route] of each handled request type, plus ServiceStack's predefined route.
            foreach (var type in handlers.Keys)
            {
                foreach (var route in type.GetCustomAttributes<RouteAttribute>(true))
                    routes.Add(new RouteEntry(type, route.Path, route.Verbs));
                routes.Add(new RouteEntry(type, "/json/reply/" + type.Name, null));
            }
        }

        void On<T>(Func<T, Call, object> handler) => handlers[typeof(T)] = (request, call) => handler((T)request, call);

        public async Task Handle(HttpContext http)
        {
            if (await ServeNotification(http) || await ServeObject(http))
                return;
            var path = http.Request.Path.Value ?? "/";
            var verb = http.Request.Method.ToUpperInvariant();
            var match = Match(path, verb);
            // The payment host's base address ends in /api.
            if (match == null && path.StartsWith("/api/", StringComparison.OrdinalIgnoreCase))
                match = Match(path.Substring(4), verb);
            if (match == null)
            {
                await Write(http, 404, ErrorBody("NotFound", $"Handler for Request not found: {verb} {path}"));
                return;
            }

            var (entry, variables) = match.Value;
            object request;
            try
            {
                var body = await new StreamReader(http.Request.Body).ReadToEndAsync();
                request = string.IsNullOrWhiteSpace(body)
                    ? Activator.CreateInstance(entry.Type)
                    : JsonSerializer.DeserializeFromString(body, entry.Type) ?? Activator.CreateInstance(entry.Type);
                foreach (var q in http.Request.Query)
                    SetProperty(request, q.Key, q.Value.ToString());
                foreach (var v in variables)
                    SetProperty(request, v.Key, v.Value);
            }
            catch (Exception ex)
            {
                await Write(http, 400, ErrorBody("SerializationException", ex.Message));
                return;
            }

            var call = new Call { Http = http, Session = FindSession(http) };
            try
            {
                object response;
                lock (store)
                {
                    try { response = handlers[entry.Type](request, call); }
                    finally { store.Save(); }
                }
                await Write(http, 200, JsonSerializer.SerializeToString(response, response.GetType()));
            }
            catch (ApiError err)
            {
                // An unauthenticated call is answered 401 with no body, as ServiceStack's [Authenticate] does.
                await Write(http, err.Status, err.Text == null ? null : ErrorBody(err.Code, err.Text));
            }
            catch (Exception ex)
            {
                log.LogError(ex, "{Verb} {Path}", verb, path);
                await Write(http, 500, ErrorBody(ex.GetType().Name, ex.Message));
            }
        }

        static string ErrorBody(string code, string message) =>
            JsonSerializer.SerializeToString(new ErrorResponse { ResponseStatus = new ResponseStatus(code, message) });

        class ErrorResponse
        {
            public ResponseStatus ResponseStatus { get; set; }
        }

        static async Task Write(HttpContext http, int status, string json)
        {
            http.Response.StatusCode = status;
            if (json == null)
                return;
            http.Response.ContentType = "application/json; charset=utf-8";
            await http.Response.WriteAsync(json);
        }

        (RouteEntry, Dictionary<string, string>)? Match(string path, string verb)
        {
            var segments = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
            (RouteEntry, Dictionary<string, string>)? best = null;
            var bestLiterals = -1;
            foreach (var route in routes)
            {
                if (route.Segments.Length != segments.Length || (route.Verbs.Length > 0 && !route.Verbs.Contains(verb) && !route.Verbs.Contains("ANY")))
                    continue;
                var variables = new Dictionary<string, string>();
                var literals = 0;
                var ok = true;
                for (var i = 0; i < segments.Length && ok; i++)
                {
                    var s = route.Segments[i];
                    if (s.StartsWith("{") && s.EndsWith("}"))
                        variables[s.Trim('{', '}', '*')] = Uri.UnescapeDataString(segments[i]);
                    else if (string.Equals(s, segments[i], StringComparison.OrdinalIgnoreCase))
                        literals++;
                    else
                        ok = false;
                }
                if (ok && literals > bestLiterals)
                {
                    best = (route, variables);
                    bestLiterals = literals;
                }
            }
            return best;
        }

        /// <summary>Sets a property from a path or query value, read as JSV the way ServiceStack's client writes it.</summary>
        static void SetProperty(object request, string name, string value)
        {
            var prop = request.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (prop == null || !prop.CanWrite)
                return;
            var type = prop.PropertyType;
            var text = type == typeof(string) ? value
                : (type.IsArray || (type.IsGenericType && typeof(System.Collections.IEnumerable).IsAssignableFrom(type) && !typeof(System.Collections.IDictionary).IsAssignableFrom(type))) && !value.StartsWith("[") ? "[" + value + "]"
                : value;
            prop.SetValue(request, type == typeof(string) ? text : TypeSerializer.DeserializeFromString(text, type));
        }

        Session FindSession(HttpContext http)
        {
            var keys = new[] { "ss-id", "ss-pid", "ss-tok" }.Select(k => http.Request.Cookies[k]).ToList();
            var auth = http.Request.Headers["Authorization"].FirstOrDefault();
            if (auth != null && auth.StartsWith("Bearer "))
                keys.Add(auth.Substring(7));
            return keys.Where(k => k != null).Select(k => store.Sessions.TryGetValue(k, out var s) ? s : null).FirstOrDefault(s => s != null);
        }

        class RouteEntry
        {
            public RouteEntry(Type type, string path, string verbs)
            {
                Type = type;
                Segments = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
                Verbs = (verbs ?? "").ToUpperInvariant().Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            }
            public Type Type;
            public string[] Segments;
            public string[] Verbs;
        }
    }
}
