/*
 * Rebuilds a SectionViewModel from the JSON string passed in the intent, takes the screen title
 * from it, and shows its ModelList in a RecyclerView whose headers stay pinned while scrolling.
 * The same adapter instance is both the list adapter and the source for the sticky header
 * decoration. If the payload is missing or cannot be read, only the bare layout is shown.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Lorletra.StickyHeadersRecyclerview;
using ServiceStack.Text;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Lists the items of one browser section ("SerializedSectionModel") under sticky headers.
    /// </summary>
    [Activity(Label = "StickyRecyclerViewActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class StickyRecyclerViewActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.sticky_recyclerview_activity);
            SupportActionBar?.SetDisplayHomeAsUpEnabled(true);

            SectionViewModel sectionModel = null;
            // Deserialization errors are logged instead of thrown, so a bad payload reaches the
            // early return below and the activity does not crash.
            try
            {
                var sectionModelString = Intent.GetStringExtra("SerializedSectionModel");
                if (sectionModelString != null)
                    sectionModel = JsonSerializer.DeserializeFromString<SectionViewModel>(sectionModelString);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            if (sectionModel == null)
                return;
            Title = sectionModel.Title;

            var stickyRecyclerView = FindViewById<RecyclerView>(Resource.Id.stickyRecyclerView);
            stickyRecyclerView.SetLayoutManager(new LinearLayoutManager(this));
            var adapter = new StickyRecyclerViewAdapter(sectionModel.ModelList, this, sectionModel);
            stickyRecyclerView.SetAdapter(adapter);
            stickyRecyclerView.AddItemDecoration(new StickyRecyclerHeadersDecoration(adapter));
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                // The up arrow finishes this activity directly instead of going through back
                // handling.
                Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
