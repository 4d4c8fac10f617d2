/*
 * Shows a list of items as chip cells and passes the tapped item back through a callback. Each new
 * cell is styled once when it is created: its supplementary image is hidden, padding, text size
 * and font are set, and the image tint matches the title colour. One flag set at construction
 * makes that colour white or black. Binding fills in only the title. A tap hands over the item at
 * the holder's current position.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
    public class DoctorProfileUsecasesAdapter : RecyclerView.Adapter
    {
        private List<PlainItemVM> itemModelList;
        private Context context;
        private bool isSupplementaryImageCheckmark;
        private Action<PlainItemVM> itemClickedCallback;
        public DoctorProfileUsecasesAdapter(List<PlainItemVM> dataList, Context context,bool isSupplementaryImageCheckmark, Action<PlainItemVM> itemClickedCallback)
        {
            itemModelList = dataList;
            this.context = context;
            this.isSupplementaryImageCheckmark = isSupplementaryImageCheckmark;
            this.itemClickedCallback = itemClickedCallback;
        }

        /// <summary>
        /// A null list counts as zero items, so the list shows nothing instead of throwing.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                if (itemModelList != null)
                {
                    return itemModelList.Count;
                }
                return 0;
            }
        }


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as ChipCellViewHolder;
            // If reading the item fails, for example on an index past the end of the list, the
            // error is logged and the text colour is still set below.
            try
            {
                viewHolder.TitleTextView.Text = itemModelList[position].TitleText;
            } catch(Exception ex)
            {
                Logger.LogException(ex);
            }
            viewHolder.TitleTextView.SetTextColor(isSupplementaryImageCheckmark ? Color.White : Color.Black);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var viewHolder = new ChipCellViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.chip_cell, parent, false));
            viewHolder.SupplementaryImageView.SetColorFilter(isSupplementaryImageCheckmark ? Color.White : Color.Black);
            viewHolder.SupplementaryImageView.Visibility = ViewStates.Gone;
            // Converts 4 dp to pixels: at a density of 2.0 this gives 8 px of left and right
            // padding.
            var scale = context.Resources.DisplayMetrics.Density;
            var padding = (int)(4 * scale);
            viewHolder.LinearLayoutContainer.SetPadding(padding, 0, padding, 0);
            viewHolder.TitleTextView.TextSize = 13;
            FontHelper.SetCustomFont(viewHolder.TitleTextView, "Regular");
            viewHolder.ItemView.Click += delegate
            {
                try
                {
                    // The position is read when the click happens, so the callback gets the item
                    // now at that spot. A NoPosition of -1 makes the indexing throw, and that
                    // error is logged.
                    itemClickedCallback?.Invoke(itemModelList[viewHolder.AdapterPosition]);
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }
            };
            return viewHolder;
        }
    }
}
