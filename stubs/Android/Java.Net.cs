// Stand-in for Android: Java.Net (URLEncoder, the socket exceptions the app tells apart) and the namespace
// Java.Security.
using System;
using System.Text;

namespace Java.Net
{
    public static class URLEncoder
    {
        /// <summary>application/x-www-form-urlencoded, as Java does it (space as '+').</summary>
        public static string Encode(string s, string enc)
        {
            Encoding encoding;
            try { encoding = Encoding.GetEncoding(enc); }
            catch (ArgumentException) { throw new Java.IO.UnsupportedEncodingException(enc); }
            var sb = new StringBuilder();
            foreach (var b in encoding.GetBytes(s ?? string.Empty))
            {
                var c = (char)b;
                if (c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z' || c >= '0' && c <= '9' || c == '.' || c == '-' || c == '*' || c == '_')
                    sb.Append(c);
                else if (c == ' ')
                    sb.Append('+');
                else
                    sb.Append('%').Append(b.ToString("X2"));
            }
            return sb.ToString();
        }
    }

    public class SocketException : Java.IO.IOException
    {
        public SocketException() { }
    }

    public class ConnectException : SocketException
    {
        public ConnectException() { }
    }

    public class UnknownHostException : Java.IO.IOException
    {
        public UnknownHostException() { }
    }

    public class SocketTimeoutException : Java.IO.InterruptedIOException
    {
        public SocketTimeoutException() { }
    }
}

namespace Java.IO
{
    public class InterruptedIOException : IOException
    {
        public InterruptedIOException() { }
    }
}

namespace Java.Security
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}
