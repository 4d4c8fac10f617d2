/*
 * Bottom sheet that lists every SortingOption value and raises OnApplySort with the option the
 * user taps. OnCreate builds the option list. OnCreateView wires that list into a
 * SortingRecyclerAdapter with this fragment as the click listener. A row tap comes back through
 * OnItemClick as a position and is mapped to the option at that index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Google.Android.Material.BottomSheet;

namespace Zaldazo.Droid.Core
{
    public class SortingBottomSheetFragment : BottomSheetDialogFragment, IOnFilterItemChangedListener
    {

        /// <summary>
        /// Row index to show as selected, where -1 marks none; it must be set before the view is
        /// created, because OnCreateView copies it into the adapter once.
        /// </summary>
        public int SelectedSortItemPosition { get; set; } = -1;


        private TextView txtTitle;
        private RecyclerView sortRecyclerView;
        private List<SortingOption> sortingOptions;

        public delegate void ApplySortEvent(SortingOption sortinOption);

        public event ApplySortEvent OnApplySort;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            try
            {
                // The style is applied in OnCreate, before the dialog is built, which is when a
                // DialogFragment style takes effect.
                this.SetStyle(StyleNormal, Resource.Style.AppBottomSheetDialogTheme);
                // Options appear in enum declaration order, and OnItemClick relies on this same
                // order to turn a position back into an option.
                sortingOptions = Enum.GetValues(typeof(SortingOption)).Cast<SortingOption>().ToList();
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.sort_results_bottomsheet_layout, container, false);
            try
            {
                txtTitle = view.FindViewById<TextView>(Resource.Id.sort_txt_title);
                txtTitle.Typeface = TypeFaceCacheHelper.GetTypeFace(view.Context, FontHelper.MainBoldFontName);
                txtTitle.Text = Globalization.LocalizedString("Sorting");

                // Initialize the recycler view with a linear layout manager, adapter   
                sortRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.sort_recycler_view);
                sortRecyclerView.SetLayoutManager(new LinearLayoutManager(view.Context));
                SortingRecyclerAdapter sortingRecyclerViewAdapter = new SortingRecyclerAdapter(view.Context, sortingOptions);
                sortingRecyclerViewAdapter.SetOnItemClickListener(this);
                sortingRecyclerViewAdapter.SelectedSortOptionPosition = SelectedSortItemPosition;
                sortRecyclerView.SetAdapter(sortingRecyclerViewAdapter);

            }
            catch (Exception ex)
            {
                ex.LogException();
            }

            return view;
        }

        public void OnItemClick(int position)
        {
            try
            {
                // The sheet is not dismissed here; a position outside the list, such as -1, makes
                // ElementAt throw, which is logged, and no event fires.
                OnApplySort?.Invoke(sortingOptions.ElementAt(position));
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }
    }
}
