/*
 * Shows a section's video items as cards with a title, a thumbnail and an overlay that appears
 * only for items marked with IsVideoOverlayVisible. The constructor casts the section's models to
 * VideoItemVM. OnCreateViewHolder inflates video_cell, sets the title font, fixes the card width
 * and attaches the tap handler once per holder. OnBindViewHolder fills the text, overlay and image
 * for each position.
 */
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zaldazo.Droid.Core
{
	public class VideoCellAdapter : RecyclerView.Adapter
	{
		Context context;
		/// <summary>
		/// Starts as an empty list, so ItemCount is 0 when the cast in the constructor throws and
		/// is only logged.
		/// </summary>
		List<VideoItemVM> itemModelList = new List<VideoItemVM>();
		string sectionSlug;

		SectionViewModel sectionModel;

		public VideoCellAdapter(SectionViewModel sectionModel, Context context)
		{
			try
			{
				this.sectionModel = sectionModel;
				itemModelList = sectionModel.ModelList.Cast<VideoItemVM>().ToList();
			}
			catch (Exception exception)
			{
				Logger.LogException(exception);
			}
			this.context = context;
			this.sectionSlug = sectionModel.Slug;
		}

		public override int ItemCount
		{
			get
			{
				return this.itemModelList.Count;
			}
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			try
			{
				var viewHolder = holder as VideoCellViewHolder;
				viewHolder.TitleTextView.Text = itemModelList[position].TitleText;
				// The overlay icon and its container share one flag and are both set on every
				// bind, so a recycled cell never keeps the previous item's overlay state.
				viewHolder.VideoOverlayImageView.Visibility = itemModelList[position].IsVideoOverlayVisible ? ViewStates.Visible : ViewStates.Gone;
				viewHolder.llVideoOverlay.Visibility = itemModelList[position].IsVideoOverlayVisible ? ViewStates.Visible : ViewStates.Gone;

				ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.emptyPlaceholder, viewHolder.MainImageView);
				
			}
			catch (Exception exception)
			{
				Logger.LogException(exception);
			}
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			try
			{
				var appView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.video_cell, parent, false);

				VideoCellViewHolder viewHolder = new VideoCellViewHolder(appView);

				FontHelper.SetCustomFont(viewHolder.TitleTextView, "Medium");
				var displayMetrics = context.Resources.DisplayMetrics;
				var layoutParams = viewHolder.CellContainerView.LayoutParameters;
				// Each card is 55% of the screen width, for example 594 px on a 1080 px screen. It
				// is fixed once at creation because it doesn't depend on the item.
				layoutParams.Width = (displayMetrics.WidthPixels * 55) / 100;
				viewHolder.CellContainerView.LayoutParameters = layoutParams;
				viewHolder.ItemView.Click -= delegate
				   {
					   int position = viewHolder.AdapterPosition;
					   DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], context, sectionModel);
				   };

				// The position is read at tap time. A negative AdapterPosition means there is no
				// bound item, and the tap is dropped rather than used as a list index.
				viewHolder.ItemView.Click += delegate
				{
					int position = viewHolder.AdapterPosition;
					if (position < 0)
						return;
					DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], context, sectionModel);
				};

				return viewHolder;
			}
			catch (Exception exception)
			{
				Logger.LogException(exception);
				return null;
			}
		}
	}


	public class VideoCellViewHolder : RecyclerView.ViewHolder
	{
		
		public TextView TitleTextView;
		public ImageView MainImageView;
		public ImageView VideoOverlayImageView;
		public LinearLayout CellContainerView, llVideoOverlay;


		/// <summary>
		/// Each child view is found once by its id in video_cell; a missing id leaves its field
		/// null.
		/// </summary>
		public VideoCellViewHolder(View itemView) : base(itemView)
		{
			MainImageView = itemView.FindViewById<ImageView>(Resource.Id.mainImageView);
			VideoOverlayImageView = itemView.FindViewById<ImageView>(Resource.Id.videoOverlayImageView);
			TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
			CellContainerView = itemView.FindViewById<LinearLayout>(Resource.Id.llvideocell);
			llVideoOverlay = itemView.FindViewById<LinearLayout>(Resource.Id.llVideoOverlay);
		}
	}
}
