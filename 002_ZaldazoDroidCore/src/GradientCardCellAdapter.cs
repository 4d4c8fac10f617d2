/*
 * Feeds a RecyclerView with one card per CompactItemVM of a section. The constructor copies the
 * section's model list once, and the adapter callbacks then read that list and the section's slug.
 * GetItemViewType picks the layout from the slug, OnCreateViewHolder inflates the matching holder,
 * and OnBindViewHolder gives it the item at the same position. Each callback logs and swallows
 * exceptions instead of throwing.
 */
using System;
using System.Collections.Generic;

using System.Linq;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;

using AndroidX.RecyclerView.Widget;

using Zaldazo.Mobile.Foundation.CommonModels;

using Humanizer;

namespace Zaldazo.Droid.Core
{
    public class GradientCardCellAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// View type codes passed from GetItemViewType to OnCreateViewHolder; they must stay
        /// distinct.
        /// </summary>
        const int DefaultViewType = 0;
        const int InstantConsultationViewType = 1;

        Context context;
        string sectionSlug;
        SectionViewModel sectionModel;
        /// <summary>
        /// Starts empty, so if the constructor throws before assigning (null section, or an item
        /// that is not a CompactItemVM) the adapter shows nothing.
        /// </summary>
        List<CompactItemVM> itemModelList = new List<CompactItemVM>();


        public GradientCardCellAdapter(SectionViewModel sectionModel, Context context)
        {
            try
            {
                this.sectionModel = sectionModel;
                // A null ModelList gives a null list here, which ItemCount maps to zero.
                this.itemModelList = sectionModel.ModelList?.Cast<CompactItemVM>().ToList();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            this.context = context;
            sectionSlug = sectionModel?.Slug;
        }

        public override int ItemCount => itemModelList?.Count ?? 0;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                // The holder's type, not the view type, decides which bind method runs.
                if (holder is GradientCardCellViewHolder)
                {
                    ((GradientCardCellViewHolder)holder).BindGradientCardViewHolder(itemModelList.ElementAt(position));
                }
                else if (holder is GradientCardInstantConsultationViewHolder)
                {
                    ((GradientCardInstantConsultationViewHolder)holder).BindGradientCardInstantConsultationViewHolder(itemModelList.ElementAt(position));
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
                if (viewType == InstantConsultationViewType)
                {
                    View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.floating_instant_consultation_card, parent, false);
                    return new GradientCardInstantConsultationViewHolder(itemView, sectionModel);
                }
                else
                {
                    View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.gradient_card_cell_layout, parent, false);
                    return new GradientCardCellViewHolder(itemView, sectionModel);
                }

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                // On failure RecyclerView receives null instead of a holder.
                return null;
            }
        }

        public override int GetItemViewType(int position)
        {
            try
            {
                // The result depends only on the slug, so all positions in a section share one
                // type: slug "instant_consultation" gives 1 for every item, any other or null slug
                // gives 0.
                if (sectionSlug?.Equals("instant_consultation") == true)
                {
                    return InstantConsultationViewType;
                }
                return DefaultViewType;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return DefaultViewType;
            }
        }
    }
}
