/*
 * Loads images into ImageViews with Picasso from an S3 key, a URL, a local file path or a resource
 * id. Each variant builds a RequestCreator chain, adds optional settings such as a placeholder,
 * fit, centering and an oval bordered transformation, and then hands the request to Into. Every
 * exception is caught and logged, and a null view makes the call do nothing.
 */
using System;
using Android.Widget;
using Android.Graphics;
using Square.Picasso;
using ImageViews.Rounded;
using Android.Content;
using Java.IO;

namespace Zaldazo.Droid.Core
{
    public static class RemoteImageHelper
    {
        /// <summary>
        /// awsKey is turned into a public URL by AmazonS3Helper. A placeholder of -1 means no
        /// placeholder.
        /// </summary>
        public static async void Display(Context context, string awsKey, ImageView view, int placeHolderImage = -1, Action<ImageView> completionBlock = null, bool transform = true, bool fullscreen = false)
        {
            try
            {
                if (view != null)
                {
                    // Makes the image oval with a 1dp light-gray border. It is applied only when
                    // transform is true.
                    var transformation = new RoundedTransformationBuilder()
                            .BorderColor((int)Color.LightGray)
                            .BorderWidthDp(1)
                            .CornerRadiusDp(20)
                            .Oval(true)
                            .Build();

                    string url = AmazonS3Helper.GetAWSPublicImageUrl(awsKey);

                    RequestCreator requestBuilder = Picasso.With(context).Load(url);

                    if (placeHolderImage != -1)
                    {
                        requestBuilder = requestBuilder.Placeholder(placeHolderImage);
                    }
                    // Fit scales the image to the view's measured bounds, and CenterInside is
                    // added only for fullscreen display.
                    requestBuilder = requestBuilder.Fit();
                    if (fullscreen)
                        requestBuilder = requestBuilder.CenterInside();
                    if (transform)
                        requestBuilder = requestBuilder.Transform(transformation);
                    requestBuilder.Into(view);
                    // Into only queues the load, so the callback runs right away, before the image
                    // has arrived.
                    completionBlock?.Invoke(view);

                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Loads urlString into target as it is (no crop); loadFromCacheOnly shows only an image
        /// already downloaded, else the placeholder stays; enableFade false shows it without fading in.
        /// </summary>
        public static void Display(Context @this, string urlString, ImageView target, int placeholder, bool loadFromCacheOnly, bool enableFade, int? error = null)
        {
            try
            {
                if (target == null)
                    return;
                // A null or empty URL is passed as null, which makes Picasso show the placeholder
                // without starting a request.
                RequestCreator requestBuilder = Picasso.With(@this).Load(string.IsNullOrEmpty(urlString) ? null : urlString).Placeholder(placeholder);
                if (error.HasValue)
                    requestBuilder = requestBuilder.Error(error.Value);
                // The offline policy makes Picasso read from its cache only. The error drawable is
                // set only when a value is given.
                if (loadFromCacheOnly)
                    requestBuilder = requestBuilder.NetworkPolicy(NetworkPolicy.Offline);
                if (!enableFade)
                    requestBuilder = requestBuilder.NoFade();
                requestBuilder.Into(target);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public static async void DisplayFromPath(Context context, string path, ImageView view, int placeHolderImage = -1, Action<ImageView> completionBlock = null, bool transform = true, bool fullscreen = false)
        {
            try
            {
                if (view != null)
                {
                    var transformation = new RoundedTransformationBuilder()
                            .BorderColor((int)Color.LightGray)
                            .BorderWidthDp(1)
                            .CornerRadiusDp(20)
                            .Oval(true)
                            .Build();

                    File file = new File(path);

                    RequestCreator requestBuilder = Picasso.With(context).Load(file);

                    if (placeHolderImage != -1)
                    {
                        requestBuilder = requestBuilder.Placeholder(placeHolderImage);
                    }
                    requestBuilder = requestBuilder.Fit();
                    // Always centers inside the bounds, whatever the fullscreen value.
                    requestBuilder = requestBuilder.CenterInside();
                    if (transform)
                        requestBuilder = requestBuilder.Transform(transformation);
                    requestBuilder.Into(view);
                    completionBlock?.Invoke(view);

                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public static async void DisplayFromResource(Context context, int resource, ImageView view, int placeHolderImage = -1, Action<ImageView> completionBlock = null, bool transform = true, bool fullscreen = false)
        {
            try
            {
                if (view != null)
                {
                    // Differs from the other variants by using a 3dp white border instead of 1dp
                    // light gray.
                    var transformation = new RoundedTransformationBuilder()
                            .BorderColor((int)Color.White)
                            .BorderWidthDp(3)
                            .CornerRadiusDp(20)
                            .Oval(true)
                            .Build();
                    RequestCreator requestBuilder = Picasso.With(context).Load(resource);

                    if (placeHolderImage != -1)
                    {
                        requestBuilder = requestBuilder.Placeholder(placeHolderImage);
                    }
                    requestBuilder = requestBuilder.Fit();
                    requestBuilder = requestBuilder.CenterInside();
                    if (transform)
                        requestBuilder = requestBuilder.Transform(transformation);
                    requestBuilder.Into(view);
                    completionBlock?.Invoke(view);

                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
