using System;
using System.Threading.Tasks;
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Uploads and downloads chat media and profile media in the app's S3 bucket, and builds the
    /// public URLs of stored objects. The keys and bucket are settings filled in by the build.
    /// </summary>
    public static class AmazonS3Helper
    {
        public static string accessKey = "<AWS_ACCESS_KEY>";
        public static string secretKey = "<AWS_SECRET_KEY>";
        public static string bucketName = "<AWS_S3_BUCKET>";
        public static RegionEndpoint Region = RegionEndpoint.USEast1;
        /// <summary>An S3-compatible server to use instead of AWS (path-style addresses), from the setting ZALDAZO_S3_URL.</summary>
        public static string ServiceUrl = Environment.GetEnvironmentVariable("ZALDAZO_S3_URL");

        internal static TransferUtility NewTransferUtility()
        {
            if (ServiceUrl != null)
                return new TransferUtility(new AmazonS3Client(accessKey, secretKey, new AmazonS3Config { ServiceURL = ServiceUrl, ForcePathStyle = true }));
            return new TransferUtility(new AmazonS3Client(accessKey, secretKey, Region));
        }

        /// <summary>
        /// Uploads the file under key; progress reports arrive on the transfer's thread.
        /// </summary>
        public static async Task UploadAsync(string filePath, string contentType, string key, S3CannedACL cannedACL, EventHandler<UploadProgressArgs> onProgress)
        {
            var request = new TransferUtilityUploadRequest
            {
                BucketName = bucketName,
                FilePath = filePath,
                Key = key,
                ContentType = contentType,
                CannedACL = cannedACL
            };
            if (onProgress != null)
                request.UploadProgressEvent += onProgress;
            using (var transferUtility = NewTransferUtility())
            {
                await transferUtility.UploadAsync(request);
            }
        }

        /// <summary>
        /// Downloads the object under key to localFilePath.
        /// </summary>
        public static async Task DownloadAsync(string localFilePath, string key, EventHandler<WriteObjectProgressArgs> onProgress)
        {
            var request = new TransferUtilityDownloadRequest
            {
                BucketName = bucketName,
                Key = key,
                FilePath = localFilePath
            };
            if (onProgress != null)
                request.WriteObjectProgressEvent += onProgress;
            using (var transferUtility = NewTransferUtility())
            {
                await transferUtility.DownloadAsync(request);
            }
        }

        /// <summary>
        /// A new random object name that keeps the file's extension.
        /// </summary>
        public static string GetUniqueFileName(string fileName)
        {
            return $"{Guid.NewGuid():N}{System.IO.Path.GetExtension(fileName ?? string.Empty)}";
        }

        public static string GetAWSPublicImageUrl(string key)
        {
            return GetPublicUrl(key);
        }

        public static string GetAWSPublicVideoUrl(string key)
        {
            return GetPublicUrl(key);
        }

        static string GetPublicUrl(string key)
        {
            if (string.IsNullOrEmpty(key))
                return null;
            if (ServiceUrl != null)
                return $"{ServiceUrl.TrimEnd('/')}/{Uri.EscapeDataString(bucketName)}/{key.TrimStart('/')}";
            return $"https://{bucketName}.s3.amazonaws.com/{key.TrimStart('/')}";
        }
    }
}
