/*
 * A holder for a titled section that holds a nested list. It finds the title, subtitle and see-all
 * button by id, and fills the child RecyclerView property inherited from PagesViewHolder.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;
using ShowcaseLibrary;
using AndroidX.RecyclerView.Widget;

namespace Zaldazo.Droid.Core
{
    public class GenericBrowserViewHolder : PagesViewHolder
    {
        public GenericBrowserViewHolder(View itemView) : base(itemView)
		{
			TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
            SubtitleTextView = itemView.FindViewById<TextView>(Resource.Id.subtitleTextView);
            SeeAllButton = itemView.FindViewById<Button>(Resource.Id.seeAllButton);
            // ChildRecyclerView is declared on the base class; only its lookup happens here.
            ChildRecyclerView = itemView.FindViewById<RecyclerView>(Resource.Id.childRecyclerView);
        }

        public TextView TitleTextView { get; set; }
        public TextView SubtitleTextView { get; set; }
        public Button SeeAllButton { get; set; }
    }
}
