using Android.Graphics;
using Android.Views;

namespace Zaldazo.Droid.Core
{
    public static class LocationHelper
    {
        /// <summary>
        /// The view's top-left corner on screen.
        /// </summary>
        public static Point GetCoordinates(View view)
        {
            int[] location = new int[2];
            view.GetLocationOnScreen(location);
            return new Point(location[0], location[1]);
        }
    }
}
