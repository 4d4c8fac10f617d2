/*
 * Shows a section's FeatureSimpleItemVM models either as edit-profile rows or as simple feature
 * cells. GetItemViewType returns 2 for every row when the section slug is "user_edit_profile" and
 * the base type 0 otherwise. OnCreateViewHolder builds the matching holder, and OnBindViewHolder
 * checks the holder's type to pick the binding. Simple cells show a title and image, size their
 * container to the screen width, and open the item through DoctorBrowserHelpers.ExecuteClickAction
 * when tapped.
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
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
	public class FeatureSimpleCellAdapter : RecyclerView.Adapter
	{
		private Context context;
		private bool isBordered;
		SectionViewModel sectionModel;

		List<FeatureSimpleItemVM> itemModelList = new List<FeatureSimpleItemVM>();

		public FeatureSimpleCellAdapter(SectionViewModel sectionModel, Context context, bool isBordered)
		{
			try
			{
				// The cast runs before any field is set. If a model is not a FeatureSimpleItemVM,
				// the exception is logged and the list stays empty, but the context, border flag
				// and section model below are still assigned.
				itemModelList = sectionModel.ModelList.Cast<FeatureSimpleItemVM>().ToList();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
			this.context = context;
			this.isBordered = isBordered;
			this.sectionModel = sectionModel;
		}

		public override int ItemCount => itemModelList.Count;


		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			try
			{
				// The holder's runtime type, not the view type, decides the binding; the
				// edit-profile holder binds itself from the item.
				if (holder is FeatureSimpleEditProfileViewHolder)
				{
					((FeatureSimpleEditProfileViewHolder)holder).BindFeatureSimpleEditProfileVH(itemModelList[position]);
				}
				else
				{
					FeatureSimpleCellViewHolder vh = holder as FeatureSimpleCellViewHolder;

					vh.TitleTextView.Text = itemModelList[position].TitleText;
				
					ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.specialized_consultation, vh.MainImageView);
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
				if (viewType == 2)
				{
					return new FeatureSimpleEditProfileViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.featuresimple_editprofile_cell, parent, false),sectionModel);
				}
				else
				{
					View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.feature_simple_cell, parent, false);
					var viewHolder = new FeatureSimpleCellViewHolder(itemView);
					FontHelper.SetCustomFont(viewHolder.TitleTextView, "Regular");
					// When Globalization.isArabic is set, the arrow is rotated 180 degrees so it
					// points the other way.
					viewHolder.arrowNext.Rotation = Globalization.isArabic ? 180 : 0;
					DisplayMetrics displaymetrics = context.Resources.DisplayMetrics;
					ViewGroup.LayoutParams layoutParams = viewHolder.CellContainerView.LayoutParameters;
					// Container width is 100% of the screen for the "nt_sr_whch_spctl_t_choose"
					// section and 90% for any other. On a 1080 px display that gives 1080 or 1080
					// * 90 / 100 = 972 px.
					if (sectionModel.Slug == "nt_sr_whch_spctl_t_choose")
					{
						layoutParams.Width = (displaymetrics.WidthPixels * 100) / 100;
					}
					else
					{
						layoutParams.Width = (displaymetrics.WidthPixels * 90) / 100;
					}
					viewHolder.CellContainerView.LayoutParameters = layoutParams;

					// A bordered adapter clears the background drawable of the border view.
					if (isBordered)
					{
						viewHolder.BackgroundBorderView.Background = null;
					}

					viewHolder.ItemView.Click -= delegate
					{
						var position = viewHolder.AdapterPosition;

						DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], this.context, this.sectionModel);
					};
					viewHolder.ItemView.Click += delegate
					{
						// Position is read when tapped, so a recycled holder acts on its current
						// item. A negative AdapterPosition means there is no bound row, and the
						// tap is dropped.
						var position = viewHolder.AdapterPosition;
						if (position < 0)
							return;

						DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], this.context, this.sectionModel);
					};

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
			if (sectionModel.Slug.Equals("user_edit_profile"))
			{
				return 2;
			}
			else
			{
				return base.GetItemViewType(position);
			}
		}
	}

	public class FeatureSimpleCellViewHolder : RecyclerView.ViewHolder
	{
		public TextView TitleTextView;
		public ImageView MainImageView;
		public ImageView arrowNext;
		public FrameLayout CellContainerView;
		public LinearLayout BackgroundBorderView;

		public FeatureSimpleCellViewHolder(View itemView) : base(itemView)
		{
			TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
			MainImageView = itemView.FindViewById<ImageView>(Resource.Id.mainImageView);
			CellContainerView = itemView.FindViewById<FrameLayout>(Resource.Id.flfeaturesimplecell);
			BackgroundBorderView = itemView.FindViewById<LinearLayout>(Resource.Id.llborderBackgroundView);
			arrowNext = itemView.FindViewById<ImageView>(Resource.Id.arrowNext);
		}
	}
}
