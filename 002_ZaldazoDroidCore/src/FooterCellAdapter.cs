/*
 * Renders a section's items as a list of buttons, one per PlainItemVM, each showing the item
 * title. The constructor casts the model list once. Each created holder gets its font and a click
 * handler, and binding only changes the button text. A tap passes the item at the holder's current
 * position, together with the section, to DoctorBrowserHelpers.ExecuteClickAction.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Android.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;
using System.Linq;
using RoundedImageViewLib;

namespace Zaldazo.Droid.Core
{
    /*Adapter for the Quick links or site map at the bottom of all HCP and HCF pages.*/
    public class FooterCellAdapter : RecyclerView.Adapter
    {
        private Context context;
        private string sectionSlug;
        private SectionViewModel sectionModel;
        List<PlainItemVM> itemModelList = new List<PlainItemVM>();
        public FooterCellAdapter(SectionViewModel sectionModel, Context context)
        {
            try
            {
                this.sectionModel = sectionModel;
                // If any element is not a PlainItemVM, the cast throws, the exception is logged
                // and itemModelList stays empty, so ItemCount is zero.
                itemModelList = sectionModel.ModelList.Cast<PlainItemVM>().ToList();
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }

            this.context = context;
            sectionSlug = sectionModel.Slug;
        }

        public override int ItemCount { get { return itemModelList.Count; } }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                var myHolder = holder as FooterCellViewHolder;
                myHolder.QuickLinkButton.Text = itemModelList[position].TitleText;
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
                var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.footer_cell, parent, false);

                FooterCellViewHolder viewHolder = new FooterCellViewHolder(itemView);
                FontHelper.SetCustomFont(viewHolder.QuickLinkButton, "Medium");
                // Clearing the transformation method stops the Button from applying its default
                // all-caps transformation, so titles keep their own casing.
                viewHolder.QuickLinkButton.TransformationMethod = null;
                // The click is attached to the button itself, which takes the touch, and the
                // position is read at tap time. A negative AdapterPosition means the holder is not
                // bound, and nothing happens.
                viewHolder.QuickLinkButton.Click += delegate
                {
                    int position = viewHolder.AdapterPosition;
                    if (position < 0)
                        return;
                    DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], context, sectionModel);
                };
                return viewHolder;
            }
             catch(Exception ex)
            {
                Logger.LogException(ex);
                return null;
            }
        }
    }



    public class FooterCellViewHolder : RecyclerView.ViewHolder
    {
        // Declare the UI element(s) modeled by each row:
        public Button QuickLinkButton;
        public LinearLayout llFooterCell;

        public FooterCellViewHolder(View itemView) : base(itemView)
        {
            QuickLinkButton = itemView.FindViewById<Button>(Resource.Id.quickLinkButton);
            llFooterCell = itemView.FindViewById<LinearLayout>(Resource.Id.llfootercell);
        }
    }

}
