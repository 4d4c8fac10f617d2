/*
 * Paints the side index of an IndexedRecyclerView after the list items, so the strip sits above
 * the rows. It reads the geometry and highlight state that IndexedRecyclerView stores during setup
 * and touch handling. It draws a light background band, then one upper-case label per section,
 * bolding the current section while ShowLetter is set.
 */
using System;
using Android.Content;
using Android.Graphics;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.Helpers;

namespace Zaldazo.Droid.Core
{
    public class IndexedRecyclerViewItemDecoration : RecyclerView.ItemDecoration
    {
        Context _context;
        Color blueColor;

        public IndexedRecyclerViewItemDecoration(Context context)
        {
            _context = context;
            blueColor = new Color(ContextCompat.GetColor(_context, Resource.Color.my_blue));
        }

        public override void OnDrawOver(Canvas canvas, RecyclerView parent, RecyclerView.State state)
        {
            base.OnDrawOver(canvas, parent, state);
            try
            {
                // Attached to any other RecyclerView, this cast throws and the catch logs it.
                // Before the parent's first setup, Sections is null and the Length check below
                // throws the same way, so nothing is drawn.
                float scaledWidth = ((IndexedRecyclerView)parent).ScaledWidth;
                var sx = ((IndexedRecyclerView)parent).Sx;
                float scaledHeight = ((IndexedRecyclerView)parent).ScaledHeight;
                float sy = ((IndexedRecyclerView)parent).Sy;
                string[] sections = ((IndexedRecyclerView)parent).Sections;
                string section = ((IndexedRecyclerView)parent).Section;
                bool showLetter = ((IndexedRecyclerView)parent).ShowLetter;

                if (sections.Length != 0)
                {
                    Paint mPaint = new Paint
                    {
                        AntiAlias = true,
                        Color = blueColor,
                        Alpha = 255,
                        TextSize = scaledWidth / 2
                    };
                    mPaint.SetStyle(Paint.Style.Fill);

                    Paint mPaintBackground = new Paint
                    {
                        AntiAlias = true,
                        Color = Color.ParseColor("#FAFAFA")
                    };
                    mPaintBackground.SetStyle(Paint.Style.Fill);

                    var startX = Globalization.isArabic ? parent.Left : parent.Right;
                    // The band covers 10% of the list width from the edge that holds the strip,
                    // e.g. 108 px of a 1080 px list.
                    var endX = Globalization.isArabic ? parent.Left + ((float)(parent.Width * 0.1)) : parent.Right - ((float)(parent.Width * 0.1));

                    canvas.DrawRect(new RectF(startX, parent.Top, endX, parent.Bottom), mPaintBackground);

                    for (int i = 0; i < sections.Length; i++)
                    {
                        // The match ignores case, so a section "a" is drawn bold while Section is
                        // "A".
                        if (showLetter && section != null && !section.Equals("") && section != null && sections[i].ToUpper().Equals(section.ToUpper()))
                        {
                            mPaint.FakeBoldText = true;
                        }
                        else
                        {
                            mPaint.FakeBoldText = false;
                        }

                        // Each label's baseline is the bottom of its row: with sy 620, no top
                        // padding and row height 36, the first label sits at y 656 and the second
                        // at 692.
                        canvas.DrawText(sections[i].ToUpper(), sx + mPaint.TextSize / 2, sy + parent.PaddingTop + scaledHeight * (i + 1), mPaint);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
