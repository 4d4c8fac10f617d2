/*
 * Shows a section's items as quick-link cells. The constructor casts the section's ModelList to
 * FeatureSimpleItemVM once. OnCreateViewHolder inflates quicklinks_discovery_cell for each new
 * holder, and OnBindViewHolder binds each position to the item at that index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
    public class QuickLinksCellAdapter : RecyclerView.Adapter
    {
        Context context;
        /// <summary>
        /// Starts as an empty list, so ItemCount is 0 if the cast in the constructor throws.
        /// </summary>
        List<FeatureSimpleItemVM> itemModelList = new List<FeatureSimpleItemVM>();
        string slugType;
        SectionViewModel sectionModel;

        public override int ItemCount => itemModelList?.Count ?? 0;

        public QuickLinksCellAdapter(SectionViewModel sectionModel, Context context)
        {
            try
            {
                this.sectionModel = sectionModel;
                // Cast fails if any element is not a FeatureSimpleItemVM. ToList then throws
                // before the assignment, the error is logged, and the empty list remains.
                itemModelList = sectionModel.ModelList.Cast<FeatureSimpleItemVM>().ToList();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }

            this.context = context;
            slugType = sectionModel.Slug;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                // Holders of any other type are left unbound.
                if(holder is QuickLinksCellViewHolder)
                {
                    ((QuickLinksCellViewHolder)holder).BindQuickLinksCellViewHolder(itemModelList.ElementAt(position));
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.quicklinks_discovery_cell, parent, false);
            return new QuickLinksCellViewHolder(itemView, sectionModel);
        }
    }
}
