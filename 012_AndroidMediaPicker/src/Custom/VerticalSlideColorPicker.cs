using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidMediaPicker.Custom
{
    /// <summary>
    /// A vertical strip of colours: touching or sliding along it picks the colour at the finger's
    /// height and reports it to onColorChangeListener.
    /// </summary>
    public class VerticalSlideColorPicker : View
    {
        /// <summary>
        /// The strip's colours from top to bottom; a height between two of them mixes the two.
        /// </summary>
        static readonly int[] Colors =
        {
            Color.ParseColor("#000000"),
            Color.ParseColor("#FF0000"),
            Color.ParseColor("#FFFF00"),
            Color.ParseColor("#00FF00"),
            Color.ParseColor("#00FFFF"),
            Color.ParseColor("#0000FF"),
            Color.ParseColor("#FF00FF"),
            Color.ParseColor("#FFFFFF"),
        };

        public IOnColorChangeListener onColorChangeListener;

        public VerticalSlideColorPicker(Context context) : base(context)
        {
        }

        public VerticalSlideColorPicker(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public VerticalSlideColorPicker(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected VerticalSlideColorPicker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            var action = e.ActionMasked;
            if (action == MotionEventActions.Down || action == MotionEventActions.Move || action == MotionEventActions.Up)
            {
                int color = ColorAt(e.GetY());
                onColorChangeListener?.onColorChange(color);
                return true;
            }
            return base.OnTouchEvent(e);
        }

        /// <summary>
        /// The colour at height y of the strip; above the top gives the first colour and below the
        /// bottom the last.
        /// </summary>
        int ColorAt(float y)
        {
            float fraction = Height > 0 ? Math.Max(0f, Math.Min(1f, y / Height)) : 0f;
            float scaled = fraction * (Colors.Length - 1);
            int index = Math.Min((int)scaled, Colors.Length - 2);
            float mix = scaled - index;
            int from = Colors[index], to = Colors[index + 1];
            return Color.Argb(
                Mix(Color.GetAlphaComponent(from), Color.GetAlphaComponent(to), mix),
                Mix(Color.GetRedComponent(from), Color.GetRedComponent(to), mix),
                Mix(Color.GetGreenComponent(from), Color.GetGreenComponent(to), mix),
                Mix(Color.GetBlueComponent(from), Color.GetBlueComponent(to), mix));
        }

        static int Mix(int from, int to, float mix) => (int)Math.Round(from + (to - from) * mix);
    }
}
