/*
 * Adapter that shows a list of sort options as single-select rows, marks the one at
 * SelectedSortOptionPosition, and passes the click listener to each SelectionViewHolder it
 * creates.
 */
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zaldazo.Droid.Core
{
    public class SortingRecyclerAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// -1 matches no position, so no row is marked.
        /// </summary>
        public int SelectedSortOptionPosition { get; set; } = -1;

        private List<SortingOption> sortingOptions;
        private Context ctx;
        private IOnFilterItemChangedListener itemClickListener;

        public SortingRecyclerAdapter(Context ctx, List<SortingOption> sortingOptions)
        {
            this.sortingOptions = sortingOptions;
            this.ctx = ctx;
        }

        public override int ItemCount
        {
            get
            {
                if (sortingOptions == null)
                {
                    return 0;
                }

                return sortingOptions.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                SortingOption data = sortingOptions.ElementAt(position);

                SelectionViewHolder sortholder = holder as SelectionViewHolder;
                // The option's enum name, from Convert.ToString, is the key for the localized
                // title; false selects the single-select display.
                sortholder.Bind(Globalization.LocalizedString(Convert.ToString(data)), SelectedSortOptionPosition == position, false);
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // The listener is handed over at creation, so SetOnItemClickListener has to run before
            // the first holders are made; viewType here is the layout id returned by
            // GetItemViewType.
            return new SelectionViewHolder(LayoutInflater.From(ctx).Inflate(viewType, parent, false), itemClickListener);
        }

        public override int GetItemViewType(int position)
        {
            return Resource.Layout.filter_item_selection;
        }

        public void SetOnItemClickListener(IOnFilterItemChangedListener listener)
        {
            itemClickListener = listener;
        }
    }
}
