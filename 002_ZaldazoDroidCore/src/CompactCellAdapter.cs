/*
 * Lists a section's CompactItemVM models as compact cells, each sized to a fraction of the screen
 * width and bound field by field. The constructor casts the models once. OnCreateViewHolder
 * inflates compact_cell, sets fonts, middle ellipsizing and the cell width, and attaches the tap
 * handler. OnBindViewHolder copies texts into the holder and switches the price, timing, rating
 * and no-ratings views between visible and gone based on the item's values. A tap sends the item,
 * the context and the section model to DoctorBrowserHelpers.ExecuteClickAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
	public class CompactCellAdapter : RecyclerView.Adapter
	{
		private Context context;
		private string sectionSlug;
		SectionViewModel sectionModel;
		List<CompactItemVM> itemModelList = new List<CompactItemVM>();

		public CompactCellAdapter(SectionViewModel sectionModel, Context context)
		{
			try
			{
				this.sectionModel = sectionModel;
				// A cast failure on any model is logged and leaves the list empty, so ItemCount is
				// zero.
				itemModelList = sectionModel.ModelList.Cast<CompactItemVM>().ToList();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
			this.context = context;
			this.sectionSlug = sectionModel.Slug;
		}

		public override int ItemCount => itemModelList.Count;


		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			try
			{
				CompactCellViewHolder vh = holder as CompactCellViewHolder;

				// Texts map across fields as written: SubtitleTextView shows InfoText,
				// InfoTextView shows SubtitleText and ReviewsCountTextView shows
				// AdditionalInfoText.
				vh.TitleTextView.Text = itemModelList[position].TitleText;
				vh.SubtitleTextView.Text = itemModelList[position].InfoText;
				vh.InfoTextView.Text = itemModelList[position].SubtitleText;
				vh.ReviewsCountTextView.Text = itemModelList[position].AdditionalInfoText;
				// With no SubtitleText, the info view also loses its background drawable.
				if (string.IsNullOrEmpty(itemModelList[position].SubtitleText))
				{
					vh.InfoTextView.Background = null;
				}
				// AdditionalInfo2Text is read as a color string for the online-status view, with
				// light gray when it is empty. A string Color.ParseColor cannot read throws; the
				// catch logs it, and the remaining fields of this row stay as they were.
				if (string.IsNullOrEmpty(itemModelList[position].AdditionalInfo2Text))
				{
					vh.OnlineStatusImageView.SetBackgroundColor(Color.LightGray);
				}
				else
				{
					vh.OnlineStatusImageView.SetBackgroundColor(Color.ParseColor(itemModelList[position].AdditionalInfo2Text));
				}
				// The price and consultation-timing views each set visibility in both branches, so
				// a recycled holder never keeps a previous item's state. Each is gone when its
				// text is empty and visible with the text otherwise.
				if (string.IsNullOrEmpty(itemModelList[position].ProductPriceTitle))
				{
					vh.PriceInfoTextView.Visibility = ViewStates.Gone;
				}
				else
				{
					vh.PriceInfoTextView.Visibility = ViewStates.Visible;
					vh.PriceInfoTextView.Text = itemModelList[position].ProductPriceTitle;
				}

				if (string.IsNullOrEmpty(itemModelList[position].AdditionalInfo4Text))
				{
					vh.ConsultationTimingTxtView.Visibility = ViewStates.Gone;
				}
				else
				{
					vh.ConsultationTimingTxtView.Visibility = ViewStates.Visible;
					vh.ConsultationTimingTxtView.Text = itemModelList[position].AdditionalInfo4Text;
				}

				// Either the rating bar with RatingStars or the no-ratings label with
				// AdditionalInfo3Text is shown, never both.
				if (itemModelList[position].ShowRatingBar == true)
				{
					vh.RatingBar.Visibility = ViewStates.Visible;
					vh.NoRatingsTextView.Visibility = ViewStates.Gone;
					var value = itemModelList[position].RatingStars;

					vh.RatingBar.Rating = value;
				}
				else
				{
					vh.RatingBar.Visibility = ViewStates.Gone;
					vh.NoRatingsTextView.Visibility = ViewStates.Visible;
					vh.NoRatingsTextView.Text = itemModelList[position].AdditionalInfo3Text;
				}

				ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.empty_doctor, vh.imgMain);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			try
			{
				View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.compact_cell, parent, false);
				var viewHolder = new CompactCellViewHolder(itemView);
				FontHelper.SetCustomFont(viewHolder.TitleTextView, "Medium");
				FontHelper.SetCustomFont(viewHolder.SubtitleTextView, "Medium");
				FontHelper.SetCustomFont(viewHolder.InfoTextView, "Medium");
				FontHelper.SetCustomFont(viewHolder.PriceInfoTextView, "Medium");
				FontHelper.SetCustomFont(viewHolder.ReviewsCountTextView, "Medium");
				FontHelper.SetCustomFont(viewHolder.NoRatingsTextView, "Regular");
				FontHelper.SetCustomFont(viewHolder.ConsultationTimingTxtView, "Regular");
				// Long info text is cut in the middle with an ellipsis rather than at the end.
				viewHolder.InfoTextView.Ellipsize = Android.Text.TextUtils.TruncateAt.Middle;
				DisplayMetrics displaymetrics = context.Resources.DisplayMetrics;
				ViewGroup.LayoutParams layoutParams = viewHolder.llReviewCompactCell.LayoutParameters;
				// Cell width is 85% of the screen width in pixels, computed in integer math: a
				// 1080 px wide display gives 1080 * 85 / 100 = 918 px.
				layoutParams.Width = (displaymetrics.WidthPixels * 85) / 100;
				viewHolder.llReviewCompactCell.LayoutParameters = layoutParams;
				viewHolder.ItemView.Click -= delegate
				{
					var position = viewHolder.AdapterPosition;

					DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], this.context, this.sectionModel);
				};
				// AdapterPosition is read at tap time, so recycled holders act on their current
				// item. A negative value means there is no bound row, and the tap is ignored.
				viewHolder.ItemView.Click += delegate
				{
					var position = viewHolder.AdapterPosition;
					if (position < 0)
						return;

					DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], this.context, this.sectionModel);
				};

				return viewHolder;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				return null;
			}
		}
	}

	public class CompactCellViewHolder : RecyclerView.ViewHolder
	{
		public TextView TitleTextView;
		public TextView SubtitleTextView;
		public TextView InfoTextView;
		public TextView ReviewsCountTextView;
		public TextView NoRatingsTextView;
		public TextView PriceInfoTextView;
		public ImageView imgMain;
		public ImageView OnlineStatusImageView;
		public LinearLayout llReviewCompactCell;
		public LinearLayout llRatingsStack;
		public AndroidX.AppCompat.Widget.AppCompatRatingBar RatingBar;
		public TextView ConsultationTimingTxtView;
		public CompactCellViewHolder(View itemView) : base(itemView)
		{
			TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
			SubtitleTextView = itemView.FindViewById<TextView>(Resource.Id.subtitleTextView);
			InfoTextView = itemView.FindViewById<TextView>(Resource.Id.infoTextView);
			ReviewsCountTextView = itemView.FindViewById<TextView>(Resource.Id.reviewCountTextView);
			NoRatingsTextView = itemView.FindViewById<TextView>(Resource.Id.noRatingsTextView);
			imgMain = itemView.FindViewById<ImageView>(Resource.Id.MainImage);
			OnlineStatusImageView = itemView.FindViewById<ImageView>(Resource.Id.onlineImageView);
			llReviewCompactCell = itemView.FindViewById<LinearLayout>(Resource.Id.llcompactcell);
			llRatingsStack = itemView.FindViewById<LinearLayout>(Resource.Id.llRatingsStack);
			RatingBar = itemView.FindViewById<AndroidX.AppCompat.Widget.AppCompatRatingBar>(Resource.Id.ratingBar);
			PriceInfoTextView = itemView.FindViewById<TextView>(Resource.Id.doctor_priceInfoTextView);
			ConsultationTimingTxtView = itemView.FindViewById<TextView>(Resource.Id.compact_txt_consultation_duration);
		}
	}
}
