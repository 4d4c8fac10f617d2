// Stand-in for ServiceStack.Client / ServiceStack.HttpClient: JsonHttpClient (real HTTP over HttpClient, JSON by
// ServiceStack.Text), the URL of a request DTO from its [Route] attributes (UrlExtensions), WebServiceException and
// the built-in auth DTOs (Authenticate, Register, ConvertSessionToToken) that part 002 sends.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ServiceStack.Text;

namespace ServiceStack
{
    /// <summary>
    /// The library's JsonHttpClient also holds BearerToken, UserName, Password and RefreshToken,
    /// and retries a request after a 401 with a fresh token. This stub has none of them, so
    /// credentials reach the server only through Headers, RequestFilter, the handler, or the
    /// cookies its default handler keeps.
    /// </summary>
    public class JsonHttpClient
    {
        public JsonHttpClient(string baseUri)
        {
            BaseUri = baseUri;
        }

        public string BaseUri { get; set; }
        public HttpMessageHandler HttpMessageHandler { get; set; }
        public HttpClient HttpClient { get; set; }
        public Action<HttpRequestMessage> RequestFilter { get; set; }
        public Action<HttpResponseMessage> ResponseFilter { get; set; }
        public NameValueCollection Headers { get; private set; } = new NameValueCollection();

        public HttpClient GetHttpClient()
        {
            if (HttpClient != null)
                return HttpClient;
            var handler = HttpMessageHandler ?? new HttpClientHandler { UseCookies = true };
            return HttpClient = new HttpClient(handler, disposeHandler: HttpMessageHandler == null)
            {
                BaseAddress = BaseUri != null ? new Uri(BaseUri) : null
            };
        }

        public virtual string ToAbsoluteUrl(string relativeOrAbsoluteUrl) =>
            relativeOrAbsoluteUrl.StartsWith("http:") || relativeOrAbsoluteUrl.StartsWith("https:")
                ? relativeOrAbsoluteUrl
                : BaseUri.CombineWith(relativeOrAbsoluteUrl);

        string ResolveTypedUrl(string httpMethod, object requestDto) =>
            ToAbsoluteUrl(requestDto.ToUrl(httpMethod, "json"));

        public Task<TResponse> GetAsync<TResponse>(IReturn<TResponse> requestDto, CancellationToken token = default) =>
            SendAsync<TResponse>(HttpMethods.Get, ResolveTypedUrl(HttpMethods.Get, requestDto), null, token);

        public Task<TResponse> GetAsync<TResponse>(object requestDto, CancellationToken token = default) =>
            SendAsync<TResponse>(HttpMethods.Get, ResolveTypedUrl(HttpMethods.Get, requestDto), null, token);

        public Task<TResponse> DeleteAsync<TResponse>(IReturn<TResponse> requestDto, CancellationToken token = default) =>
            SendAsync<TResponse>(HttpMethods.Delete, ResolveTypedUrl(HttpMethods.Delete, requestDto), null, token);

        public Task<TResponse> PostAsync<TResponse>(IReturn<TResponse> requestDto, CancellationToken token = default) =>
            SendAsync<TResponse>(HttpMethods.Post, ResolveTypedUrl(HttpMethods.Post, requestDto), requestDto, token);

        public Task<TResponse> PostAsync<TResponse>(object requestDto, CancellationToken token = default) =>
            SendAsync<TResponse>(HttpMethods.Post, ResolveTypedUrl(HttpMethods.Post, requestDto), requestDto, token);

        public Task<TResponse> PostAsync<TResponse>(string relativeOrAbsoluteUrl, object request, CancellationToken token = default) =>
            SendAsync<TResponse>(HttpMethods.Post, ToAbsoluteUrl(relativeOrAbsoluteUrl), request, token);

        public Task<TResponse> PutAsync<TResponse>(IReturn<TResponse> requestDto, CancellationToken token = default) =>
            SendAsync<TResponse>(HttpMethods.Put, ResolveTypedUrl(HttpMethods.Put, requestDto), requestDto, token);

        // A response may name the concrete types of its interface-typed members in "__type" (the profile's section
        // items). ServiceStack.Text reads only whitelisted runtime types; as a ServiceStack host whitelists its own
        // service model, the client lets the assembly of the responses it reads (the service model) name its types,
        // and so the app's own assemblies (those built on ServiceStack.Text or on the service model), whose models the
        // app writes and reads back itself (a browser section handed to the next screen as JSON).
        static readonly ConcurrentDictionary<Assembly, bool> serviceModels = new ConcurrentDictionary<Assembly, bool>();

        /// <summary>
        /// The library's client leaves JsConfig as it finds it. This stub, on first use of the
        /// class, replaces any AllowRuntimeType filter set before, process-wide, and a filter the
        /// app sets afterwards overrides this rule.
        /// </summary>
        static JsonHttpClient()
        {
            JsConfig.AllowRuntimeType = type => serviceModels.ContainsKey(type.Assembly) || type.Assembly.GetReferencedAssemblies()
                .Any(r => r.Name == typeof(JsConfig).Assembly.GetName().Name || serviceModels.Keys.Any(m => m.GetName().Name == r.Name));
        }

        public async Task<TResponse> SendAsync<TResponse>(string httpMethod, string absoluteUrl, object request, CancellationToken token = default)
        {
            if (typeof(TResponse) != typeof(string)) serviceModels.TryAdd(typeof(TResponse).Assembly, true);
            var client = GetHttpClient();
            if (!HttpUtils.HasRequestBody(httpMethod) && request != null)
            {
                var queryString = QueryStringSerializer.SerializeToString(request);
                if (!string.IsNullOrEmpty(queryString))
                    absoluteUrl += (absoluteUrl.IndexOf('?') >= 0 ? "&" : "?") + queryString;
            }

            var httpReq = new HttpRequestMessage(new HttpMethod(httpMethod), absoluteUrl);
            foreach (var name in Headers.AllKeys)
            {
                if (name != null)
                    httpReq.Headers.TryAddWithoutValidation(name, Headers[name]);
            }
            httpReq.Headers.TryAddWithoutValidation(HttpHeaders.Accept, MimeTypes.Json);
            if (HttpUtils.HasRequestBody(httpMethod) && request != null)
            {
                httpReq.Content = request is string str
                    ? new StringContent(str)
                    : new StringContent(request.ToJson(), Encoding.UTF8, MimeTypes.Json);
            }
            RequestFilter?.Invoke(httpReq);

            var httpRes = await client.SendAsync(httpReq, token).ConfigureAwait(false);
            ResponseFilter?.Invoke(httpRes);

            string body;
            try
            {
                body = await httpRes.Content.ReadAsStringAsync(token).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                throw new WebServiceException(ex.Message, ex)
                {
                    StatusCode = (int)httpRes.StatusCode,
                    StatusDescription = httpRes.ReasonPhrase
                };
            }

            if (!httpRes.IsSuccessStatusCode)
            {
                var webEx = new WebServiceException(httpRes.ReasonPhrase)
                {
                    StatusCode = (int)httpRes.StatusCode,
                    StatusDescription = httpRes.ReasonPhrase,
                    ResponseBody = body
                };
                var contentType = httpRes.Content.Headers.ContentType?.MediaType;
                if (contentType == MimeTypes.Json || (string.IsNullOrEmpty(contentType) && body.TrimStart().StartsWith("{")))
                {
                    try
                    {
                        webEx.ResponseDto = typeof(TResponse) == typeof(string) ? body : body.FromJson<TResponse>();
                    }
                    catch (Exception innerEx)
                    {
                        throw new WebServiceException(httpRes.ReasonPhrase, innerEx)
                        {
                            StatusCode = (int)httpRes.StatusCode,
                            StatusDescription = httpRes.ReasonPhrase,
                            ResponseBody = body
                        };
                    }
                }
                throw webEx;
            }

            // The library's client also hands back byte[] and Stream responses raw. Here every
            // TResponse other than string goes through FromJson, so a binary body would be parsed
            // as JSON.
            if (typeof(TResponse) == typeof(string))
                return (TResponse)(object)body;
            return body.FromJson<TResponse>();
        }
    }

    public class WebServiceException : Exception, IHasResponseStatus
    {
        public WebServiceException() { }
        public WebServiceException(string message) : base(message) { }
        public WebServiceException(string message, Exception innerException) : base(message, innerException) { }

        public int StatusCode { get; set; } = 500;
        public string StatusDescription { get; set; }
        public object ResponseDto { get; set; }
        public string ResponseBody { get; set; }

        public override string Message => ErrorMessage ?? base.Message;
        public string ErrorCode => ResponseStatus?.ErrorCode ?? StatusDescription;
        public string ErrorMessage => ResponseStatus?.Message;

        private ResponseStatus responseStatus;
        public ResponseStatus ResponseStatus
        {
            get
            {
                if (responseStatus != null)
                    return responseStatus;
                if (ResponseDto is IHasResponseStatus hasStatus)
                    responseStatus = hasStatus.ResponseStatus;
                else if (ResponseDto != null)
                    responseStatus = ResponseDto.GetType().GetProperty(nameof(ResponseStatus))?.GetValue(ResponseDto) as ResponseStatus;
                if (responseStatus == null && ResponseBody != null && ResponseBody.StartsWith("{\""))
                {
                    try
                    {
                        var status = ResponseBody.FromJson<ErrorResponseBody>()?.ResponseStatus;
                        if (status?.ErrorCode != null)
                            responseStatus = status;
                    }
                    catch (Exception) { }
                }
                if (string.IsNullOrEmpty(responseStatus?.ErrorCode))
                {
                    var code = ((System.Net.HttpStatusCode)StatusCode).ToString();
                    responseStatus = InnerException != null
                        ? new ResponseStatus(InnerException.GetType().Name, InnerException.Message)
                        : new ResponseStatus(code, code.SplitCamelCase());
                }
                return responseStatus;
            }
            set => responseStatus = value;
        }

        class ErrorResponseBody
        {
            public ResponseStatus ResponseStatus { get; set; }
        }
    }

    public static class UrlExtensions
    {
        static readonly ConcurrentDictionary<Type, List<RestRoute>> routesCache = new ConcurrentDictionary<Type, List<RestRoute>>();

        public static string ToGetUrl(this object requestDto) => requestDto.ToUrl(HttpMethods.Get, "json");
        public static string ToPostUrl(this object requestDto) => requestDto.ToUrl(HttpMethods.Post, "json");
        public static string ToPutUrl(this object requestDto) => requestDto.ToUrl(HttpMethods.Put, "json");
        public static string ToDeleteUrl(this object requestDto) => requestDto.ToUrl(HttpMethods.Delete, "json");

        /// <summary>
        /// The relative URL of a request DTO: the most specific of its [Route]s that allows the verb and whose
        /// {variables} all have values; for verbs without a body the other non-default properties follow as the
        /// query string. With no [Route], the predefined /{format}/reply/{TypeName} route.
        /// </summary>
        public static string ToUrl(this object requestDto, string httpMethod = "GET", string formatFallbackToPredefinedRoute = null)
        {
            httpMethod = httpMethod.ToUpper();
            var requestType = requestDto.GetType();
            var routes = routesCache.GetOrAdd(requestType, t => t.GetCustomAttributes<RouteAttribute>(true)
                .Select(a => new RestRoute(t, a.Path, a.Verbs)).ToList());
            if (routes.Count == 0)
            {
                if (formatFallbackToPredefinedRoute == null)
                    throw new InvalidOperationException($"There are no rest routes mapped for '{requestType}' type.");
                var predefinedRoute = $"/{formatFallbackToPredefinedRoute}/reply/{requestType.Name}";
                if (!HttpUtils.HasRequestBody(httpMethod))
                {
                    var qs = RestRoute.GetQueryString(requestDto, RestRoute.GetQueryProperties(requestType));
                    if (qs.Length > 0)
                        predefinedRoute += "?" + qs;
                }
                return predefinedRoute;
            }

            var applied = routes.Select(r => r.Apply(requestDto, httpMethod)).ToList();
            var matching = applied.Where(x => x.FailReason == null).ToList();
            if (matching.Count == 0)
                throw new InvalidOperationException($"None of the given rest routes matches '{requestType.Name}' request:"
                    + string.Concat(applied.Select(x => $"\r\n\t{x.Route.Path}:\t{x.FailReason}")));

            var best = matching[0];
            foreach (var m in matching.Skip(1))
            {
                if (m.Route.Variables.Count > best.Route.Variables.Count
                    || (m.Route.Variables.Count == best.Route.Variables.Count && m.Route.Path.Length < best.Route.Path.Length))
                    best = m;
            }

            var url = best.Uri;
            if (!HttpUtils.HasRequestBody(httpMethod))
            {
                var qs = RestRoute.GetQueryString(requestDto, best.Route.QueryProperties);
                if (qs.Length > 0)
                    url += "?" + qs;
            }
            return url;
        }

        class RouteResult
        {
            public RestRoute Route;
            public string Uri;
            public string FailReason;
        }

        class RestRoute
        {
            static readonly char[] ArrayBrackets = { '[', ']' };

            public RestRoute(Type type, string path, string verbs)
            {
                Path = path;
                HttpMethods = (verbs ?? "").ToUpper().Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                QueryProperties = GetQueryProperties(type);
                foreach (var component in path.Split('/', '.'))
                {
                    if (!component.StartsWith("{") || !component.EndsWith("}"))
                        continue;
                    var name = component.Substring(1, component.Length - 2);
                    if (QueryProperties.TryGetValue(name.TrimEnd('*'), out var prop))
                    {
                        QueryProperties.Remove(name.TrimEnd('*'));
                        Variables[name] = prop;
                    }
                    else
                        Error = $"Variable '{name}' does not match any property.";
                }
            }

            public string Path;
            public string[] HttpMethods;
            public string Error;
            public Dictionary<string, PropertyInfo> QueryProperties;
            public Dictionary<string, PropertyInfo> Variables = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);

            public RouteResult Apply(object request, string httpMethod)
            {
                if (Error != null)
                    return new RouteResult { Route = this, FailReason = Error };
                if (HttpMethods.Length > 0 && !HttpMethods.Contains(httpMethod) && !HttpMethods.Contains("ANY"))
                    return new RouteResult { Route = this, FailReason = $"Allowed HTTP methods '{string.Join(", ", HttpMethods)}' does not support the specified '{httpMethod}' method." };

                var uri = Path;
                var unmatched = new List<string>();
                foreach (var variable in Variables)
                {
                    var value = variable.Value.GetValue(request);
                    if (value == null && !variable.Key.EndsWith("*"))
                    {
                        unmatched.Add(variable.Key);
                        continue;
                    }
                    var text = value == null ? null : value as string ?? value.ToJsv().Trim(ArrayBrackets);
                    uri = uri.Replace("{" + variable.Key + "}", text == null ? null : Uri.EscapeDataString(text));
                }
                if (unmatched.Count > 0)
                    return new RouteResult { Route = this, FailReason = "Could not match following variables: " + string.Join(",", unmatched) };
                return new RouteResult { Route = this, Uri = uri };
            }

            public static Dictionary<string, PropertyInfo> GetQueryProperties(Type type)
            {
                var result = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
                var hasDataContract = type.GetCustomAttribute<DataContractAttribute>() != null;
                foreach (var prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (!prop.CanRead || prop.GetIndexParameters().Length > 0)
                        continue;
                    var name = prop.Name;
                    if (hasDataContract)
                    {
                        var dataMember = prop.GetCustomAttribute<DataMemberAttribute>();
                        if (dataMember == null)
                            continue;
                        if (!string.IsNullOrEmpty(dataMember.Name))
                            name = dataMember.Name;
                    }
                    if (prop.GetCustomAttribute<IgnoreDataMemberAttribute>() == null)
                        result[name.ToCamelCase()] = prop;
                }
                return result;
            }

            // Properties holding their type's default value are left out, as ServiceStack does.
            public static string GetQueryString(object request, Dictionary<string, PropertyInfo> properties)
            {
                var sb = new StringBuilder();
                foreach (var entry in properties)
                {
                    var value = entry.Value.GetValue(request);
                    if (value == null || (value.GetType().IsValueType && value.Equals(Activator.CreateInstance(value.GetType()))))
                        continue;
                    var text = value as string;
                    if (text == null)
                    {
                        text = value.ToJsv();
                        if (text != "[]")
                            text = text.Trim(ArrayBrackets);
                    }
                    sb.Append(entry.Key).Append('=').Append(Uri.EscapeDataString(text)).Append('&');
                }
                if (sb.Length > 0)
                    sb.Length -= 1;
                return sb.ToString();
            }
        }
    }

    /// <summary>
    /// The library's Authenticate carries further fields, such as AccessToken and AccessTokenSecret
    /// for OAuth providers; this stub serializes only these five.
    /// </summary>
    [Route("/auth")]
    [Route("/auth/{provider}")]
    public class Authenticate : IReturn<AuthenticateResponse>
    {
        public string provider { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool? RememberMe { get; set; }
        public Dictionary<string, string> Meta { get; set; }
    }

    /// <summary>
    /// The library's response also has RefreshToken, Roles and Permissions; those JSON fields are
    /// dropped on reading here, because no property takes them.
    /// </summary>
    public class AuthenticateResponse : IHasResponseStatus
    {
        public string UserId { get; set; }
        public string SessionId { get; set; }
        public string UserName { get; set; }
        public string DisplayName { get; set; }
        public string BearerToken { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
        public Dictionary<string, string> Meta { get; set; }
    }

    /// <summary>
    /// The library's Register also has ConfirmPassword, ErrorView and Meta; only these seven are
    /// sent here.
    /// </summary>
    [Route("/register")]
    public class Register : IReturn<RegisterResponse>
    {
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string DisplayName { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public bool? AutoLogin { get; set; }
    }

    /// <summary>
    /// The library's response also carries BearerToken and RefreshToken; this stub drops them on
    /// reading.
    /// </summary>
    public class RegisterResponse : IHasResponseStatus
    {
        public string UserId { get; set; }
        public string SessionId { get; set; }
        public string UserName { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/session-to-token")]
    public class ConvertSessionToToken : IReturn<ConvertSessionToTokenResponse>
    {
        public bool PreserveSession { get; set; }
    }

    /// <summary>
    /// The library's response also has RefreshToken and Meta, which are dropped here.
    /// </summary>
    public class ConvertSessionToTokenResponse
    {
        public string AccessToken { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
