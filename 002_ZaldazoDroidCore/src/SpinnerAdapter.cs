using System.Collections.Generic;
using Android.Content;
using Android.Widget;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Spinner adapter whose last item is a placeholder ("choose ..."): it is left out of Count,
    /// so the drop-down never lists it, while selecting index Count shows it in the closed spinner.
    /// </summary>
    public class SpinnerAdapter<T> : ArrayAdapter<T>
    {
        public SpinnerAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, objects)
        {
        }

        public SpinnerAdapter(Context context, int textViewResourceId, T[] objects) : base(context, textViewResourceId, objects)
        {
        }

        public override int Count
        {
            get
            {
                var count = base.Count;
                return count > 0 ? count - 1 : 0;
            }
        }
    }
}
