// Stand-in for the Square.Picasso binding: the image loader. A request keeps its source, placeholder and
// options, and Into(ImageView) records the requested source on the view (no download or decoding); a source
// shown once is cached, and an Offline request for one not cached shows the placeholder.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;

namespace Square.Picasso
{
    public class Picasso : Java.Lang.Object
    {
        static Picasso singleton;

        readonly Context context;

        Picasso(Context context)
        {
            this.context = context;
        }

        /// <summary>The shared instance, made from the application context on first use.</summary>
        public static Picasso With(Context context)
        {
            if (context == null)
                throw new ArgumentException("Context must not be null.");
            if (singleton == null)
                singleton = new Picasso(context.ApplicationContext ?? context);
            return singleton;
        }

        /// <summary>Sources loaded into a view before; an Offline request shows only these.</summary>
        internal readonly HashSet<string> Cache = new HashSet<string>();

        public RequestCreator Load(string path)
        {
            if (path == null)
                return new RequestCreator(this, null, 0);
            if (path.Trim().Length == 0)
                throw new ArgumentException("Path must not be empty.");
            return new RequestCreator(this, global::Android.Net.Uri.Parse(path), 0);
        }

        public RequestCreator Load(Java.IO.File file)
        {
            if (file == null)
                return new RequestCreator(this, null, 0);
            return new RequestCreator(this, global::Android.Net.Uri.FromFile(file), 0);
        }

        public RequestCreator Load(int resourceId)
        {
            if (resourceId == 0)
                throw new ArgumentException("Resource ID must not be zero.");
            return new RequestCreator(this, null, resourceId);
        }
    }

    /// <summary>Changes a loaded bitmap before it is shown; Key names the change for the cache.</summary>
    public interface ITransformation : IJavaObject
    {
        Bitmap Transform(Bitmap source);

        string Key();
    }

    /// <summary>How a request may use the network: Offline reads the cache only.</summary>
    [Flags]
    public enum NetworkPolicy
    {
        NoCache = 1,
        NoStore = 2,
        Offline = 4,
    }

    public class RequestCreator : Java.Lang.Object
    {
        readonly Picasso picasso;
        readonly global::Android.Net.Uri uri;
        readonly int resourceId;
        int placeholderResId;
        int errorResId;
        bool deferred;
        bool centerCrop;
        bool centerInside;
        bool offline;
        readonly List<ITransformation> transformations = new List<ITransformation>();

        internal RequestCreator(Picasso picasso, global::Android.Net.Uri uri, int resourceId)
        {
            this.picasso = picasso;
            this.uri = uri;
            this.resourceId = resourceId;
        }

        public RequestCreator Placeholder(int placeholderResId)
        {
            if (placeholderResId == 0)
                throw new ArgumentException("Placeholder image resource invalid.");
            this.placeholderResId = placeholderResId;
            return this;
        }

        public RequestCreator Error(int errorResId)
        {
            if (errorResId == 0)
                throw new ArgumentException("Error image resource invalid.");
            this.errorResId = errorResId;
            return this;
        }

        public RequestCreator NetworkPolicy(NetworkPolicy policy, params NetworkPolicy[] additional)
        {
            offline |= policy.HasFlag(Square.Picasso.NetworkPolicy.Offline);
            foreach (var p in additional)
                offline |= p.HasFlag(Square.Picasso.NetworkPolicy.Offline);
            return this;
        }

        /// <summary>Shows the image without fading in (the stand-in draws no animation either way).</summary>
        public RequestCreator NoFade()
        {
            return this;
        }

        /// <summary>Resizes to the target's measured size once it is laid out.</summary>
        public RequestCreator Fit()
        {
            deferred = true;
            return this;
        }

        public RequestCreator CenterCrop()
        {
            if (centerInside)
                throw new InvalidOperationException("Center crop can not be used after calling centerInside");
            centerCrop = true;
            return this;
        }

        public RequestCreator CenterInside()
        {
            if (centerCrop)
                throw new InvalidOperationException("Center inside can not be used after calling centerCrop");
            centerInside = true;
            return this;
        }

        public RequestCreator Transform(ITransformation transformation)
        {
            if (transformation == null)
                throw new ArgumentException("Transformation must not be null.");
            if (transformation.Key() == null)
                throw new ArgumentException("Transformation key must not be null.");
            transformations.Add(transformation);
            return this;
        }

        /// <summary>
        /// Shows the request on target: a resource image is set as the view's resource, a path or file as
        /// the view's URI; a request with no source shows the placeholder (or clears the view).
        /// </summary>
        public void Into(ImageView target)
        {
            if (target == null)
                throw new ArgumentException("Target must not be null.");

            if ((uri == null && resourceId == 0) || (offline && uri != null && !picasso.Cache.Contains(uri.ToString())))
            {
                if (placeholderResId != 0)
                    target.SetImageResource(placeholderResId);
                else
                    target.SetImageDrawable(null);
                return;
            }

            if (resourceId != 0)
                target.SetImageResource(resourceId);
            else
            {
                target.SetImageURI(uri);
                picasso.Cache.Add(uri.ToString());
            }
        }
    }
}
