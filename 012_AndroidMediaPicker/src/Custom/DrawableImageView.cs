using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidMediaPicker.Custom
{
    /// <summary>
    /// An image the user draws on with a finger: each move draws a line in SelectedColor onto the
    /// editable copy set by setNewImage, which getImage returns.
    /// </summary>
    public class DrawableImageView : ImageView, View.IOnTouchListener
    {
        float downX, downY;
        Canvas canvas;
        Paint paint;
        Matrix matrix;
        Bitmap alteredBitmap;
        int selectedColor = Color.Green;

        public DrawableImageView(Context context) : base(context)
        {
        }

        public DrawableImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public DrawableImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected DrawableImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Colour of the lines drawn from now on.
        /// </summary>
        public int SelectedColor
        {
            get => selectedColor;
            set
            {
                selectedColor = value;
                if (paint != null)
                    paint.Color = new Color(value);
            }
        }

        /// <summary>
        /// Starts drawing on alteredBitmap, a mutable copy of bmp: the original is painted onto it
        /// and it is shown; strokes drawn before are gone.
        /// </summary>
        public void setNewImage(Bitmap alteredBitmap, Bitmap bmp)
        {
            this.alteredBitmap = alteredBitmap;
            canvas = new Canvas(alteredBitmap);
            paint = new Paint();
            paint.Color = new Color(selectedColor);
            paint.StrokeWidth = 5;
            matrix = new Matrix();
            canvas.DrawBitmap(bmp, matrix, paint);

            SetImageBitmap(alteredBitmap);
            SetOnTouchListener(this);
        }

        /// <summary>
        /// The drawn-on copy, or null before setNewImage.
        /// </summary>
        public Bitmap getImage()
        {
            return alteredBitmap;
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            if (canvas == null)
                return false;

            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                    downX = e.GetX();
                    downY = e.GetY();
                    break;
                case MotionEventActions.Move:
                case MotionEventActions.Up:
                    float upX = e.GetX();
                    float upY = e.GetY();
                    canvas.DrawLine(downX, downY, upX, upY, paint);
                    Invalidate();
                    downX = upX;
                    downY = upY;
                    break;
            }
            return true;
        }
    }
}
