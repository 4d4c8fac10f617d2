/*
 * Shows review-style cards for a section: title, subtitle and info texts, an optional price, a
 * status colour, either a rating bar or a no-ratings text, an image and a description. The
 * constructor casts the section's models to ReviewCompactItemVM. OnCreateViewHolder sets fonts,
 * ellipsizing, arrow direction, card width and the tap handler once per holder, and
 * OnBindViewHolder fills each position. The card width depends on how many items exist when the
 * holder is made, and the section slug decides at bind time whether the ratings block is shown.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;
using System;
using System.Collections.Generic;
using System.Linq;
using static Android.Icu.Text.ListFormatter;

namespace Zaldazo.Droid.Core
{
	public class ReviewCompactCellAdapter : RecyclerView.Adapter
	{
		Context context;
		/// <summary>
		/// Starts as an empty list, so ItemCount is 0 when the cast in the constructor throws and
		/// is only logged.
		/// </summary>
		List<ReviewCompactItemVM> itemModelList = new List<ReviewCompactItemVM>();

		SectionViewModel sectionModel;

		public ReviewCompactCellAdapter(SectionViewModel sectionModel, Context context)
		{
			try
			{
				this.sectionModel = sectionModel;
				itemModelList = sectionModel.ModelList.Cast<ReviewCompactItemVM>().ToList();
			}
			catch (Exception exception)
			{
				Logger.LogException(exception);
			}
			this.context = context;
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
				var viewHolder = holder as ReviewCompactViewHolder;

				viewHolder.TitleTextView.Text = itemModelList[position].TitleText;
				// The fields cross over here: SubtitleTextView receives InfoText and InfoTextView
				// receives SubtitleText.
				viewHolder.SubtitleTextView.Text = itemModelList[position].InfoText;
				viewHolder.InfoTextView.Text = itemModelList[position].SubtitleText;
				// When there is no subtitle text, the info view's background is removed so it
				// isn't drawn behind empty text.
				if (string.IsNullOrEmpty(itemModelList[position].SubtitleText)) viewHolder.InfoTextView.Background = null;

				// The price line is hidden when ProductPriceTitle is null or empty and shown
				// otherwise. Both branches set Visibility because holders are reused for other
				// items.
				if (string.IsNullOrEmpty(itemModelList[position].ProductPriceTitle))
				{
					viewHolder.PriceInfoTextView.Visibility = ViewStates.Gone;
				}
				else
				{
					viewHolder.PriceInfoTextView.Visibility = ViewStates.Visible;
					viewHolder.PriceInfoTextView.Text = itemModelList[position].ProductPriceTitle;

				}

				// A null AdditionalInfo2Text falls back to a fixed colour string. A string that
				// Color.ParseColor can't parse throws; the catch logs it, and the ratings, image
				// and description of this cell are left unbound.
				viewHolder.OnlineStatusImageView.SetBackgroundColor(Color.ParseColor(itemModelList[position].AdditionalInfo2Text ?? "#d3d3d3"));


				// Sections whose slug equals this exact value hide the whole ratings stack. Every
				// other section shows it and picks one of the two forms below.
				if (sectionModel.Slug == "rcnt_Jnd")
				{
					viewHolder.RatingsStack.Visibility = ViewStates.Gone;
				}
				else
				{
					viewHolder.RatingsStack.Visibility = ViewStates.Visible;
					// ShowRatingBar chooses between the star bar set from RatingStars and the
					// no-ratings text filled from AdditionalInfo4Text. The review count text is
					// set in both cases.
					if (itemModelList[position].ShowRatingBar)
					{

						viewHolder.ReviewCountTextView.Text = itemModelList[position].AdditionalInfo3Text;
						viewHolder.RatingBar.Visibility = ViewStates.Visible;


						viewHolder.NoRatingsTextView.Visibility = ViewStates.Gone;

						viewHolder.RatingBar.Rating = itemModelList[position].RatingStars;


					}
					else
					{
						viewHolder.ReviewCountTextView.Text = itemModelList[position].AdditionalInfo3Text;
						viewHolder.RatingBar.Visibility = ViewStates.Gone;
						viewHolder.NoRatingsTextView.Visibility = ViewStates.Visible;


						viewHolder.NoRatingsTextView.Text = itemModelList[position].AdditionalInfo4Text;
					}

				}

				ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.empty_doctor, viewHolder.MainImageView);
				viewHolder.DescriptionTextView.Text = itemModelList[position].AdditionalInfoText;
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


				var appView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.review_compact_cell, parent, false);
				ReviewCompactViewHolder viewHolder = new ReviewCompactViewHolder(appView);

				FontHelper.SetCustomFont(viewHolder.TitleTextView, "Button");
				FontHelper.SetCustomFont(viewHolder.SubtitleTextView, "Regular");
				FontHelper.SetCustomFont(viewHolder.InfoTextView, "Regular");
				FontHelper.SetCustomFont(viewHolder.PriceInfoTextView, "Regular");
				FontHelper.SetCustomFont(viewHolder.ReviewCountTextView, "Medium");
				FontHelper.SetCustomFont(viewHolder.DescriptionTextView, "Regular");
				FontHelper.SetCustomFont(viewHolder.NoRatingsTextView, "Regular");

				// Long info text is cut with an ellipsis at its end, and the arrow is turned 180
				// degrees for Arabic, right-to-left layouts.
				viewHolder.InfoTextView.Ellipsize = TextUtils.TruncateAt.End;
				viewHolder.arrowNext.Rotation = Globalization.isArabic ? 180 : 0;

				var displayMetrics = context.Resources.DisplayMetrics;
				var layoutParams = viewHolder.llReviewCompactCell.LayoutParameters;

				// With several items each card is 85% of the screen width, for example 918 px of
				// 1080. A single item fills the width minus 40 raw pixels, which is 1040 px of
				// 1080. The count is read when the holder is created.
				if (itemModelList.Count > 1) layoutParams.Width = displayMetrics.WidthPixels * 85 / 100;
				else layoutParams.Width = displayMetrics.WidthPixels - 40;
				viewHolder.llReviewCompactCell.LayoutParameters = layoutParams;


				viewHolder.ItemView.Click -= delegate
				   {
					   int position = viewHolder.AdapterPosition;
					   DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], context, sectionModel);
				   };

				// AdapterPosition is read when the tap happens, so a recycled holder acts on the
				// item it now shows. A negative position means the holder is unbound, and the tap
				// is ignored instead of being used as a list index.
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

	public class ReviewCompactViewHolder : RecyclerView.ViewHolder
	{
		
		public TextView TitleTextView;
		public TextView SubtitleTextView;
		public TextView InfoTextView;
		public TextView DescriptionTextView;

		public TextView ReviewCountTextView;
		public TextView NoRatingsTextView;
		public TextView PriceInfoTextView;

		public ImageView MainImageView;
		public ImageView OnlineStatusImageView;
		public AndroidX.CardView.Widget.CardView llReviewCompactCell;
		public LinearLayout RatingsStack;
		public ImageView arrowNext;
		public AndroidX.AppCompat.Widget.AppCompatRatingBar RatingBar;

		/// <summary>
		/// Resolves each child view once by its id in review_compact_cell; an id that isn't found
		/// leaves its field null.
		/// </summary>
		public ReviewCompactViewHolder(View itemView) : base(itemView)
		{
			TitleTextView = itemView.FindViewById<TextView>(Resource.Id.doctor_titleTextView);
			SubtitleTextView = itemView.FindViewById<TextView>(Resource.Id.doctor_subtitleTextView);
			InfoTextView = itemView.FindViewById<TextView>(Resource.Id.doctor_infoTextView);
			ReviewCountTextView = itemView.FindViewById<TextView>(Resource.Id.reviewCountTextView);
			NoRatingsTextView = itemView.FindViewById<TextView>(Resource.Id.noRatingsTextView);
			MainImageView = itemView.FindViewById<ImageView>(Resource.Id.doctor_profileimage);
			llReviewCompactCell = itemView.FindViewById<AndroidX.CardView.Widget.CardView>(Resource.Id.llreviewcompactcell);
			OnlineStatusImageView = itemView.FindViewById<ImageView>(Resource.Id.onlineImageView);
			RatingsStack = itemView.FindViewById<LinearLayout>(Resource.Id.llRatingsStack);
			RatingBar = itemView.FindViewById<AndroidX.AppCompat.Widget.AppCompatRatingBar>(Resource.Id.ratingBar);
			DescriptionTextView = itemView.FindViewById<TextView>(Resource.Id.aboutMeTextView);
			arrowNext = itemView.FindViewById<ImageView>(Resource.Id.arrowNext);
			PriceInfoTextView = itemView.FindViewById<TextView>(Resource.Id.doctor_priceInfoTextView);
		}
	}
}
