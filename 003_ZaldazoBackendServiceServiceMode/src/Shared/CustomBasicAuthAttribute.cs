/*
 * Checks an HTTP Basic Authorization header against one username and password pair held in static
 * fields. Both parts are compared with a loop whose work depends on the string lengths, not on
 * where the strings first differ.
 */
using System;
using ServiceStack.Web;

namespace Zaldazo.Backend.Service.ServiceModel.Shared
{
    /// <summary>
    /// Basic Auth Attribute to protect APIs by Username / Password
    /// </summary>
    public class CustomBasicAuthAttribute : Attribute
    {
        /// <summary>
        /// These are static, so every construction of the attribute overwrites the pair for all
        /// IsAllowed calls. Before any construction both are null, and every check returns false.
        /// </summary>
        private static string _userName;
        private static string _password;
        public CustomBasicAuthAttribute(string userName, string password)
        {
            _userName = userName;
            _password = password;
        }

        public static bool IsAllowed(IRequest req)
        {
            var authorization = req.Headers["Authorization"];
            if (!string.IsNullOrEmpty(authorization) && authorization.Length >= "Basic ".Length)
            {
                byte[] plainBytes;
                try
                {
                    // Invalid Base64 after the prefix makes IsAllowed return false instead of
                    // throwing.
                    plainBytes = System.Convert.FromBase64String(authorization.Substring("Basic ".Length));
                }
                catch (FormatException)
                {
                    return false;
                }
                var u = new System.IO.StreamReader(new System.IO.MemoryStream(plainBytes)).ReadToEnd();

                if (!string.IsNullOrEmpty(u))
                {
                    // Splits on every colon, so a password containing a colon yields more than two
                    // parts and is rejected.
                    var values = u.Split(':');
                    if (values != null && values.Length == 2)
                    {
                        var credentials = new Tuple<string, string>(values[0].ToString(), values[1].ToString());
                        bool userMatches = FixedTimeEquals(credentials.Item1, _userName);
                        bool passwordMatches = FixedTimeEquals(credentials.Item2, _password);
                        // The non-short-circuit & runs both comparisons even when the username has
                        // already failed.
                        if (userMatches & passwordMatches)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        private static bool FixedTimeEquals(string a, string b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }

            int length = Math.Max(a.Length, b.Length);
            // Seeding diff with the XOR of the lengths makes ab against abc give 2^3 = 1 and fail,
            // even though their shared prefix matches. The shorter string is padded with '\0'
            // inside the loop.
            int diff = a.Length ^ b.Length;
            for (int i = 0; i < length; i++)
            {
                char ca = i < a.Length ? a[i] : '\0';
                char cb = i < b.Length ? b[i] : '\0';
                diff |= ca ^ cb;
            }
            return diff == 0;
        }
    }
}
