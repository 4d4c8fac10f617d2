/*
 * Shows a section's header items in a RecyclerView, each cell with an optional title, an optional
 * subtitle and a main image. The constructor casts the section's model list to header items once.
 * OnCreateViewHolder inflates the header cell, sets its fonts and wires its tap, and
 * OnBindViewHolder fills a recycled cell for a position. Title and subtitle are hidden when empty
 * and shown again otherwise, and links found in the subtitle are made tappable. A tap hands the
 * item at the holder's current position, with the context and section, to the shared click action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Text.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Zaldazo.Mobile.Foundation;
using Zaldazo.Mobile.Foundation.CommonModels;
using Zaldazo.Mobile.Foundation.Helpers;
using Square.Picasso;

namespace Zaldazo.Droid.Core
{
    public class HeaderViewCellAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
    {
        Context context;

        SectionViewModel sectionModel;
        /// <summary>
        /// Starts empty, so ItemCount returns 0 if the constructor's cast throws. ToList builds a
        /// separate list, so later changes to the section's model list do not reach the adapter.
        /// </summary>
        List<HeaderVM> itemModelList = new List<HeaderVM>();

        public HeaderViewCellAdapter(SectionViewModel sectionModel, Context context) {
            try
            {
                this.sectionModel = sectionModel;
                // Every element must be a HeaderVM. Any other element makes the cast throw, the
                // exception is logged, and the list stays empty.
                itemModelList = sectionModel.ModelList.Cast<HeaderVM>().ToList();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            this.context = context;
        }

        public override int ItemCount {
            get {
                return itemModelList.Count;
            }
        }

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position) {
            try
            {
                HeaderViewHolder viewHolder = holder as HeaderViewHolder;

                if (string.IsNullOrEmpty(itemModelList[position].TitleText))
                {
                    viewHolder.TitleTextView.Visibility = ViewStates.Gone;
                }
                else
                {
                    viewHolder.TitleTextView.Visibility = ViewStates.Visible;
                    viewHolder.TitleTextView.Text = itemModelList[position].TitleText;
                }

                // A null or empty subtitle hides the view. Otherwise visibility is restored,
                // because the cell may be recycled from an item that had no subtitle.
                if (string.IsNullOrEmpty(itemModelList[position].SubtitleText))
                {
                    viewHolder.SubtitleTextView.Visibility = ViewStates.Gone;
                }
                else
                {
                    viewHolder.SubtitleTextView.Visibility = ViewStates.Visible;
                    viewHolder.SubtitleTextView.Text = itemModelList[position].SubtitleText;
                }

                ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.emptyPlaceholder, viewHolder.MainImageView);
                // Runs after the subtitle text is set, so links are found in the current text.
                // MatchOptions.All applies every pattern Linkify supports.
                Linkify.AddLinks(viewHolder.SubtitleTextView, MatchOptions.All);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) {
            try
            {
                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.header_cell, parent, false);
                HeaderViewHolder viewHolder = new HeaderViewHolder(itemView);

                // Title and subtitle get different custom font keys, applied once per inflated
                // cell rather than on every bind.
                FontHelper.SetCustomFont(viewHolder.TitleTextView, "Button");
                FontHelper.SetCustomFont(viewHolder.SubtitleTextView, "TextView");

                viewHolder.ItemView.Click -= (sender, e) => {
                    int position = viewHolder.AdapterPosition;
                    DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], context, sectionModel);
                };
                viewHolder.ItemView.Click += (sender, e) => {
                    int position = viewHolder.AdapterPosition;
                    // Besides the negative position of an unbound holder, positions at or beyond
                    // the list's size are also ignored, so a tap never indexes past the end of the
                    // list.
                    if (position < 0 || position >= itemModelList.Count)
                        return;
                    DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], context, sectionModel);
                };

                return viewHolder;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            // Reached only after an exception while inflating or wiring the cell.
            return null;
        }
    }

    /// <summary>
    /// Caches the header cell's title, subtitle and image views, looked up once per inflated cell.
    /// </summary>
    public class HeaderViewHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder {
        public TextView TitleTextView;
        public TextView SubtitleTextView;
        public ImageView MainImageView;

        public HeaderViewHolder(View itemView) : base(itemView) {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
            SubtitleTextView = itemView.FindViewById<TextView>(Resource.Id.subtitleTextView);
            MainImageView = itemView.FindViewById<ImageView>(Resource.Id.mainImageView);
        }
    }
}
