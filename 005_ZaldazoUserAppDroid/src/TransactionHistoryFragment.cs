/*
 * Lists the user's payment transactions in a pull-to-refresh ListView. Loading starts on the first
 * resume, while no adapter exists, and on every pull. The user id from preferences is sent in a
 * background request, the result replaces tableItems, and BindData either creates the adapter or
 * swaps its items and notifies it. Views are looked up in OnCreateView, before OnActivityCreated
 * and OnResume use them. Errors stop the refresh spinner and show an alert, and an empty result
 * shows the empty view with its title.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Zaldazo.Droid.Core;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.UserApp.Droid;
using ServiceStack;
using System;

namespace Zaldazo.UserApp.Droid
{
    public class TransactionHistoryFragment : RefreshableFragmentBase, AdapterView.IOnItemClickListener
    {
        protected View RootView;

        protected GenericAdapter<TransactionHistoryDto> mAdapter;
        protected ListView list;
        protected View EmptyView;
        protected TextView EmptyTitle;
        protected TextView EmptyDescription;

        /// <summary>
        /// Each successful load replaces this list as a whole rather than appending to it; it
        /// starts empty.
        /// </summary>
        protected List<TransactionHistoryDto> tableItems = new List<TransactionHistoryDto>();

        public TransactionHistoryFragment() { }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var eventName = "Viewed Transaction History";
            // Tracked once per fragment creation, not once per refresh.
            Zaldazo.Droid.Core.Analytics.Track(eventName);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            this.Activity.Title = Globalization.LocalizedString("TransactionHistory");
            // The empty view's description is cleared, so only the title shows when there are no
            // rows.
            EmptyTitle.Text = Globalization.LocalizedString("TransactionHistoryDZNEmptyTitle");
            EmptyDescription.Text = string.Empty;
        }

        /// <summary>
        /// Called by the swipe gesture, which shows its own spinner, so the reload here does not
        /// set Refreshing.
        /// </summary>
        public override void  OnRefresh()
        {
            LoadAndDisplayData();
        }

        public void LoadAndDisplayData()
        {
            LoadRemoteData(() =>
            {
                BindData();
            });
        }

        public override void OnResume()
        {
            base.OnResume();

            // A null adapter marks the first display. Refreshing is set by hand because no gesture
            // started it, and later resumes keep the bound list without reloading.
            if (list.Adapter == null)
            {
                PullToRefresh.Refreshing = true;

                LoadAndDisplayData();
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            RootView = inflater.Inflate(Resource.Layout.Listview_View, container, false);
            PullToRefresh = RootView.FindViewById<SwipeRefreshLayout>(Resource.Id.PTRLViewListView);
            ConfigureSwipeRefresh();

            list = RootView.FindViewById<ListView>(Resource.Id.tableView);
            list.OnItemClickListener = this;

            EmptyView = RootView.FindViewById<View>(Resource.Id.dzn_emptyViewId);
            EmptyTitle = EmptyView.FindViewById<TextView>(Resource.Id.tvDznEmptyTitle);
            EmptyDescription = EmptyView.FindViewById<TextView>(Resource.Id.tvDznEmptyMsg);

            return RootView;
        }

        /// <summary>
        /// Row clicks come here because the list's listener is this fragment. The method does
        /// nothing here and is virtual so that a subclass can act on clicks.
        /// </summary>
        public virtual void OnItemClick(AdapterView parent, View view,
            int position, long id)
        {
           
        }

        public void LoadRemoteData(Action Callback = null)
        {
            // The user id is read on the calling thread before the background work starts.
            int CustomerId = AppPreferencesHelper.GetInt("UserId");

            BackgroundWorker.InvokeInBackgroundRunnable(() => {
                // On success, the result replaces tableItems and the callback, when given, binds
                // it. BindData, not this method, stops the spinner.
                var BLL = PaymentBLL.GetUserTransactionHistory(new TransactionHistoryRequest() { UserId = CustomerId })
                                    .Success(q =>
                                    {
                                        var res = q.Result;
                                        tableItems = res;

                                        if (Callback != null)
                                        {
                                            Callback();
                                        }
                                    })
                                    .Error(ex =>
                                    {
                                        // On failure the previous items stay in place, and the
                                        // spinner is stopped before the alert.
                                        PullToRefresh.Refreshing = false;

                                        var errorMsg = Logger.HandleExceptionAndGetErrorMsg(ex);
                                        DialogHelper.ShowAlert(this.Context, Globalization.LocalizedString("Error"), errorMsg, null);
                                    });
            });
        }

        public void BindData()
        {
            var context = Activity.BaseContext;
           

            // The first bind builds the adapter with a row inflater and a row binder. Later binds
            // give the new list to the existing adapter and notify it.
            if (list.Adapter == null)
            {
                mAdapter = new GenericAdapter<TransactionHistoryDto>(
                                    tableItems,

                                    (View convertView) =>
                                    {
                                        LayoutInflater inflater = (LayoutInflater)Activity.GetSystemService(Context.LayoutInflaterService);

                                        return inflater.Inflate(Resource.Layout.TransactionHistoryRow_View, null);
                                    },

                                    (View convertView, ViewGroup parent, TransactionHistoryDto Model) =>
                                    {
                                 
                                        //card summary
                                        var brand = Model.CardBrand;
                                        var Bin = Model.CardBin;
                                        var expMonth = Model.CardExpiryMonth;
                                        var expYear = Model.CardExpiryYear;
                                        var fullName = Model.CardHolder;
                                        var last4 = Model.CardLast4Digits;

                                        // Holder names longer than 34 characters are cut to 34
                                        // plus '...'; a 40-character name shows its first 34
                                        // characters and then '...'. Null or empty names pass
                                        // through unchanged.
                                        if (!fullName.IsNullOrEmpty() && fullName.Length > (20 + 14))
                                        {
                                            fullName = String.Format("{0}...", fullName.Substring(0, 20 + 14));
                                        }

                                        // Gives two lines: the holder name first, then the brand,
                                        // 'XXXX-' with the last four digits, and the expiry as
                                        // month/year.
                                        string cardSummary = string.Format("{0} \n{1} XXXX-{2} - {3}/{4}", fullName, brand, last4, expMonth, expYear);

                                        convertView.FindViewById<TextView>(Resource.Id.tvCardLastDigits).Text = cardSummary;

                                        //price
                                        var tvCost = convertView.FindViewById<TextView>(Resource.Id.tvCost);
                                        // The currency code follows the app language. Arabic and
                                        // Turkish use their own codes, and every other language
                                        // uses the English one.
                                        var currCode = Globalization.isArabic ? Model.Code_ar : (Globalization.isTurkish ? Model.Code_tr : Model.Code_en);
            
                                        tvCost.Text = PriceFormatter.GetPriceWithCurrencyInAppLanguage(Model.Amount, currCode);

                                        convertView.FindViewById<TextView>(Resource.Id.tvRefId).Text = string.Format("{0} : {1}", Globalization.LocalizedString("TransactionRefId"), Model.IntegratorShortId);
                                        // The date shows day/month/year followed by a 12-hour
                                        // hh:mm:ss time.
                                        convertView.FindViewById<TextView>(Resource.Id.tvTransactionDate).Text = string.Format("{0} : {1}", Globalization.LocalizedString("TransactionDate"), Model.CreatedDate.ToString("dd/MM/yyyy hh:mm:ss") );
                                        return convertView;
                                    });

                // The empty view is attached with the adapter, so an empty first result shows the
                // empty title instead of a blank list.
                list.EmptyView = EmptyView;
                list.Adapter = mAdapter;
            }
            else
            {
                mAdapter.Items = tableItems;
                mAdapter.NotifyDataSetChanged();
            }

            // Stops the spinner on both the first-bind path and the later-bind path.
            PullToRefresh.Refreshing = false;
        }
    }
}
