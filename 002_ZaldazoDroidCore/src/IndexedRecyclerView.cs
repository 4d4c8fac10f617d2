/*
 * A RecyclerView with a side index of section keys. Every draw with an adapter set rebuilds the
 * sorted Sections array and the strip geometry (ScaledWidth, ScaledHeight, Sx, Sy) from the keys
 * of the adapter's GetMapIndex. IndexedRecyclerViewItemDecoration reads those public properties,
 * together with Section and ShowLetter, to paint the strip. A touch inside the strip turns a Y
 * coordinate into a section, looks up that section's adapter position in the same map and scrolls
 * there; lifting the finger clears the highlight after 100 ms. The strip sits at the left edge
 * when Globalization.isArabic is set and at the right edge otherwise.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Java.IO;
using Zaldazo.Mobile.Foundation.Helpers;

namespace Zaldazo.Droid.Core
{
    public class IndexedRecyclerView : RecyclerView, View.IOnTouchListener
    {
        /// <summary>
        /// Strip column width and row height in dp; SetupThings multiplies both by the display
        /// density.
        /// </summary>
        public const int INDWIDTH = 25;
        public const int INDHEIGHT = 18;
        private ListHandler _listHandler;
        /// <summary>
        /// Set only after a SetupThings run completes; until then touches never reach the index
        /// logic.
        /// </summary>
        private bool _setupThings;
        private Context _context;
        public float ScaledWidth { get; set; }
        public float ScaledHeight { get; set; }
        public string[] Sections { get; set; }
        public float Sx { get; set; }
        public float Sy { get; set; }
        public string Section { get; set; }
        public bool ShowLetter { get; set; }

        public IndexedRecyclerView(Context context) : base(context)
        {
            _context = context;
        }

        public IndexedRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _context = context;
        }

        public IndexedRecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            _context = context;
        }

        /// <summary>
        /// Setup runs on every draw, so a change to the adapter's map keys shows in the strip on
        /// the next frame.
        /// </summary>
        public override void OnDraw(Android.Graphics.Canvas c)
        {
            if (GetAdapter() != null)
            {
                SetupThings();
            }

            base.OnDraw(c);
        }

        private void SetupThings()
        {
            try
            {
                // If the adapter does not implement IIndexedRecyclerViewAdapter, mapKeys is null
                // and the List constructor throws ArgumentNullException. The catch logs it, and
                // _setupThings stays false.
                Dictionary<string, int>.KeyCollection mapKeys = (GetAdapter() as IIndexedRecyclerViewAdapter)?.GetMapIndex().Keys;
                // using a List object is changed to fix a Key Set ordering issue.
                // Java's key set is not in reverse alphabetical order
                List<string> keyList = new List<string>(mapKeys);
                keyList.Sort();
                Sections = new string[keyList.Count];
                var i = 0;
                foreach (string key in keyList)
                {
                    Sections[i++] = key;
                }

                ScaledWidth = INDWIDTH * _context.Resources.DisplayMetrics.Density;
                // Keeps the divisor used for ScaledHeight at least 1 when the map is empty.
                int sections = mapKeys.Count == 0 ? 1 : mapKeys.Count;
                // Example with density 2 and Height 1600: 1600 / 2 / 36 gives 22. With 26 keys, 26
                // > 22, so ScaledHeight becomes 1600 / 26 = 61 by integer division. With 10 keys
                // it stays 18 * 2 = 36.
                var height = (int)(Height / _context.Resources.DisplayMetrics.Density / (INDHEIGHT * _context.Resources.DisplayMetrics.Density));
                ScaledHeight = mapKeys.Count > height ? Height / sections : INDHEIGHT * _context.Resources.DisplayMetrics.Density;
                if (Globalization.isArabic)
                {
                    Sx = this.PaddingLeft + ((float)(ScaledWidth * 0.5));
                }
                else
                {
                    // Right edge: with Width 1080, no padding and ScaledWidth 50, Sx = 1080 - 60 =
                    // 1020.
                    Sx = Width - this.PaddingRight - ((float)(ScaledWidth * 1.2));
                }

                // Centres the column vertically: 10 rows of 36 in a height of 1600 give Sy = (1600
                // - 360) / 2 = 620.
                Sy = (Height - ScaledHeight * Sections.Length) / 2;
                _setupThings = true;
                // The view becomes its own touch listener, so OnTouch also forwards events to
                // OnTouchEvent.
                SetOnTouchListener(this);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Events outside the strip go to the base RecyclerView for normal scrolling, and the rest
        /// are consumed by returning true. Before setup the method returns true without passing the
        /// event on.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent motionEvent)
        {
            if (_setupThings)
            {
                IIndexedRecyclerViewAdapter adapter = null;
                try
                {
                    adapter = GetAdapter() as IIndexedRecyclerViewAdapter;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }

                var touchX = motionEvent.GetX();
                var touchY = motionEvent.GetY();
                var action = motionEvent.Action;
                switch ((MotionEventActions)(int)action)
                {
                    case MotionEventActions.Down:
                        // Outside the strip means x more than one ScaledWidth from Sx on the list
                        // side, or y above the first row or below the last.
                        if ((Globalization.isArabic && touchX > Sx + ScaledWidth) || (!Globalization.isArabic && touchX < Sx - ScaledWidth) ||
                            touchY < Sy ||
                            touchY > Sy + ScaledHeight * Sections.Length)
                        {
                            return base.OnTouchEvent(motionEvent);
                        }

                        try
                        {
                            // Example with no padding, Sy 620 and ScaledHeight 36: touchY 700
                            // gives (700 - 620) / 36 = 2.2, floor 2, so Sections[2]. Unlike the
                            // Move path, this one first subtracts the top and bottom padding.
                            var y = ((touchY - this.PaddingTop - this.PaddingBottom) - Sy) / ScaledHeight;
                            int i = (int)Math.Floor(y);
                            if (i < 0)
                            {
                                i = 0;
                            }

                            if (i >= Sections.Length)
                            {
                                i = Sections.Length - 1;
                            }

                            Section = Sections[i];
                            ShowLetter = true;
                            int position = 0;
                            var mapIndex = adapter?.GetMapIndex();
                            // Keys are looked up in upper case; a section missing from the map
                            // scrolls to position 0.
                            if (mapIndex != null && mapIndex.ContainsKey(Section.ToUpper()))
                            {
                                position = adapter.GetMapIndex()[Section.ToUpper()];
                            }
                            (GetLayoutManager() as LinearLayoutManager)
                                .ScrollToPositionWithOffset(position, 20);
                            // The scroll above places the target item 20 px below the top. A
                            // layout manager that is not a LinearLayoutManager throws there, and
                            // the catch logs it. Invalidate repaints the strip with the new bold
                            // letter.
                            Invalidate();
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                        }

                        break;
                    case MotionEventActions.Move:
                        var isBeyondRightBounds = (Globalization.isArabic && touchX > Sx + ScaledWidth) || (!Globalization.isArabic && touchX < Sx - ScaledWidth);

                        // Once a press has started inside the strip, ShowLetter keeps drags in
                        // this handler even after the finger leaves the strip; the row index is
                        // then clamped to the first or last section.
                        if (!ShowLetter && (isBeyondRightBounds ||
                            touchY < Sy ||
                            touchY > Sy + ScaledHeight * Sections.Length))
                        {
                            return base.OnTouchEvent(motionEvent);
                        }
                        try
                        {
                            var y = (touchY - Sy) / ScaledHeight;
                            int j = (int)Math.Floor(y);
                            if (j < 0)
                            {
                                j = 0;
                            }

                            if (j >= Sections.Length)
                            {
                                j = Sections.Length - 1;
                            }

                            Section = Sections[j];
                            ShowLetter = true;
                            int position = 0;
                            var mapIndex = adapter?.GetMapIndex();
                            if (mapIndex != null && mapIndex.ContainsKey(Section.ToUpper()))
                            {
                                position = adapter.GetMapIndex()[Section.ToUpper()];
                            }

                            (GetLayoutManager() as LinearLayoutManager)
                                .ScrollToPositionWithOffset(position, 20);

                            Invalidate();
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                        }

                        break;
                    case MotionEventActions.Up:
                        // A new handler per release clears ShowLetter 100 ms later and repaints,
                        // removing the bold highlight; this method returns before that delay ends.
                        _listHandler = new ListHandler(this);
                        _listHandler.DelayClear();

                        if ((Globalization.isArabic && touchX > Sx + ScaledWidth) || (!Globalization.isArabic && touchX < Sx - ScaledWidth) || touchY < Sy ||
                            touchY > Sy + ScaledHeight * Sections.Length)
                        {
                            return base.OnTouchEvent(motionEvent);
                        }

                        break;
                }

            }
            return true;
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            return OnTouchEvent(e);
        }


        private class ListHandler
        {
            IndexedRecyclerView _parent;

            public ListHandler(IndexedRecyclerView parent)
            {
                _parent = parent;
            }
            public async void DelayClear()
            {
                await Task.Delay(100);
                _parent.ShowLetter = false;
                _parent.Invalidate();
            }
        }
    }
}
