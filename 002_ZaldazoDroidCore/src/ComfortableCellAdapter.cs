/*
 * Renders a section's ComfortableItemVM models in a RecyclerView with two row layouts chosen by
 * the section slug. GetItemViewType returns 1 for every row of a "clnc_hosp" section and 0
 * otherwise. OnCreateViewHolder then inflates either the clinics/hospital holder, which receives
 * the section model, or the plain comfortable cell. OnBindViewHolder dispatches on the holder's
 * type. Plain cells show the title and image, hide the subtitle, and open the item through
 * DoctorBrowserHelpers.ExecuteClickAction when tapped; a "home_care_bunl" section gets a shorter
 * image and margins around each cell.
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
	public class ComfortableCellAdapter : RecyclerView.Adapter
	{
		private Context context;
		private string sectionSlug;
		SectionViewModel sectionModel;
		List<ComfortableItemVM> itemModelList = new List<ComfortableItemVM>();

		public ComfortableCellAdapter(SectionViewModel sectionModel, Context context)
		{
			try
			{

				this.sectionModel = sectionModel;
				// A model that is not a ComfortableItemVM makes the cast throw. The exception is
				// logged and the list keeps its empty initial value, so ItemCount returns 0.
				itemModelList = sectionModel.ModelList.Cast<ComfortableItemVM>().ToList();
			}
			catch (Exception ex)
			{
				Logger.Log(ex);
			}

			this.context = context;
			this.sectionSlug = sectionModel.Slug;
		}

		public override int ItemCount
		{
            get
            {
				if (itemModelList == null)
					return 0;
				else
					return itemModelList.Count;
			}
		} 


		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			try
			{
				if (holder is ComfortableClinicsHospitalViewHolder)
				{
					((ComfortableClinicsHospitalViewHolder)holder).BindComfortableClinicsHospitalViewHolder(itemModelList.ElementAt(position));
				}
				else
				{
					ComfortableCellViewHolder vh = holder as ComfortableCellViewHolder;

					vh.TitleTextView.Text = itemModelList[position].TitleText;
					// The subtitle is hidden on every bind, so plain cells never show it even
					// though its font is set at creation.
					vh.SubtitleTextView.Visibility = ViewStates.Gone;

					if (sectionModel.Slug == "home_care_bunl")
					{
						// Image height is set on each bind: Dp(100) for a "home_care_bunl" section
						// and Dp(118) for any other.
						vh.imgMain.LayoutParameters.Height = AndroidUtilities.Dp(100);
					}
					else
					{
						vh.imgMain.LayoutParameters.Height = AndroidUtilities.Dp(118);
					}

					ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.bundle_thumbnail, vh.imgMain);
				}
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
				if (viewType == 1)
				{
					return new ComfortableClinicsHospitalViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.comfortable_clinicsHosp_layout, parent, false),sectionModel);
				}
				else
				{
					View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.comfortable_cell, parent, false);
					var viewHolder = new ComfortableCellViewHolder(itemView);

					FontHelper.SetCustomFont(viewHolder.TitleTextView, "Medium");
					FontHelper.SetCustomFont(viewHolder.SubtitleTextView, "Regular");

					viewHolder.ItemView.Click -= delegate
					{
						var position = viewHolder.AdapterPosition;

						DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], this.context, this.sectionModel);
					};

					// Reads AdapterPosition when tapped, so a recycled holder opens its current
					// item. A negative position means the holder has no adapter row, and the tap
					// is dropped.
					viewHolder.ItemView.Click += delegate
					{
						var position = viewHolder.AdapterPosition;
						if (position < 0)
							return;

						DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], this.context, this.sectionModel);
					};

					if (sectionSlug.Equals("home_care_bunl"))
					{
						// The new params copy the inflated item's params, then get an 8 dp margin
						// on all four sides and full parent width. Assigning them back to the item
						// view is what applies the change.
						var layoutParams = new ViewGroup.MarginLayoutParams(viewHolder.ItemView.LayoutParameters);
						var margin = AndroidUtilities.Dp(8);
						layoutParams.SetMargins(margin, margin, margin, margin);
						layoutParams.Width = ViewGroup.LayoutParams.MatchParent;
						viewHolder.ItemView.LayoutParameters = layoutParams;
					}

					return viewHolder;
				}

			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				return null;
			}
		}
		public override int GetItemViewType(int position)
		{
			if (sectionSlug.Equals("clnc_hosp"))
			{
				return 1;
			}
			return 0;
		}
	}

	public class ComfortableCellViewHolder : RecyclerView.ViewHolder
	{
		public TextView TitleTextView;
		public TextView SubtitleTextView;
		public ImageView imgMain;

		public ComfortableCellViewHolder(View itemView) : base(itemView)
		{
			TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
			SubtitleTextView = itemView.FindViewById<TextView>(Resource.Id.subtitleTextView);
			imgMain = itemView.FindViewById<ImageView>(Resource.Id.mainImage);
		}
	}
}
