// Stand-in for Android: Android.Webkit (WebView, WebViewClient, WebChromeClient, WebSettings, CookieManager,
// MimeTypeMap, ...). Nothing is fetched or rendered: a WebView keeps its URL, history, settings, clients and
// JavaScript interfaces, and tells its clients that a page started and finished (on the main looper's queue).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public interface IValueCallback : IJavaObject, IDisposable
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public interface IWebResourceRequest : IJavaObject, IDisposable
    {
        Android.Net.Uri Url { get; }
        bool IsForMainFrame { get; }
        bool HasGesture { get; }
        string Method { get; }
        IDictionary<string, string> RequestHeaders { get; }
    }

    internal sealed class WebResourceRequest : Java.Lang.Object, IWebResourceRequest
    {
        internal WebResourceRequest(string url, IDictionary<string, string> headers)
        {
            Url = Android.Net.Uri.Parse(url);
            RequestHeaders = headers != null ? new Dictionary<string, string>(headers) : new Dictionary<string, string>();
        }
        public Android.Net.Uri Url { get; }
        /// <summary>
        /// Every request here reports a main-frame GET with no gesture, even after PostUrl, while
        /// Android reports the request's real frame, gesture and method.
        /// </summary>
        public bool IsForMainFrame => true;
        public bool HasGesture => false;
        public string Method => "GET";
        public IDictionary<string, string> RequestHeaders { get; }
    }

    public class WebResourceResponse : Java.Lang.Object
    {
        public WebResourceResponse(string mimeType, string encoding, Stream data) { MimeType = mimeType; Encoding = encoding; Data = data; }
        public string MimeType { get; set; }
        public string Encoding { get; set; }
        public Stream Data { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }

    public enum CacheModes
    {
        Default = -1,
        Normal = 0,
        CacheElseNetwork = 1,
        NoCache = 2,
        CacheOnly = 3,
    }

    public class WebSettings : Java.Lang.Object
    {
        internal WebSettings() { }
        public CacheModes CacheMode { get; set; } = CacheModes.Default;
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        internal bool SupportsMultipleWindows { get; private set; }
        public void SetSupportMultipleWindows(bool support) => SupportsMultipleWindows = support;
    }

    public class WebViewClient : Java.Lang.Object
    {
        public WebViewClient() { }
        protected WebViewClient(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => ShouldOverrideUrlLoading(view, request?.Url?.ToString());
        public virtual WebResourceResponse ShouldInterceptRequest(WebView view, IWebResourceRequest request) => null;
        public virtual void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
    }

    public class WebChromeClient : Java.Lang.Object
    {
        public WebChromeClient() { }
        protected WebChromeClient(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual bool OnCreateWindow(WebView view, bool isDialog, bool isUserGesture, Message resultMsg) => false;
        public virtual void OnProgressChanged(WebView view, int newProgress) { }
    }

    public class WebView : ViewGroup
    {
        private readonly List<string> history = new List<string>();
        private int index = -1;
        private readonly Dictionary<string, Java.Lang.Object> interfaces = new Dictionary<string, Java.Lang.Object>();
        private WebViewClient client;
        private WebChromeClient chromeClient;

        public WebView(Context context) : base(context) { }
        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url => index >= 0 ? history[index] : null;
        public int Progress { get; private set; }
        /// <summary>Stand-in only: the JavaScript interfaces added, by name.</summary>
        public IReadOnlyDictionary<string, Java.Lang.Object> JavascriptInterfaces => interfaces;
        /// <summary>Stand-in only: the headers given with the last LoadUrl.</summary>
        public IDictionary<string, string> LastLoadHeaders { get; private set; }

        public void SetWebViewClient(WebViewClient client) => this.client = client;
        public void SetWebChromeClient(WebChromeClient client) => chromeClient = client;

        public virtual void LoadUrl(string url) => LoadUrl(url, null);

        public virtual void LoadUrl(string url, IDictionary<string, string> additionalHttpHeaders)
        {
            LastLoadHeaders = additionalHttpHeaders;
            if (index < history.Count - 1) history.RemoveRange(index + 1, history.Count - index - 1);
            history.Add(url);
            index = history.Count - 1;
            Navigate(url, additionalHttpHeaders);
        }

        /// <summary>Loads the URL with a POST of the given body; the stand-in keeps the body (see LastPostData).</summary>
        public void PostUrl(string url, byte[] postData)
        {
            LastPostData = postData;
            LoadUrl(url, null);
        }

        /// <summary>Stand-in only: the body given with the last PostUrl.</summary>
        public byte[] LastPostData { get; private set; }

        /// <summary>
        /// The encoding argument is ignored and the data is put after "data:&lt;mime&gt;," as
        /// given, whereas Android treats the data as base64 when the encoding is "base64".
        /// </summary>
        public void LoadData(string data, string mimeType, string encoding) => LoadUrl("data:" + mimeType + "," + data);

        private void Navigate(string url, IDictionary<string, string> headers)
        {
            Progress = 0;
            new Handler(Looper.MainLooper).Post(() =>
            {
                if (Url != url) return;
                // The result of ShouldInterceptRequest is discarded and the page still "loads"; on
                // Android a non-null WebResourceResponse replaces the network response for that
                // request.
                client?.ShouldInterceptRequest(this, new WebResourceRequest(url, headers));
                client?.OnPageStarted(this, url, null);
                Progress = 100;
                chromeClient?.OnProgressChanged(this, 100);
                client?.OnPageFinished(this, url);
            });
        }

        public bool CanGoBack() => index > 0;
        public bool CanGoForward() => index < history.Count - 1;
        public void GoBack() { if (CanGoBack()) { index--; Navigate(Url, null); } }
        public void GoForward() { if (CanGoForward()) { index++; Navigate(Url, null); } }
        public void Reload() { if (Url != null) Navigate(Url, null); }

        public void AddJavascriptInterface(Java.Lang.Object @object, string name) => interfaces[name] = @object;

        /// <summary>No script engine runs here: the callback gets "null", what Android passes for a script with no value.</summary>
        public void EvaluateJavascript(string script, IValueCallback resultCallback)
        {
            if (resultCallback != null)
                new Handler(Looper.MainLooper).Post(() => resultCallback.OnReceiveValue(new Java.Lang.String("null")));
        }

        public void OnResume() { }
        public void OnPause() { }
        /// <summary>
        /// Android's destroy leaves the WebView unusable; this stub only empties history and
        /// interfaces, so later loads still run, and an already-posted page callback sees Url null
        /// and stops.
        /// </summary>
        public void Destroy() { history.Clear(); index = -1; interfaces.Clear(); }

        public class WebViewTransport : Java.Lang.Object
        {
            public WebViewTransport() { }
            public WebView WebView { get; set; }
        }
    }

    /// <summary>Cookies by host, for the process.</summary>
    public class CookieManager : Java.Lang.Object
    {
        private static readonly CookieManager instance = new CookieManager();
        private readonly Dictionary<string, Dictionary<string, string>> cookies = new Dictionary<string, Dictionary<string, string>>();

        private CookieManager() { }

        public static CookieManager Instance => instance;

        private static string Host(string url) => Android.Net.Uri.Parse(url).Host ?? url;

        public void SetCookie(string url, string value)
        {
            // Only the part before the first ';' is kept, so "a=1; Path=/" is stored as "a=1"
            // under the URL's host; Android also honours the path, domain and expiry attributes.
            var pair = value.Split(';')[0];
            var eq = pair.IndexOf('=');
            var name = (eq >= 0 ? pair.Substring(0, eq) : pair).Trim();
            lock (cookies)
            {
                if (!cookies.TryGetValue(Host(url), out var jar)) cookies[Host(url)] = jar = new Dictionary<string, string>();
                jar[name] = pair.Trim();
            }
        }

        public void RemoveAllCookies(IValueCallback callback)
        {
            bool had;
            lock (cookies) { had = cookies.Count > 0; cookies.Clear(); }
            callback?.OnReceiveValue(Java.Lang.Boolean.ValueOf(had));
        }
    }

    public class MimeTypeMap : Java.Lang.Object
    {
        private static readonly MimeTypeMap singleton = new MimeTypeMap();

        private static readonly Dictionary<string, string> types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["jpg"] = "image/jpeg", ["jpeg"] = "image/jpeg", ["png"] = "image/png", ["gif"] = "image/gif", ["webp"] = "image/webp",
            ["bmp"] = "image/bmp", ["heic"] = "image/heic", ["mp4"] = "video/mp4", ["3gp"] = "video/3gpp", ["mov"] = "video/quicktime",
            ["webm"] = "video/webm", ["mkv"] = "video/x-matroska", ["m4a"] = "audio/mp4", ["mp3"] = "audio/mpeg", ["aac"] = "audio/aac",
            ["wav"] = "audio/x-wav", ["ogg"] = "audio/ogg", ["pdf"] = "application/pdf", ["doc"] = "application/msword",
            ["docx"] = "application/vnd.openxmlformats-officedocument.wordprocessingml.document", ["xls"] = "application/vnd.ms-excel",
            ["xlsx"] = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", ["ppt"] = "application/vnd.ms-powerpoint",
            ["pptx"] = "application/vnd.openxmlformats-officedocument.presentationml.presentation", ["txt"] = "text/plain",
            ["html"] = "text/html", ["htm"] = "text/html", ["csv"] = "text/comma-separated-values", ["zip"] = "application/zip",
            ["json"] = "application/json",
        };

        private MimeTypeMap() { }

        public static MimeTypeMap Singleton => singleton;

        public string GetMimeTypeFromExtension(string extension) => extension != null && types.TryGetValue(extension, out var t) ? t : null;

        /// <summary>The extension of the URL's last path segment, as Android computes it (allowed characters only, else "").</summary>
        public static string GetFileExtensionFromUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return string.Empty;
            var hash = url.LastIndexOf('#');
            if (hash > 0) url = url.Substring(0, hash);
            var query = url.LastIndexOf('?');
            if (query > 0) url = url.Substring(0, query);
            var slash = url.LastIndexOf('/');
            var filename = slash >= 0 ? url.Substring(slash + 1) : url;
            if (filename.Length > 0 && System.Text.RegularExpressions.Regex.IsMatch(filename, "^[a-zA-Z_0-9\\.\\-\\(\\)\\%]+$"))
            {
                var dot = filename.LastIndexOf('.');
                if (dot >= 0) return filename.Substring(dot + 1);
            }
            return string.Empty;
        }
    }
}
