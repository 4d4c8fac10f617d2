/*
 * Shows a section's items as category cells in a RecyclerView. The constructor casts the section's
 * models to SimpleItemVM once. OnCreateViewHolder inflates a cell and wires its tap, and
 * OnBindViewHolder fills the title and image for a position. A tap hands the item, the context and
 * the whole section model to DoctorBrowserHelpers.ExecuteClickAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
	public class CategoryCellAdapter : RecyclerView.Adapter
	{
		private Context context;
		private string sectionSlug;
		SectionViewModel sectionModel;
		List<SimpleItemVM> itemModelList = new List<SimpleItemVM>();

		public CategoryCellAdapter(SectionViewModel sectionModel, Context context)
		{
			try
			{
				this.sectionModel = sectionModel;
				// If any model is not a SimpleItemVM, Cast throws while ToList runs, so the
				// assignment is skipped. The exception is logged, the list keeps its empty initial
				// value, and the adapter shows zero rows.
				itemModelList = sectionModel.ModelList.Cast<SimpleItemVM>().ToList();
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
				CategoryCellViewHolder vh = holder as CategoryCellViewHolder;

				vh.TitleTextView.Text = itemModelList[position].TitleText;

				ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.emptyPlaceholder, vh.MainImageView);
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
				View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.category_cell, parent, false);
				var viewHolder = new CategoryCellViewHolder(itemView);

				FontHelper.SetCustomFont(viewHolder.TitleTextView, "Regular");

				// The handler is attached once per holder and reads AdapterPosition at tap time,
				// so a recycled holder acts on whatever item it currently shows. A negative
				// position means the holder is not bound to an adapter row, and the tap is
				// ignored.
				viewHolder.CellView.Click += delegate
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

	public class CategoryCellViewHolder : RecyclerView.ViewHolder
	{
		public TextView TitleTextView;
		public ImageView MainImageView;
		public LinearLayout CellView;

		public CategoryCellViewHolder(View itemView) : base(itemView)
		{
			TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
			MainImageView = itemView.FindViewById<ImageView>(Resource.Id.mainImageView);
			CellView = itemView.FindViewById<LinearLayout>(Resource.Id.llcategorycell);
		}
	}
}
