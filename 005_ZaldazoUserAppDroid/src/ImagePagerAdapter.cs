/*
 * Feeds onboarding slides into a RecyclerView-based pager, and binds each slide's drawable, header
 * and description into a view_pager_item row through ViewPagerViewHolder. The adapter reads only
 * the list given to SetAdapterData. reverseList can then reorder that list for the app language
 * and rebind every row. Failures in each method are logged through Logger rather than thrown.
 */
namespace Zaldazo.UserApp.Droid
{
    using Android.Annotation;
    using Android.Graphics;
    using Android.Views;
    using Android.Widget;
    using AndroidX.RecyclerView.Widget;
    using Zaldazo.UserApp.Droid.Activities;
    using Widget = AndroidX.RecyclerView.Widget.RecyclerView;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Zaldazo.Droid.Core;

    public class ImagePagerAdapter : Widget.Adapter
    {
        /// <summary>
        /// The list the adapter actually counts and binds. It starts null, so SetAdapterData must
        /// run before the adapter is attached, because ItemCount has no guard.
        /// </summary>
        List<ProductOnboardingDto> ProductOnboardingList;
        private bool isReversed;
        ProductOnboardingCarouselActivity productOnboardingCarouselActivity;
        private List<ProductOnboardingDto> productOnboardingImages;

        public ImagePagerAdapter(ProductOnboardingCarouselActivity productOnboardingCarouselActivity, List<ProductOnboardingDto> productOnboardingImages)
        {
            this.productOnboardingCarouselActivity = productOnboardingCarouselActivity;
            this.productOnboardingImages = productOnboardingImages;
        }

        public override int ItemCount => ProductOnboardingList.Count;

        public void SetAdapterData(List<ProductOnboardingDto> _productOnboardinglist)
        {
            try
            {
                ProductOnboardingList = _productOnboardinglist;
            }
            catch (Exception exception)
            {

                Logger.LogException(exception);
            }

        }

        public override long GetItemId(int position)
        {
            try
            {
                // When isReversed is set, ids count down from the end: with 4 slides, position 0
                // gets id 3 and position 3 gets id 0.
                if (isReversed)
                {
                    return ProductOnboardingList.Count - 1 - position;
                }

                return base.GetItemId(position);

            }
            catch (Exception exception)
            {

                Logger.LogException(exception);
                return 0;
            }
        }

        public void reverseList(string appLang)
        {
            try
            {
                // Arabic calls List.Reverse, which flips the current order in place, so the list
                // the caller passed to SetAdapterData changes as well. Any other language sorts by
                // Id into a new list, so Ids 3,1,2 become 1,2,3.
                if (appLang == Globalization.ArabicLocaleId)
                    this.ProductOnboardingList.Reverse();
                else
                    this.ProductOnboardingList = ProductOnboardingList.OrderBy(f => f.Id).ToList();

                // Every row is rebound, because any position may now hold a different slide.
                NotifyDataSetChanged();
            }
            catch (Exception exception)
            {

                Logger.LogException(exception);
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                // The cast holds because OnCreateViewHolder is the only place holders are made.
                var itemViewHolder = (ViewPagerViewHolder)holder;
                var product = ProductOnboardingList[position];
                itemViewHolder.SetData(product);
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
                return new ViewPagerViewHolder(LayoutInflater.From(parent.Context)
                                               .Inflate(Resource.Layout.view_pager_item, parent, false));
            }
            catch (Exception exception)
            {

                Logger.LogException(exception);
                // Returns null after logging if inflation fails.
                return null;
            }
        }
    }

    /// <summary>
    /// Holds the three views of one view_pager_item row. It looks them up once, and SetData refills
    /// them on each bind.
    /// </summary>
    public class ViewPagerViewHolder : RecyclerView.ViewHolder
    {
        ImageView ivImage;
        TextView labTitle;
        TextView labDes;

        public ViewPagerViewHolder(View itemView) : base(itemView)
        {
            ivImage = itemView.FindViewById<ImageView>(Resource.Id.ivImage);
            labTitle = itemView.FindViewById<TextView>(Resource.Id.labTitle);
            labDes = itemView.FindViewById<TextView>(Resource.Id.labDes);
        }

        public void SetData(ProductOnboardingDto product)
        {
            try
            {
                // ImageLink is a drawable resource id, so it is set directly. Only the image view
                // is null-checked, so a missing label view throws, and the exception is logged.
                ivImage?.SetImageResource(product.ImageLink);
                labTitle.Text = product.HeaderText;
                labDes.Text = product.DescText;
            }
            catch (Exception exception)
            {

                Logger.LogException(exception);
            }
        }
    }
}
