using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidMediaPicker.Helpers;
using AndroidX.RecyclerView.Widget;

namespace AndroidMediaPicker.Adapter
{
    /// <summary>
    /// The strip of thumbnails under the preview: one square image per picked item, the selected
    /// one fully opaque and the others dimmed. Tapping a thumbnail selects it and reports its
    /// position through SelectionEventHandler.
    /// </summary>
    public class PreviewImageAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Side of a thumbnail in dp.
        /// </summary>
        const int ThumbnailSizeDp = 56;

        /// <summary>
        /// Alpha of the thumbnails that are not selected.
        /// </summary>
        const float UnselectedAlpha = 0.5f;

        readonly Context context;
        readonly IList<MediaData> mediaList;
        int selectedPosition;

        /// <summary>
        /// Called with the position of a tapped thumbnail.
        /// </summary>
        public EventHandler<int> SelectionEventHandler;

        public PreviewImageAdapter(Context context, IList<MediaData> mediaList)
        {
            this.context = context;
            this.mediaList = mediaList;
        }

        public override int ItemCount => mediaList?.Count ?? 0;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            int size = (int)(ThumbnailSizeDp * context.Resources.DisplayMetrics.Density);
            var imageView = new ImageView(context);
            imageView.LayoutParameters = new RecyclerView.LayoutParams(size, size);
            imageView.SetScaleType(ImageView.ScaleType.CenterCrop);
            var holder = new ThumbnailViewHolder(imageView);
            imageView.Click += (s, e) =>
            {
                int position = holder.AdapterPosition;
                if (position == RecyclerView.NoPosition)
                    return;
                SetSelected(position);
                SelectionEventHandler?.Invoke(this, position);
            };
            return holder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var thumbnail = (ThumbnailViewHolder)holder;
            thumbnail.Image.SetImageBitmap(mediaList[position]?.ThumbImageBitmap);
            thumbnail.Image.Alpha = position == selectedPosition ? 1f : UnselectedAlpha;
        }

        /// <summary>
        /// Marks the thumbnail at position as the selected one.
        /// </summary>
        public void SetSelected(int position)
        {
            selectedPosition = position;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Replaces the item at index (after a crop or an edit) and redraws its thumbnail.
        /// </summary>
        public void UpdateData(int index, MediaData data)
        {
            if (index < 0 || index >= mediaList.Count)
                return;
            mediaList[index] = data;
            NotifyItemChanged(index);
        }

        class ThumbnailViewHolder : RecyclerView.ViewHolder
        {
            public ImageView Image { get; }

            public ThumbnailViewHolder(ImageView itemView) : base(itemView)
            {
                Image = itemView;
            }
        }
    }
}
