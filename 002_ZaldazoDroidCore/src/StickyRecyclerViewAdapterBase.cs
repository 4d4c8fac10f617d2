/*
 * Base adapter that keeps its own copy of section items and gives each position a stable id from
 * that item's hash code. Subclasses supply view creation and binding.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Square.Picasso;
using Zaldazo.Mobile.Foundation.CommonModels;
using Java.Lang;

namespace Zaldazo.Droid.Core
{
    public abstract class StickyRecyclerViewAdapterBase : RecyclerView.Adapter
    {
        private List<SectionItemViewModel> items;
        public StickyRecyclerViewAdapterBase()
        {
            HasStableIds = true;
        }


        /// <summary>
        /// Copies the collection into a new list, so later changes to the caller's collection are
        /// not seen, then rebinds every row. A null collection throws in AddRange.
        /// </summary>
        public void SetItems(ICollection<SectionItemViewModel> collection)
        {
            this.items = new List<SectionItemViewModel>();
            this.items.AddRange(collection);
            if (this != null)
            {
                NotifyDataSetChanged();
            }
        }

        public SectionItemViewModel GetItem(int position)
        {
            return items[position];
        }

        /// <summary>
        /// Two items with equal hash codes get the same id.
        /// </summary>
        public override long GetItemId(int position)
        {
            return items[position].GetHashCode();
        }

        /// <summary>
        /// The items list is null until SetItems runs, so SetItems must be called before anything
        /// reads this count.
        /// </summary>
        public override int ItemCount
        {
            get { return items.Count; }
        }
    }
}
