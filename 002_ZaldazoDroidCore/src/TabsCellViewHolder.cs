/*
 * Shows a titled section whose items are grouped into tabs. Each bind rebuilds one tab per entry
 * of the section's ModelList and fills the inner RecyclerView with the items of the chosen tab.
 * SelectTab builds a fresh TagCellAdapter and a horizontal staggered grid every time it runs, so
 * switching tabs replaces the list rather than updating it. The section from the latest bind is
 * kept in a field that both the tab handler and the adapter read.
 */
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

using Zaldazo.Backend.Service.ServiceModel.Types;

using Zaldazo.Mobile.Foundation.CommonModels;

using DynamicMotion;

using Google.Android.Material.Tabs;

namespace Zaldazo.Droid.Core
{
    public class TabsCellViewHolder : RecyclerView.ViewHolder
    {
        public TextView titleText;
        public Button seelAllBtn;
        public TabLayout tagsTabbedLayout;
        public RecyclerView tabbedRecyclerView;

        SectionViewModel sectionData;
        /// <summary>
        /// Ensures the TabSelected handler is added only once, however many times the holder is
        /// rebound.
        /// </summary>
        bool tabSelectedAttached;

        public TabsCellViewHolder(View itemView) : base(itemView)
        {
            try
            {
                tagsTabbedLayout = itemView.FindViewById<TabLayout>(Resource.Id.tabs_discovery_tablayout);
                tabbedRecyclerView = itemView.FindViewById<RecyclerView>(Resource.Id.tabbed_discovery_recyclerView);

                titleText = ItemView.FindViewById<TextView>(Resource.Id.titleTextView);
                seelAllBtn = ItemView.FindViewById<Button>(Resource.Id.seeAllButton);

                FontHelper.SetCustomFont(titleText, FontHelper.FontNames.Regular.ToString());
                FontHelper.SetCustomFont(seelAllBtn, FontHelper.FontNames.Regular.ToString());
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        public void BindTabsViewHolder(SectionViewModel sectionData)
        {
            try
            {
                this.sectionData = sectionData;

                if (!string.IsNullOrWhiteSpace(sectionData.Title))
                {
                    titleText.Text = sectionData.Title;
                }


                seelAllBtn.Visibility = sectionData.IsSeeAllHidden ? ViewStates.Gone : ViewStates.Visible;
                seelAllBtn.Text = Globalization.LocalizedString("SeeAll");


                // With no model list, the tabs and grid are left as they were.
                if (sectionData.ModelList != null)
                {
                    // Clearing first keeps the tab count equal to the list count when the holder
                    // is reused.
                    tagsTabbedLayout.RemoveAllTabs();
                    for (int i = 0; i < sectionData.ModelList.Count; i++)
                    {
                        var tab = tagsTabbedLayout.NewTab();

                        tab.SetText(sectionData.ModelList[i].TitleText);

                        tagsTabbedLayout.AddTab(tab);
                    }



                    // The handler is attached once and reads the section from the latest bind.
                    if (!tabSelectedAttached)
                    {
                        tabSelectedAttached = true;
                        tagsTabbedLayout.TabSelected += (s, e) =>
                        {
                            SelectTab(e.Tab.Position, this.sectionData.ModelList, tabbedRecyclerView);

                        };
                    }

                    // The first tab's items are loaded directly, because on the first bind the
                    // handler is attached only after the tabs are added.
                    SelectTab(0, sectionData.ModelList, tabbedRecyclerView);

                }
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        void SelectTab(int position, List<SectionItemViewModel> modelList, RecyclerView recyclerView)
        {
            try
            {
                // Cast throws if any inner item is not a PlainItemVM; that, or a position out of
                // range, is caught and logged, and the grid keeps its old adapter.
                var itemsList = modelList[position].InnerItems.Cast<PlainItemVM>().ToList();
                // The grid is horizontal, so the span count is the number of rows, capped at
                // three: 5 items give 3 rows, 2 items give 2.
                var spanCount = itemsList.Count > 3 ? 3 : itemsList.Count;

                var adapter = new TagCellAdapter(ItemView.Context, itemsList, sectionData);
                var layoutManager = new StaggeredGridLayoutManager(spanCount, StaggeredGridLayoutManager.Horizontal);

                DoctorBrowserHelpers.EnforceSingleScrollDirection(recyclerView);

                recyclerView.SetAdapter(adapter);
                recyclerView.SetLayoutManager(layoutManager);
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }
    }
}
