// Stand-in for Android: Android.Net (Uri, Uri.Builder) and the namespace Android.Net.Http.
// Uri parses with System.Uri rules where it can and keeps scheme/authority/path/query/fragment.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;

namespace Android.Net
{
    public class Uri : Java.Lang.Object, IParcelable
    {
        private readonly string text;

        private Uri(string text, string scheme, string authority, string path, string query, string fragment)
        {
            this.text = text; Scheme = scheme; Authority = authority; Path = path; Query = query; Fragment = fragment;
        }
        protected Uri(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Scheme { get; }
        /// <summary>
        /// Kept as written and still encoded, whereas Android's getAuthority decodes it.
        /// </summary>
        public string Authority { get; }
        public string Path { get; }
        /// <summary>
        /// Holds the query as it appears in the string, still percent-encoded, like Android's
        /// getEncodedQuery; Android's getQuery would return it decoded.
        /// </summary>
        public string Query { get; }
        public string Fragment { get; }

        public string Host
        {
            get
            {
                if (Authority == null) return null;
                var a = Authority;
                var at = a.LastIndexOf('@');
                if (at >= 0) a = a.Substring(at + 1);
                var colon = a.LastIndexOf(':');
                return colon >= 0 && !a.EndsWith("]") ? a.Substring(0, colon) : a;
            }
        }

        public IList<string> PathSegments => (Path ?? string.Empty).Split('/').Where(s => s.Length > 0).ToList();
        public string LastPathSegment => PathSegments.LastOrDefault();

        private IEnumerable<(string key, string value)> QueryPairs()
        {
            if (string.IsNullOrEmpty(Query)) yield break;
            foreach (var part in Query.Split('&'))
            {
                var eq = part.IndexOf('=');
                var k = eq >= 0 ? part.Substring(0, eq) : part;
                var v = eq >= 0 ? part.Substring(eq + 1) : string.Empty;
                yield return (Decode(k), Decode(v.Replace('+', ' ')));
            }
        }

        public static Uri Parse(string uriString)
        {
            if (uriString == null) throw new Java.Lang.NullPointerException("uriString");
            string s = uriString, scheme = null, authority = null, query = null, fragment = null;
            var hash = s.IndexOf('#');
            if (hash >= 0) { fragment = s.Substring(hash + 1); s = s.Substring(0, hash); }
            var colon = s.IndexOf(':');
            var slash = s.IndexOf('/');
            var qmark = s.IndexOf('?');
            if (colon > 0 && (slash < 0 || colon < slash) && (qmark < 0 || colon < qmark)) { scheme = s.Substring(0, colon); s = s.Substring(colon + 1); }
            qmark = s.IndexOf('?');
            if (qmark >= 0) { query = s.Substring(qmark + 1); s = s.Substring(0, qmark); }
            if (s.StartsWith("//"))
            {
                s = s.Substring(2);
                var end = s.IndexOf('/');
                authority = end >= 0 ? s.Substring(0, end) : s;
                s = end >= 0 ? s.Substring(end) : string.Empty;
            }
            // An opaque string such as "mailto:a@b" gets "a@b" as its Path here, while Android
            // gives such a Uri a null path.
            return new Uri(uriString, scheme, authority, Decode(s), query, fragment == null ? null : Decode(fragment));
        }

        public static Uri FromFile(Java.IO.File file) => new Builder().Scheme("file").Authority(string.Empty).Path(file.AbsolutePath).Build();

        /// <summary>
        /// System.Uri.EscapeDataString escapes ! ' ( ) and *, which Android's Uri.encode leaves as
        /// they are; otherwise both keep letters, digits and - _ . ~ unescaped.
        /// </summary>
        public static string Encode(string s) => s == null ? null : System.Uri.EscapeDataString(s);
        public static string Encode(string s, string allow)
        {
            if (s == null) return null;
            var sb = new System.Text.StringBuilder();
            foreach (var c in s)
                sb.Append(allow != null && allow.IndexOf(c) >= 0 ? c.ToString() : System.Uri.EscapeDataString(c.ToString()));
            return sb.ToString();
        }
        public static string Decode(string s) => s == null ? null : System.Uri.UnescapeDataString(s);

        public Builder BuildUpon()
        {
            var b = new Builder().Scheme(Scheme).EncodedAuthority(Authority).Path(Path).EncodedQuery(Query);
            b.Fragment(Fragment);
            return b;
        }

        public override string ToString() => text;
        public override bool Equals(object obj) => obj is Uri u && u.text == text;
        public override int GetHashCode() => text.GetHashCode();

        public sealed class Builder : Java.Lang.Object
        {
            private string scheme, authority, path, query, fragment;

            public Builder() { }

            public Builder Scheme(string scheme) { this.scheme = scheme; return this; }
            public Builder Authority(string authority) { this.authority = authority == null ? null : Encode(authority, "@:[]"); return this; }
            public Builder EncodedAuthority(string authority) { this.authority = authority; return this; }
            public Builder Path(string path) { this.path = path; return this; }
            public Builder AppendPath(string newSegment)
            {
                path = (path ?? string.Empty).TrimEnd('/') + "/" + newSegment;
                return this;
            }
            public Builder EncodedQuery(string query) { this.query = query; return this; }
            public Builder Fragment(string fragment) { this.fragment = fragment; return this; }

            public Uri Build()
            {
                var sb = new System.Text.StringBuilder();
                if (scheme != null) sb.Append(scheme).Append(':');
                if (authority != null) sb.Append("//").Append(authority);
                if (!string.IsNullOrEmpty(path))
                {
                    var encoded = string.Join("/", path.Split('/').Select(seg => Encode(seg, "@:!$&'()*+,;=-._~")));
                    if (authority != null && !encoded.StartsWith("/")) sb.Append('/');
                    sb.Append(encoded);
                }
                if (query != null) sb.Append('?').Append(query);
                if (fragment != null) sb.Append('#').Append(Encode(fragment));
                return new Uri(sb.ToString(), scheme, authority, path ?? string.Empty, query, fragment);
            }

            public override string ToString() => Build().ToString();
        }
    }
}

namespace Android.Net.Http
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}
