/*
 * Binds review cards for one section. Each card shows the reviewed doctor's title, subtitle, image
 * and either a rating bar or a no-rating note. It also shows the reviewer's name, text, relative
 * time and age, plus an avatar picked by age band and gender. Items come from the section's
 * ModelList, cast once in the constructor. OnCreateViewHolder sets fonts, sizes each card to 88%
 * of screen width and wires a click that hands the tapped item and the section to
 * DoctorBrowserHelpers.ExecuteClickAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;
using Zaldazo.Mobile.Foundation.Helpers;
using AndroidX.RecyclerView.Widget;
using Android.Content;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Widget;
using Humanizer;
using System.Globalization;
using Zaldazo.Backend.Service.ServiceModel;

namespace Zaldazo.Droid.Core
{
    public class ReviewDetailed2CellAdapter : RecyclerView.Adapter
    {
        private Context context;
        private string sectionSlug;
        private SectionViewModel sectionModel;
        private List<ReviewDetailed2ItemVM> itemModelList = new List<ReviewDetailed2ItemVM>();
        /// <summary>
        /// Culture is captured when the adapter is built; relative times keep using it for the
        /// adapter's lifetime.
        /// </summary>
        private CultureInfo appCulture = Globalization.CurrentAppCulture;

        public ReviewDetailed2CellAdapter(SectionViewModel sectionModel, Context context)
        {
            try
            {
                this.sectionModel = sectionModel;
                // If any item isn't a ReviewDetailed2ItemVM the cast throws, the list keeps its
                // empty initial value, and ItemCount is 0.
                itemModelList = sectionModel.ModelList.Cast<ReviewDetailed2ItemVM>().ToList();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            this.context = context;
            sectionSlug = sectionModel.Slug;
        }

        public override int ItemCount
        {
            get
            {
                return itemModelList.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                #region Common

                var h = holder as ReviewDetailed2ViewHolder;

                h.DoctorTitle.Text = itemModelList[position].TitleText;
                h.DoctorSubTitle.Text = itemModelList[position].SubtitleText;
                // In Arabic the count is rendered with Arabic digits before being placed in the
                // localized format string.
                h.ReviewsCount.Text = string.Format(Globalization.LocalizedString("ReviewsCount"), Globalization.isArabic ? Globalization.ConvertEnglishToArabicDigits(itemModelList[position].ReviewsCount) : itemModelList[position].ReviewsCount.ToString());
                // Without a rating bar, the space shows the item's no-rating text instead.
                if (itemModelList[position].ShowRatingBar)
                {
                    h.RatingBar.Visibility = ViewStates.Visible;
                    h.NoRatings.Visibility = ViewStates.Gone;
                    h.RatingBar.Rating = itemModelList[position].RatingStars;
                }
                else
                {
                    h.RatingBar.Visibility = ViewStates.Gone;
                    h.NoRatings.Visibility = ViewStates.Visible;
                    h.NoRatings.Text = itemModelList[position].AdditionalInfo5Text;
                }
                h.UserName.Text = itemModelList[position].SecondaryInfoText;
                h.UserReview.Text = itemModelList[position].AdditionalInfo2Text;
                // Converted to local time and then humanized relative to now, e.g. "2 hours ago",
                // in the captured culture.
                h.ReviewDateTime.Text = itemModelList[position].TimeStamp.ToLocalTime().Humanize(false, null, appCulture);

                // Age comes from TimeStamp2; a result of 0 shows "-" as the age text and still
                // selects the child avatar below.
                int age = CommonHelpers.GetAgeFromDate(itemModelList[position].TimeStamp2.ToLocalTime());
                h.UserAge.Text = age == 0 ? "-" : string.Format(Globalization.LocalizedString("UserAge"), Globalization.isArabic ? Globalization.ConvertEnglishToArabicDigits(age) : age.ToString());

                #endregion

                // Any gender other than Male selects the female avatars below.
                Gender gender = CommonHelpers.GetGender(itemModelList[position].AdditionalInfo4Text);

                ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.empty_doctor, h.DoctorMainImageView);

                #region Child

                // Age bands: under 16 child, 16 to 29 young adult, 30 to 49 adult, 50 and over
                // senior. Example: age 30 gives the adult avatar.
                if (age < 16)
                {
                    if (gender == Gender.Male)
                    {
                        h.UserMainImageView.SetImageResource(Resource.Drawable.male_child);
                    }
                    else
                    {
                        h.UserMainImageView.SetImageResource(Resource.Drawable.female_child);
                    }
                }

                #endregion

                #region Young Adult

                if (age >= 16 && age < 30)
                {
                    if (gender == Gender.Male)
                    {
                        h.UserMainImageView.SetImageResource(Resource.Drawable.male_young_adult);
                    }
                    else
                    {
                        h.UserMainImageView.SetImageResource(Resource.Drawable.female_young_adult);
                    }
                }

                #endregion

                #region Adult

                if (age >= 30 && age < 50)
                {
                    if (gender == Gender.Male)
                    {
                        h.UserMainImageView.SetImageResource(Resource.Drawable.male_adult);
                    }
                    else
                    {
                        h.UserMainImageView.SetImageResource(Resource.Drawable.female_adult);
                    }
                }

                #endregion

                #region Senior

                if (age >= 50)
                {
                    if (gender == Gender.Male)
                    {
                        h.UserMainImageView.SetImageResource(Resource.Drawable.male_senior);
                    }
                    else
                    {
                        h.UserMainImageView.SetImageResource(Resource.Drawable.female_senior);
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			ReviewDetailed2ViewHolder viewHolder = null;
			try
			{
				var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.review_detailed2_cell, parent, false);
				viewHolder = new ReviewDetailed2ViewHolder(view);

                FontHelper.SetCustomFont(viewHolder.DoctorTitle, "Button");
                FontHelper.SetCustomFont(viewHolder.DoctorSubTitle, "Regular");
                FontHelper.SetCustomFont(viewHolder.ReviewsCount, "Regular");
                FontHelper.SetCustomFont(viewHolder.NoRatings, "Regular");
                FontHelper.SetCustomFont(viewHolder.UserName, "Button");
                FontHelper.SetCustomFont(viewHolder.UserReview, "Regular");
                FontHelper.SetCustomFont(viewHolder.ReviewDateTime, "Medium");
                FontHelper.SetCustomFont(viewHolder.UserAge, "Medium");

                DisplayMetrics displayMetrics = context.Resources.DisplayMetrics;
                var p = viewHolder.CellView.LayoutParameters;
                // Multiplies before dividing so integer math keeps precision, e.g. 1080 px width
                // gives 95040 / 100 = 950 px.
                p.Width = displayMetrics.WidthPixels * 88 / 100;
                viewHolder.CellView.LayoutParameters = p;

                // Clicks
                viewHolder.ItemView.Click -= ItemView_Click;
                viewHolder.ItemView.Click += ItemView_Click;

                return viewHolder;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return null;
            }

            void ItemView_Click(object sender, EventArgs e)
            {
                // The position is read at click time, so it follows moves; a negative value means
                // the holder is no longer bound and the click is ignored.
                var pos = viewHolder.AdapterPosition;
                if (pos < 0)
                    return;
				DoctorBrowserHelpers.ExecuteClickAction(itemModelList[pos], context, sectionModel);
			}
		}
    }
}
