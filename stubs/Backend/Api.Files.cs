// Stand-in back end: the S3 object store the app's AmazonS3Helper reaches (path-style PUT/GET/HEAD of objects,
// requests signed with AWS Signature V4; unsigned GETs of stored objects as public reads), kept in memory. The app's setting ZALDAZO_S3_URL names this server.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace Zaldazo.Backend.StandIn
{
    public partial class Api
    {
        readonly ConcurrentDictionary<string, (byte[] Data, string ContentType)> objects = new ConcurrentDictionary<string, (byte[], string)>();

        /// <summary>An S3 object call (signed by an AWS SDK): /{bucket}/{key}. False for any other request.</summary>
        async Task<bool> ServeObject(HttpContext http)
        {
            var path = Uri.UnescapeDataString(http.Request.Path.Value ?? "/").TrimStart('/');
            // Unsigned: only a public read of a stored object.
            if (http.Request.Headers["Authorization"].FirstOrDefault()?.StartsWith("AWS4-HMAC-SHA256") != true && !(HttpMethods.IsGet(http.Request.Method) && objects.ContainsKey(path)))
                return false;
            var response = http.Response;
            if (HttpMethods.IsPut(http.Request.Method))
            {
                var body = new MemoryStream();
                await http.Request.Body.CopyToAsync(body);
                var data = body.ToArray();
                if (http.Request.Headers["x-amz-content-sha256"].ToString().StartsWith("STREAMING-"))
                    data = Unchunk(data);
                objects[path] = (data, http.Request.ContentType ?? "application/octet-stream");
                response.Headers["ETag"] = ETag(data);
                response.StatusCode = 200;
                return true;
            }
            if (!objects.TryGetValue(path, out var obj))
            {
                response.StatusCode = 404;
                response.ContentType = "application/xml";
                if (!HttpMethods.IsHead(http.Request.Method))
                    await response.WriteAsync($"<?xml version=\"1.0\" encoding=\"UTF-8\"?><Error><Code>NoSuchKey</Code><Message>The specified key does not exist.</Message><Key>{path}</Key></Error>");
                return true;
            }
            response.StatusCode = 200;
            response.ContentType = obj.ContentType;
            response.ContentLength = obj.Data.Length;
            response.Headers["ETag"] = ETag(obj.Data);
            if (!HttpMethods.IsHead(http.Request.Method))
                await response.Body.WriteAsync(obj.Data);
            return true;
        }

        static string ETag(byte[] data) => "\"" + Convert.ToHexString(MD5.HashData(data)).ToLowerInvariant() + "\"";

        /// <summary>The payload of an aws-chunked body: "size;chunk-signature=...\r\n" data "\r\n" ..., up to the 0-size chunk.</summary>
        static byte[] Unchunk(byte[] body)
        {
            var output = new MemoryStream();
            var at = 0;
            while (at < body.Length)
            {
                var lineEnd = Array.IndexOf(body, (byte)'\n', at);
                if (lineEnd < 0)
                    break;
                var header = Encoding.ASCII.GetString(body, at, lineEnd - at).Trim();
                var size = Convert.ToInt32(header.Split(';')[0], 16);
                if (size == 0)
                    break;
                output.Write(body, lineEnd + 1, size);
                at = lineEnd + 1 + size + 2;
            }
            return output.ToArray();
        }
    }
}
