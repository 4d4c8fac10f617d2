using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Validation utility class for Callback URL parameters.
    /// </summary>
    /// <remarks>
    /// This class is used to validate callback request parameters.  When 
    /// Recurly receives a seamless payment gateway callback, a signature 
    /// is automatically appended to the query string of the request.  
    /// Recurly calculates that signature behind the scenes and then 
    /// sends the signature + other query string parameters where Recurly
    /// is requesting the callback be sent (your merchant script's URL).  
    /// When your script receives the callback request, you can use this 
    /// utility class to verify that the request parameters (including the 
    /// signature) came from Recurly.  To persist or act on request 
    /// parameters from Recurly, along with verifying this signature is 
    /// mandatory on every callback request sent to your backend.  
    /// </remarks>
    public class RequestSignatureValidator
    {
        /// <summary>
        /// A single HMAC instance is reused for every call on this validator.
        /// </summary>
        private readonly HMACSHA1 _hmac;
        /// <param name="secret">Seamless Gateway Secret Key</param>
        public RequestSignatureValidator(string secret)
        {
            // A null secret throws in the UTF8 encoder, so the validator cannot be built without
            // one.
            _hmac = new HMACSHA1(Encoding.UTF8.GetBytes(secret));
        }
        /// <remarks>
        /// Per Recurly's documentation (http://docs.recurly.com/seamless-gateways/errors) we have to exclude
        /// the Signature from the validation process
        /// 
        /// </remarks>
        public bool Validate(string url, NameValueCollection parameters, string expected)
        {
            // The caller must remove the signature parameter first; if it is still present it
            // becomes part of the signed data and the check fails.
            return SecureCompare(GetValidationSignature(url, ToDictionary(parameters)), expected);
        }

        public bool Validate(string url, IDictionary<string, string> parameters, string expected)
        {
            return SecureCompare(GetValidationSignature(url, parameters), expected);
        }

        private static IDictionary<string, string> ToDictionary(NameValueCollection col)
        {
            var result = new Dictionary<string, string>();

            foreach (var key in col.AllKeys)
            {
                // A key repeated in the query string comes out as one comma-joined value. A null
                // key from AllKeys makes Add throw.
                result.Add(key, col[key]);
            }

            return result;
        }

        /// <summary>
        /// The signed data is the URL followed by each key and value joined with no separator, in
        /// ordinal key order. Example: "u" + {b:"2", a:"1"} gives "ua1b2". Null values count as
        /// empty.
        /// </summary>
        public string GetValidationSignature(string url, IDictionary<string, string> parameters)
        {
            var data = new StringBuilder(url);
            if (parameters != null)
            {
                var sortedKeys = new List<string>(parameters.Keys);
                sortedKeys.Sort(StringComparer.Ordinal);
                foreach (var key in sortedKeys)
                {
                    data.Append(key).Append(parameters[key] ?? "");
                }
            }

            // The result is Base64, so the expected value must be compared in the same Base64
            // form.
            string signature = Convert.ToBase64String(_hmac.ComputeHash(Encoding.UTF8.GetBytes(data.ToString())));
            return signature;
           
        }

        /// <summary>
        /// Every character is checked, not stopping at the first mismatch, so the time taken does
        /// not show where two equal-length strings differ. A length mismatch still returns early.
        /// </summary>
        private static bool SecureCompare(string a, string b)
        {
            if (a == null || b == null)
                return false;
            int length = a.Length;
            if (length != b.Length)
                return false;
            int num = 0;
            for (int i = 0; i < length; ++i)
                num |= (int)a[i] ^ (int)b[i];
            return num == 0;
        }

    }
}
