// Stand-in for the PubNub C# SDK 3.x error types (PubNubMessaging.Core): the error passed to
// errorCallback, its severity and source, the proxy settings and the request/response wrappers.
using System;
using System.Net;

namespace PubNubMessaging.Core
{
    public enum PubnubErrorSeverity
    {
        Critical = 1,
        Warn = 2,
        Info = 3
    }

    public enum PubnubMessageSource
    {
        Server,
        Client
    }

    public class PubnubProxy
    {
        public string ProxyServer { get; set; }
        public int ProxyPort { get; set; }
        public string ProxyUserName { get; set; }
        public string ProxyPassword { get; set; }
    }

    /// <summary>
    /// The SDK's PubnubWebRequest derives from WebRequest and wraps the HttpWebRequest it sends;
    /// here it only holds a URI and headers and sends nothing.
    /// </summary>
    public class PubnubWebRequest
    {
        public Uri RequestUri { get; set; }
        public WebHeaderCollection Headers { get; set; } = new WebHeaderCollection();
    }

    public class PubnubWebResponse
    {
        public WebHeaderCollection Headers { get; set; } = new WebHeaderCollection();
    }

    public class PubnubClientError
    {
        public PubnubClientError()
        {
        }

        public PubnubClientError(int statusCode, PubnubErrorSeverity errorSeverity, bool isDotNetException, string message, Exception detailedDotNetException, PubnubMessageSource source, PubnubWebRequest pubnubWebRequest, PubnubWebResponse pubnubWebResponse, string description, string channel)
        {
            ErrorDateTimeGMT = DateTime.Now.ToUniversalTime();
            StatusCode = statusCode;
            Severity = errorSeverity;
            IsDotNetException = isDotNetException;
            Message = message;
            DetailedDotNetException = detailedDotNetException;
            MessageSource = source;
            PubnubWebRequest = pubnubWebRequest;
            PubnubWebResponse = pubnubWebResponse;
            Description = description;
            Channel = channel;
        }

        public int StatusCode { get; private set; }
        public PubnubErrorSeverity Severity { get; private set; }
        public bool IsDotNetException { get; private set; }
        public string Message { get; private set; } = "";
        public Exception DetailedDotNetException { get; private set; }
        public PubnubMessageSource MessageSource { get; private set; }
        public PubnubWebRequest PubnubWebRequest { get; private set; }
        public PubnubWebResponse PubnubWebResponse { get; private set; }
        public string Description { get; private set; } = "";
        public string Channel { get; private set; } = "";
        public DateTime ErrorDateTimeGMT { get; private set; }
    }
}
