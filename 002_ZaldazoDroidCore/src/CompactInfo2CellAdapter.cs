/*
 * Shows a section's items as RecyclerView cards with a title, a subtitle, two info texts, a main
 * image and an optional secondary image. The constructor casts the section's model list into
 * CompactInfo2ItemVM items. OnCreateViewHolder inflates a cell and sets its fonts, arrow direction
 * and tap handler once per holder, and OnBindViewHolder fills the cell for each position. The
 * hideSecondaryImage flag, fixed at construction, drives both the secondary image's visibility and
 * the cell width, so every cell of one adapter is laid out the same way.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zaldazo.Droid.Core
{

	public class CompactInfo2CellAdapter : RecyclerView.Adapter
	{
		Context context;
		/// <summary>
		/// Starts as an empty list, so ItemCount is 0 rather than failing on a null reference when
		/// the cast in the constructor throws.
		/// </summary>
		List<CompactInfo2ItemVM> itemModelList = new List<CompactInfo2ItemVM>();
		string sectionSlug;
		bool hideSecondaryImage;

		SectionViewModel sectionModel;

		public CompactInfo2CellAdapter(SectionViewModel sectionModel, Context context, bool hideSecondaryImage)
		{
			try
			{
				this.sectionModel = sectionModel;
				// Cast is only enumerated by ToList, so a single element of another type throws
				// before the assignment. The list then keeps its empty starting value and the
				// exception is only logged.
				itemModelList = sectionModel.ModelList.Cast<CompactInfo2ItemVM>().ToList();
			}
			catch (Exception exception)
			{
				Logger.LogException(exception);
			}
			this.context = context;
			this.hideSecondaryImage = hideSecondaryImage;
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
				var viewHolder = holder as CompactInfo2CellViewHolder;
				viewHolder.TitleTextView.Text = itemModelList[position].TitleText;
				viewHolder.SubtitleTextView.Text = itemModelList[position].SubtitleText;
				viewHolder.InfoTextView.Text = itemModelList[position].InfoText;
				viewHolder.AdditionalInfoTextView.Text = itemModelList[position].AdditionalInfoText;

				ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.empty_user, viewHolder.MainImageView);

				// Both branches set Visibility explicitly, so the result never depends on the
				// default in the layout file.
				if (hideSecondaryImage)
				{
					viewHolder.SecondaryImageContainer.Visibility = ViewStates.Gone;
				}
				else
				{
					viewHolder.SecondaryImageContainer.Visibility = ViewStates.Visible;
					ImageHelpers.LoadImage(itemModelList[position].SecondaryImage, Resource.Drawable.bundle_thumbnail, viewHolder.SecondaryImageView);
				}

				// Only when the secondary image is hidden is the cell narrowed to 90% of the
				// screen width; for example, a 1080 px screen gives 972 px. Otherwise the width
				// from the layout file stays.
				if (hideSecondaryImage)
				{
					var displayMetrics = context.Resources.DisplayMetrics;
					var layoutParams = viewHolder.CellContainerView.LayoutParameters;
					layoutParams.Width = (displayMetrics.WidthPixels * 90) / 100;
					viewHolder.CellContainerView.LayoutParameters = layoutParams;
				}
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
				var appView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.compact_info2_cell, parent, false);
				CompactInfo2CellViewHolder viewHolder = new CompactInfo2CellViewHolder(appView);

				FontHelper.SetCustomFont(viewHolder.TitleTextView, "Button");
				FontHelper.SetCustomFont(viewHolder.SubtitleTextView, "Regular");
				FontHelper.SetCustomFont(viewHolder.InfoTextView, "Regular");
				FontHelper.SetCustomFont(viewHolder.AdditionalInfoTextView, "Regular");

				// Turns the next arrow 180 degrees for Arabic so it points along the right-to-left
				// reading direction.
				viewHolder.arrowNext.Rotation = Globalization.isArabic ? 180 : 0;

				viewHolder.ItemView.Click -= delegate
				   {
					   int position = viewHolder.AdapterPosition;
					   DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], context, sectionModel);
				   };

				// AdapterPosition is read at tap time, not captured at creation, so a recycled
				// holder opens the item it currently shows. A negative value means the holder has
				// no position, and returning early keeps that value from being used as a list
				// index.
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

	public class CompactInfo2CellViewHolder : RecyclerView.ViewHolder
	{
		
		public TextView TitleTextView;
		public TextView SubtitleTextView;
		public TextView InfoTextView;
		public TextView AdditionalInfoTextView;
		public ImageView MainImageView;
		public ImageView SecondaryImageView;
		public ImageView arrowNext;
		public LinearLayout CellContainerView;
		public AndroidX.CardView.Widget.CardView SecondaryImageContainer;

		/// <summary>
		/// Looks up each child view once, so binding never searches the hierarchy again. An id
		/// missing from compact_info2_cell leaves its field null.
		/// </summary>
		public CompactInfo2CellViewHolder(View itemView) : base(itemView)
		{
			TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
			SubtitleTextView = itemView.FindViewById<TextView>(Resource.Id.subtitleTextView);
			InfoTextView = itemView.FindViewById<TextView>(Resource.Id.infoTextView);
			AdditionalInfoTextView = itemView.FindViewById<TextView>(Resource.Id.additionalInfoTextView);
			MainImageView = itemView.FindViewById<ImageView>(Resource.Id.mainImageView);
			SecondaryImageView = itemView.FindViewById<ImageView>(Resource.Id.secondaryImageView);
			CellContainerView = itemView.FindViewById<LinearLayout>(Resource.Id.llcompactinfo2cell);
			SecondaryImageContainer = itemView.FindViewById<AndroidX.CardView.Widget.CardView>(Resource.Id.secondaryImageContainer);
			arrowNext = itemView.FindViewById<ImageView>(Resource.Id.arrowNext);
		}
	}
}
