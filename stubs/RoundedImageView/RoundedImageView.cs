// Stand-in for the RoundedImageView binding (namespace ImageViews.Rounded): an ImageView drawn with rounded
// corners or as an oval with a border, and the builder of the matching Picasso transformation.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Square.Picasso;

namespace ImageViews.Rounded
{
    public class RoundedImageView : ImageView
    {
        public RoundedImageView(Context context) : base(context)
        {
        }

        public RoundedImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RoundedImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public RoundedImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>Border colour as an ARGB int.</summary>
        public int BorderColor { get; set; } = unchecked((int)0xFF000000);

        /// <summary>Border width in pixels.</summary>
        public float BorderWidth { get; set; }

        public bool IsOval { get; set; }

        /// <summary>Whether the background drawable is rounded too.</summary>
        public bool MutatesBackground { get; set; }
    }

    public class RoundedTransformationBuilder : Java.Lang.Object
    {
        float cornerRadiusDp;
        float borderWidthDp;
        int borderColor = unchecked((int)0xFF000000);
        bool oval;

        public RoundedTransformationBuilder BorderColor(int color)
        {
            borderColor = color;
            return this;
        }

        public RoundedTransformationBuilder BorderWidthDp(float width)
        {
            borderWidthDp = width;
            return this;
        }

        public RoundedTransformationBuilder CornerRadiusDp(float radius)
        {
            cornerRadiusDp = radius;
            return this;
        }

        public RoundedTransformationBuilder Oval(bool oval)
        {
            this.oval = oval;
            return this;
        }

        public ITransformation Build()
        {
            return new RoundedTransformation(cornerRadiusDp, borderWidthDp, borderColor, oval);
        }

        sealed class RoundedTransformation : Java.Lang.Object, ITransformation
        {
            readonly string key;

            public RoundedTransformation(float cornerRadiusDp, float borderWidthDp, int borderColor, bool oval)
            {
                key = "r:" + cornerRadiusDp + "b:" + borderWidthDp + "c:" + borderColor + "o:" + oval;
            }

            /// <summary>The stand-in draws nothing: the bitmap is passed on as it is.</summary>
            public Bitmap Transform(Bitmap source)
            {
                return source;
            }

            public string Key()
            {
                return key;
            }
        }
    }
}
