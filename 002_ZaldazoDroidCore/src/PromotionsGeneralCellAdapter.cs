/*
 * Shows promotion banners from a section in one of two forms chosen by isPromotionType1:
 * BigPicture2ItemVM items with view type 1, or BigPicture3ItemVM items with view type 2. The
 * constructor fills only the list for the chosen form and leaves the other null. ItemCount,
 * GetItemViewType and both bind paths follow that same flag or view type, so they read the filled
 * list. OnCreateViewHolder sizes the card and image from the view type and the item count, and
 * OnBindViewHolder loads the image and swaps in a fresh tap handler.
 */
using Android.Content;
using Android.Content.Res;
using Android.Media;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zaldazo.Droid.Core
{
	public class PromotionsGeneralCellAdapter : RecyclerView.Adapter
	{
		List<BigPicture2ItemVM> bigPicture2ItemList;
		List<BigPicture3ItemVM> bigPicture3ItemList;
		bool isPromotionType1;
		Context context;
		string sectionSlug;
		bool isSeeAllView;

		SectionViewModel sectionModel;

		public PromotionsGeneralCellAdapter(SectionViewModel sectionModel, Context context, bool isPromotionType1 = false, bool isSeeAllView = false)
		{
			try
			{
				this.sectionModel = sectionModel;
				// If the cast throws, both lists stay null and ItemCount reports 0, so nothing is
				// bound.
				if (isPromotionType1)
				{
					bigPicture2ItemList = sectionModel.ModelList.Cast<BigPicture2ItemVM>().ToList();
					bigPicture3ItemList = null;
				}

				else
				{
					bigPicture3ItemList = sectionModel.ModelList.Cast<BigPicture3ItemVM>().ToList();
					bigPicture2ItemList = null;
				}

			}
			catch (Exception exception)
			{
				Logger.LogException(exception);
			}
			this.isPromotionType1 = isPromotionType1;
			this.context = context;
			this.sectionSlug = sectionModel.Slug;
			this.isSeeAllView = isSeeAllView;
		}

		public override int ItemCount
		{
			get
			{
				if (isPromotionType1)
				{
					if (bigPicture2ItemList == null) return 0;
					return bigPicture2ItemList.Count;
				}
				else
				{
					if (bigPicture3ItemList == null) return 0;
					return bigPicture3ItemList.Count;

				}
			}
		}

		/// <summary>
		/// Every position gets the same type, so the type only carries the adapter's form through
		/// to OnCreateViewHolder and OnBindViewHolder.
		/// </summary>
		public override int GetItemViewType(int position)
		{
			if (isPromotionType1)
			{
				return 1;
			}
			else
			{
				return 2;
			}
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			try
			{
				var viewHolder = holder as PromotionsGeneralCellViewHolder;
				if (holder.ItemViewType == 1)
				{
					ImageHelpers.LoadImage(bigPicture2ItemList[position].MainImage, Resource.Drawable.emptyPlaceholder, viewHolder.MainImageView);

				}
				else if (holder.ItemViewType == 2)
				{
					ImageHelpers.LoadImage(bigPicture3ItemList[position].MainImage, Resource.Drawable.emptyPlaceholder, viewHolder.MainImageView);
					
				}
				// Detaches the handler stored by this holder's earlier bind, so a recycled cell
				// fires one click action rather than one per bind.
				if (viewHolder.ClickHandler != null) viewHolder.ItemView.Click -= viewHolder.ClickHandler;

				// The handler captures the position passed to this bind, not the AdapterPosition
				// at tap time, and it is rebuilt on every bind.
				viewHolder.ClickHandler = delegate
				{
					if (holder.ItemViewType == 1)
					{
						DoctorBrowserHelpers.ExecuteClickAction(bigPicture2ItemList[position], context, sectionModel);

					}
					else if (holder.ItemViewType == 2)
					{
						DoctorBrowserHelpers.ExecuteClickAction(bigPicture3ItemList[position], context, sectionModel);
					}
				};

				viewHolder.ItemView.Click += viewHolder.ClickHandler;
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
				var appView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.promotions_general_cell, parent, false);
				// The nested initializer sets Radius and CardElevation on the CardView the
				// constructor found, without creating a new one: radius 30 for type 1 and 15 for
				// type 2.
				PromotionsGeneralCellViewHolder viewHolder = new PromotionsGeneralCellViewHolder(appView)
				{
					ContainerCardview =
					{
						Radius = viewType == 1? 30 : 15,
						CardElevation = 0, 
					}
				};

				DisplayMetrics displayMetrics = context.Resources.DisplayMetrics;
				var layoutParams = viewHolder.MainImageView.LayoutParameters;
				
				// Image height is a share of the screen height: 40% for type 1 and 20% for type 2.
				// A 2000 px screen therefore gives 800 px or 400 px.
				layoutParams.Height = viewType switch
				{
					2 => displayMetrics.HeightPixels * 20 / 100,
					1 => displayMetrics.HeightPixels * 40 / 100,
					_ => 0,
				};
				
				// Width leaves a margin in dp, converted to pixels by Density: 30 dp with one
				// item, 15 dp in the see-all view, and 50 dp otherwise. At density 3 on a 1080 px
				// screen these give 990, 1035 and 930 px. The width is computed at creation, so it
				// reflects ItemCount at that moment.
				if (ItemCount == 1)
				{
					layoutParams.Width = ((int)(displayMetrics.WidthPixels - 30 * displayMetrics.Density)) ;
				}
				else if(isSeeAllView)
				{
					layoutParams.Width = ((int)(displayMetrics.WidthPixels - 15 * displayMetrics.Density));
				}
				else
				{
					layoutParams.Width = ((int)(displayMetrics.WidthPixels - 50 * displayMetrics.Density));
				}
				viewHolder.MainImageView.LayoutParameters = layoutParams;
				return viewHolder;
			}
			catch (Exception exception)
			{
				Logger.LogException(exception);
				return null;
			}
		}
	}

	public class PromotionsGeneralCellViewHolder : RecyclerView.ViewHolder
	{
		public ImageView MainImageView;
		public AndroidX.CardView.Widget.CardView ContainerCardview;
		public EventHandler ClickHandler;

		public PromotionsGeneralCellViewHolder(View itemView) : base(itemView)
		{
			MainImageView = itemView.FindViewById<ImageView>(Resource.Id.mainImageView);
			ContainerCardview = itemView as AndroidX.CardView.Widget.CardView;
		}
	}
}
