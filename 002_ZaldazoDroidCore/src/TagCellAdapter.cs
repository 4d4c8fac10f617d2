/*
 * Shows items as tag cells that display a title and forward taps to
 * DoctorBrowserHelpers.ExecuteClickAction with the item and the section. The items come either
 * from casting a section's model list or from a list handed in directly. Binding only sets the
 * title text.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Android.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;
using System.Linq;
using Android.Util;

namespace Zaldazo.Droid.Core
{
    /*The adapter for tag section type cells.*/

    public class TagCellAdapter : RecyclerView.Adapter
    {
        private Context context;
        private string sectionSlug;
        private SectionViewModel sectionModel;
        /// <summary>
        /// Empty until a constructor assigns it, so a failed cast leaves ItemCount at zero.
        /// </summary>
        List<PlainItemVM> itemModelList = new List<PlainItemVM>();
        public TagCellAdapter(SectionViewModel sectionModel, Context context)
        {
            try
            {
                this.sectionModel = sectionModel;
                // Cast throws on the first element that is not a PlainItemVM; the exception is
                // logged and the empty list is kept.
                itemModelList = sectionModel.ModelList.Cast<PlainItemVM>().ToList();
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }

            this.context = context;
            this.sectionSlug = sectionModel.Slug;
        }

        /// <summary>
        /// Keeps a reference to the caller's list rather than a copy, so later changes the caller
        /// makes to that list change what this adapter reads. Unlike the other constructor, this
        /// one does not set sectionSlug.
        /// </summary>
        public TagCellAdapter(Context context, List<PlainItemVM> itemModelList, SectionViewModel sectionModel)
        {
            try
            {
                this.sectionModel = sectionModel;
                this.itemModelList = itemModelList;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            this.context = context;
        }

        public override int ItemCount { get { return itemModelList.Count; } }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                var myHolder = holder as TagCellViewHolder;
                myHolder.TitleTextView.Text = itemModelList[position].TitleText;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        // Create new views (invoked by the layout manager)
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            try
            {
                var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.tag_cell_layout, parent, false);

                var viewHolder = new TagCellViewHolder(itemView);
                FontHelper.SetCustomFont(viewHolder.TitleTextView, "Regular");
                // The position is read at tap time because the holder is reused. A negative
                // AdapterPosition means there is no bound item, and the tap is ignored.
                viewHolder.ItemView.Click += delegate
                {
                    int position = viewHolder.AdapterPosition;
                    if (position < 0)
                        return;

                    DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], context, sectionModel);

                };
                return viewHolder;
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
                return null;
            }
        }
    }


    /// <summary>
    /// Looks up the tag cell's title text and its RelativeLayout container once by id when the
    /// holder is created.
    /// </summary>
    public class TagCellViewHolder : RecyclerView.ViewHolder
    {
        // Declare the UI element(s) modeled by each row:
        public TextView TitleTextView;
        public RelativeLayout ContainerView;

        public TagCellViewHolder(View itemView) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
            ContainerView = itemView.FindViewById<RelativeLayout>(Resource.Id.containerCardView);
        }
    }
}
