/*
 * Shows the signed-in user's saved payment cards in a list and lets them pick one and delete it,
 * either from the toolbar or by swiping a row. OnCreate wires the views and calls
 * LoadAndBindRemoteData, which fetches payment methods through PaymentBLL, stores them in
 * PaymentMethodsViewModel and then has BindData rebuild tableItems, the adapter and the swipe
 * helper on the UI thread. The adapter holds the same list instance as tableItems, and its view
 * holders report taps back through OnCreditCardListener to onClick and onLongClick. Those handlers
 * and SetEditMode drive the adapter's isEditMode and checkedPosition (-1 meaning no row) and the
 * toolbar button visibility. A delete goes through a confirm dialog, a server call, a local
 * removal and then a full reload.
 */
#region NameSpaces and Imports

using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;
using ServiceStack;
using AndroidX.RecyclerView.Widget;
using DividerItemDecoration = AndroidX.RecyclerView.Widget.DividerItemDecoration;
using RecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;

#endregion

namespace Zaldazo.UserApp.Droid
{

    #region Public Class EditCreditCardsActivity : RefreshableActivityBase, SwipeRefreshLayout.IOnRefreshListener, OnCreditCardListener is Public Class
    [Activity(Label = "EditCreditCardsActivity")]
    public class EditCreditCardsActivity : RefreshableActivityBase, AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout.IOnRefreshListener, OnCreditCardListener

    #endregion Inheritance Public Class EditCreditCardsActivity

    {
        #region Variable Declaration

        /// <summary>
        /// Rows shown in the list. BindData replaces this with a new list and hands that same
        /// instance to the adapter, so RemoveAt here also shrinks the adapter's ItemCount.
        /// </summary>
        private List<CreditCardData> tableItems = new List<CreditCardData>();
        public bool NoCreditCardsAvailable;
        public bool isEditMode;
        public RecyclerView editCreditCardsList;
        public TextView noCreditCardTextView;
        public LinearLayout emptyContainerLayout;
        public LinearLayout listContainerLayout;
        EditCreditCardsAdapter mAdapter;

        #endregion Variable Declaration

        #region Public Properties


        /// <summary>
        /// Last payment-methods result from the server. It is read only by BindData, and a failed
        /// load leaves the previous value in place.
        /// </summary>
        public UserPaymentMethods PaymentMethodsViewModel { get; set; }

        public IMenu Menu { get; private set; }

        public IMenuItem ToolbarOptionsButton { get; private set; }

        public IMenuItem ToolbarDeleteButton { get; private set; }

        public IMenuItem ToolbarDoneButton { get; private set; }

        /// <summary>
        /// Swipe handler attached in BindData. Swiping uses the SwipeToDeleteCallback built there
        /// with this activity and the adapter.
        /// </summary>
        public ItemTouchHelper EditCreditCardsItemTouchHelper { get; private set; }

        #endregion Public Properties

        #region UI life cycle

        #region Protected Methods

        #region Protected Methods is Action Method OnCreate

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The base call must run first so the toolbar behind SupportActionBar exists before
            // the title and up button are set.
            base.OnCreate(savedInstanceState);

            try
            {
                Title = Globalization.LocalizedString("EditCreditCardsTitle");
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                FontHelper.ApplyFontForToolbarTitle(this);
                // The layout must be set before any FindViewById call below, or those lookups
                // return null.
                SetContentView(Resource.Layout.EditCreditCardsLayout);

                editCreditCardsList = FindViewById<RecyclerView>(Resource.Id.listview);
                emptyContainerLayout = FindViewById<LinearLayout>(Resource.Id.emptyContainerLayout);
                listContainerLayout = FindViewById<LinearLayout>(Resource.Id.listContainerLayout);
                noCreditCardTextView = FindViewById<TextView>(Resource.Id.noCreditCardTextView);
                noCreditCardTextView.SetCustomFont("Regular");

                // PullToRefresh is inherited. It has to be assigned before ConfigureSwipeRefresh
                // and before LoadRemoteData, whose callbacks clear its Refreshing flag.
                PullToRefresh = FindViewById<AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout>(Resource.Id.pullToRefresh);
                ConfigureSwipeRefresh();

                // The first load shows a blocking progress dialog. Any exception in this setup is
                // only logged, which can leave the screen partly wired.
                this.LoadAndBindRemoteData();
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
        }

        #endregion Ends Protected Methods is Action Method OnCreate

        #region Protected Methods is Action Method OnResume

        protected override void OnResume()
        {
            base.OnResume();

            // Tags the screen with the enum member's name as the in-app context before asking for
            // any in-app message to be shown on this activity.
            SyreLinDelegate.SetInAppContext(InAppContextEnum.EditCreditCards.ToString());
            SyreLinDelegate.ShowInAppMessage(this);

        }
        #endregion Ends Protected Methods is Action Method OnResume
        #endregion Ends Protected Methods

        #endregion UI life cycle

        #region Nav bar events

        #region Public Methods

        #region Public Methods is Action Method OnCreateOptionsMenu

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            try
            {
                // The menu is reused from the address list screen. Its three items are looked up
                // by ID and kept for later visibility changes.
                MenuInflater.Inflate(Resource.Menu.addressListActionMenu, menu);

                this.ToolbarOptionsButton = menu.FindItem(Resource.Id.ListMenuItem);
                this.ToolbarDoneButton = menu.FindItem(Resource.Id.DoneMenuItem);
                this.ToolbarDeleteButton = menu.FindItem(Resource.Id.DeleteMenuItem);

                // All three buttons start hidden. SetupRightBarNavigationButton shows them once
                // BindData knows whether any cards exist.
                ToolbarDoneButton.SetVisible(false);
                ToolbarDeleteButton.SetVisible(false);
                ToolbarOptionsButton.SetVisible(false);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }

            // Returning true lets the menu be displayed even if the lookups above failed.
            return true;
        }

        #endregion Ends Public Methods is Action Method OnCreateOptionsMenu

        #region Public Methods is Action Method OnOptionsItemSelected

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.ListMenuItem)
            {
                // Gets the toolbar view of the options item so the popup menu can be anchored
                // under it.
                View v = this.FindViewById(Resource.Id.ListMenuItem);
                ShowPopup(v);
                return true;
            }

            if (item.ItemId == Resource.Id.DoneMenuItem)
            {
                // Done leaves selection mode, which also resets checkedPosition to -1.
                SetEditMode(false);
                return true;
            }

            if (item.ItemId == Resource.Id.DeleteMenuItem)
            {
                // Deletes whichever row is checked. When nothing is checked the value is -1, and
                // DeleteCard's range check makes the call do nothing.
                DeleteCard(mAdapter.checkedPosition);
                return true;
            }

            // Any other item, such as the up arrow, falls through to the base handling.
            return base.OnOptionsItemSelected(item);
        }

        #endregion Ends Public Methods is Action Method OnOptionsItemSelected

        #region Public Void Method DeleteCard

        /// <summary>
        /// Deletes the card.
        /// </summary>
        /// <param name="position">Position.</param>
        /// <param name="completionBlock">Completion block.</param>
        public void DeleteCard(int position, Action completionBlock = null)
        {
            // Asks for confirmation and only then deletes on the server. Whether the user cancels
            // or the delete fails, the row at position is redrawn so it returns to its bound
            // state.
            try
            {
                // Rejects out-of-range positions. For example, with 2 cards, position 2 or -1
                // shows no dialog at all.
                if (position > -1 && tableItems.Count > 0 && tableItems.Count > position)
                {
                    // The card is captured before the dialog opens, so the server call uses this
                    // card's ID even if the list changes while the dialog is up.
                    CreditCardData creditCard = tableItems.ElementAt(position);

                    // The dialog's outside-touch cancel is turned off at the end of this chain, so
                    // the user must press either confirm or cancel.
                    DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("Confirm"), Globalization.LocalizedString("DeleteCreditCardConfirm"),
                    () =>
                    {
                        Analytics.Track("Clicked Confirm Delete Credit Card");
                        this.DeleteCreditCard(creditCard.CredtCardId, OnDeleteCreditCardSuccess, () =>
                        {
                            mAdapter?.NotifyItemChanged(position);
                        });
                    }, () =>
                    {
                        // The cancel path copies the field into a local before redrawing. It has
                        // the same effect as the failure path above.
                        var mAdapter = this.mAdapter;
                        mAdapter?.NotifyItemChanged(position);
                    }).SetCanceledOnTouchOutside(false);

                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }

            // Runs after the server confirms the delete. It updates the shown list at once, then
            // reloads from the server, which builds a fresh adapter anyway.
            void OnDeleteCreditCardSuccess()
            {
                // Checks against the adapter's current count, because the list may have been
                // rebuilt since the dialog opened.
                if (this.mAdapter.ItemCount > 0 && position < this.mAdapter.ItemCount)
                {
                    // Removing from tableItems also removes the row from the adapter, since both
                    // refer to the same list.
                    this.tableItems.RemoveAt(position);

                    // Neighbours are rebound so dividers are recalculated. For example, when the
                    // last of 3 rows (position 2) is removed, row 1 becomes last and must hide its
                    // divider.
                    if (position > 0)
                    {
                        mAdapter.NotifyItemChanged(position - 1);
                    }

                    // This test uses ItemCount after the removal, so it already counts the
                    // shortened list.
                    if (position + 1 < this.mAdapter.ItemCount)
                    {
                        mAdapter.NotifyItemChanged(position + 1);
                    }

                    // The remove notification lets the RecyclerView animate the row out before the
                    // reload replaces the adapter.
                    this.mAdapter?.NotifyItemRemoved(position);
                }

                LoadAndBindRemoteData();
            }
        }

        #endregion Ends Public Void Method DeleteCard

        #region Public Methods is Action Method ShowPopup

        public void ShowPopup(View v)
        {
            try
            {
                // A new popup is built on every call, anchored to the given view.
                PopupMenu popup = new PopupMenu(this, v);
                popup.MenuInflater.Inflate(Resource.Menu.addressListAction_popup_menu, popup.Menu);
                popup.Show();
                // Removing before adding keeps at most one subscription of the handler on this
                // popup.
                popup.MenuItemClick -= onPopupMenuItemClick;
                popup.MenuItemClick += onPopupMenuItemClick;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
        }

        private void onPopupMenuItemClick(object sender, PopupMenu.MenuItemClickEventArgs e)
        {
            // Only the select entry is handled. Every other popup item is ignored.
            if (e.Item.ItemId == Resource.Id.select)
            {
                if (this.mAdapter != null)
                {
                    // Pre-checks the first row, then enters selection mode. The mode change
                    // rebinds every row, so the first radio button shows as checked.
                    mAdapter.checkedPosition = 0;
                    SetEditMode(true);
                }
            }
        }

        #endregion Ends Public Methods is Action Method ShowPopup

        #endregion Ends Public Methods

        #endregion Nav bar events

        #region Data

        #region Public Void Method LoadRemoteData

        /// <summary>
        /// Loads the remote data.
        /// </summary>
        /// <param name="completionBlock">Completion block.</param>
        public void LoadRemoteData(Action completionBlock = null, bool showDialog = false)
        {
            // The blocking dialog is used only when showDialog is true. Pull-to-refresh passes
            // false and relies on its own spinner.
            Android.App.ProgressDialog dialog = null;

            if (showDialog)
            {
                dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("Loading"), true, false);
            }

            // The request is keyed by the user ID stored in app preferences.
            int userId = AppPreferencesHelper.GetInt("UserId");

            PaymentBLL.GetUserPaymentMethods(new CreditCardListingRequest() { UserId = userId }).Success(q =>
            {
                if (showDialog)
                {
                    dialog?.Dismiss();
                }

                // Stores the result before the completion runs, because BindData reads it from
                // this property.
                PaymentMethodsViewModel = q.Result;

                // Stops the pull-to-refresh spinner on both success and failure.
                this.PullToRefresh.Refreshing = false;

                // The completion runs only on success. After an error the list keeps its previous
                // binding and an alert shows the handled error message.
                if (completionBlock != null)
                {
                    completionBlock();
                }
            }).Error(ex =>
            {
                this.PullToRefresh.Refreshing = false;

                if (showDialog)
                {
                    dialog?.Dismiss();
                }

                DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            });
        }

        #endregion Ends Public Void Method LoadRemoteData

        #region Public Void Method LoadAndBindRemoteData

        public void LoadAndBindRemoteData()
        {
            // BindData is marshalled to the UI thread because it creates the adapter and changes
            // view visibility.
            LoadRemoteData(() =>
            {
                this.RunOnUiThread(() =>
                {
                    BindData();
                });
            }, true);
        }

        #endregion Ends Public Void Method LoadAndBindRemoteData

        #region Public Void Method BindData

        /// <summary>
        /// Binds the data.
        /// </summary>
        public void BindData()
        {
            try
            {

                // Starts from a fresh list each time, so repeated binds never duplicate rows. At
                // most three rows can result, in this order: card, 3-D Secure card, mada card.
                tableItems = new List<CreditCardData>();

                if (this.PaymentMethodsViewModel != null)
                {

                    if (this.PaymentMethodsViewModel.CreditCard != null)
                    {
                        CreditCardDto cardDetails = this.PaymentMethodsViewModel.CreditCard.CardDetails;
                        if (cardDetails != null)
                        {
                            var cardBrand = cardDetails.CardBrand;
                            var cardBin = cardDetails.CardBin;
                            var cardExpiryMonth = cardDetails.CardExpiryMonth;
                            var cardExpiryYear = cardDetails.CardExpiryYear;
                            var cardHolder = cardDetails.CardHolder;
                            var cardLast4Digits = cardDetails.CardLast4Digits;

                            // The holder name is shortened to 34 characters plus "...", but the
                            // row built below does not use it.
                            if (!cardHolder.IsNullOrEmpty())
                            {
                                if (cardHolder.Length > 34)
                                {
                                    cardHolder = String.Format("{0}...", cardHolder.Substring(0, 34));
                                }
                            }

                            // Builds the subtitle from the last four digits, the localized expiry
                            // label and month/year. For example, last four "4242", month 5 and
                            // year 2027 give "●●●● 4242 - <label> 5/2027".
                            string subTitle = String.Format("●●●● {0} - {1} {2}/{3}", cardLast4Digits
                                                              , Globalization.LocalizedString("CreditCardsExpires")
                                                              , cardExpiryMonth
                                                              , cardExpiryYear
                                                              );

                            tableItems.Add(new CreditCardData()
                            {
                                Title = cardBrand,
                                SubTitle = subTitle,
                                Image = Resource.Drawable.ic_creditcard_card,
                                CredtCardId = cardDetails.Id,
                            });
                        }
                    }

                    if (this.PaymentMethodsViewModel.CreditCard3DSecurePaymentMethod != null)
                    {
                        CreditCardDto cardDetails = this.PaymentMethodsViewModel.CreditCard3DSecurePaymentMethod.CardDetails;
                        if (cardDetails != null)
                        {
                            // Skips the 3-D Secure card when it has the same Id as the primary
                            // card, so that card is not listed twice. If there is no primary card,
                            // the right side is null, the test is true and the card is added.
                            if (cardDetails.Id != this.PaymentMethodsViewModel.CreditCard?.CardDetails?.Id)
                            {
                                var cardBrand = cardDetails.CardBrand;
                                var cardBin = cardDetails.CardBin;
                                var cardExpiryMonth = cardDetails.CardExpiryMonth;
                                var cardExpiryYear = cardDetails.CardExpiryYear;
                                var cardHolder = cardDetails.CardHolder;
                                var cardLast4Digits = cardDetails.CardLast4Digits;

                                if (!cardHolder.IsNullOrEmpty())
                                {
                                    if (cardHolder.Length > 34)
                                    {
                                        cardHolder = String.Format("{0}...", cardHolder.Substring(0, 34));
                                    }
                                }

                                string subTitle = String.Format("●●●● {0} - {1} {2}/{3}", cardLast4Digits
                                                                  , Globalization.LocalizedString("CreditCardsExpires")
                                                                  , cardExpiryMonth
                                                                  , cardExpiryYear
                                                                  );

                                tableItems.Add(new CreditCardData()
                                {
                                    Title = cardBrand,
                                    SubTitle = subTitle,
                                    Image = Resource.Drawable.ic_creditcard_card,
                                    CredtCardId = cardDetails.Id,
                                });
                            }
                        }
                    }

                    // The mada card gets a localized title and its own icon instead of the brand
                    // name, and it is not checked for duplicates.
                    if (this.PaymentMethodsViewModel.MadaPaymentMethod != null)
                    {
                        CreditCardDto cardDetails = this.PaymentMethodsViewModel.MadaPaymentMethod.CardDetails;
                        if (cardDetails != null)
                        {
                            var cardBrand = cardDetails.CardBrand;
                            var cardBin = cardDetails.CardBin;
                            var cardExpiryMonth = cardDetails.CardExpiryMonth;
                            var cardExpiryYear = cardDetails.CardExpiryYear;
                            var cardHolder = cardDetails.CardHolder;
                            var cardLast4Digits = cardDetails.CardLast4Digits;

                            if (!cardHolder.IsNullOrEmpty())
                            {
                                if (cardHolder.Length > 34)
                                {
                                    cardHolder = String.Format("{0}...", cardHolder.Substring(0, 34));
                                }
                            }

                            string subTitle = String.Format("●●●● {0} - {1} {2}/{3}", cardLast4Digits
                                                              , Globalization.LocalizedString("CreditCardsExpires")
                                                              , cardExpiryMonth
                                                              , cardExpiryYear
                                                              );

                            tableItems.Add(new CreditCardData()
                            {
                                Title = Globalization.LocalizedString("MadaCard"),
                                SubTitle = subTitle,
                                Image = Resource.Drawable.ic_mada_card,
                                CredtCardId = cardDetails.Id,
                            });
                        }
                    }

                    // Switches between the list and the empty-state container based on whether any
                    // row was built.
                    if (tableItems.Count > 0)
                    {
                        NoCreditCardsAvailable = false;
                        emptyContainerLayout.Visibility = ViewStates.Gone;
                        listContainerLayout.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        NoCreditCardsAvailable = true;
                        emptyContainerLayout.Visibility = ViewStates.Visible;
                        listContainerLayout.Visibility = ViewStates.Gone;
                    }
                }
                else
                {
                    // With no payment data at all, the screen shows the empty state.
                    tableItems.Clear();
                    NoCreditCardsAvailable = true;
                    emptyContainerLayout.Visibility = ViewStates.Visible;
                    listContainerLayout.Visibility = ViewStates.Gone;
                }

                LinearLayoutManager layoutManager = new LinearLayoutManager(this);
                editCreditCardsList.SetLayoutManager(layoutManager);

                // A new adapter starts with isEditMode false and checkedPosition -1, so every bind
                // leaves selection mode on screen.
                mAdapter = new EditCreditCardsAdapter(tableItems, this, this);
                editCreditCardsList.SetAdapter(mAdapter);

                // Because the adapter is new, this shows the options button and hides Done and
                // Delete whenever there are cards.
                SetupRightBarNavigationButton(mAdapter.isEditMode);


                // Drag flags are 0, so rows can only be swiped. The swipe direction is left for
                // Arabic and right otherwise.
                SwipeToDeleteCallback swipeHandler = new SwipeToDeleteCallback(0, Globalization.isArabic ? ItemTouchHelper.Left : ItemTouchHelper.Right, this, mAdapter, editCreditCardsList);
                this.EditCreditCardsItemTouchHelper = new ItemTouchHelper(swipeHandler);
                this.EditCreditCardsItemTouchHelper.AttachToRecyclerView(this.editCreditCardsList);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        #endregion Ends Public Void Method BindData

        /// <summary>
        /// With cards present, selection mode shows Done and Delete and hides Options, and normal
        /// mode does the reverse. With no cards, all three stay hidden.
        /// </summary>
        private void SetupRightBarNavigationButton(bool isShowen)
        {
            if (tableItems.Count > 0)
            {
                ToolbarDoneButton.SetVisible(isShowen);
                ToolbarDeleteButton.SetVisible(isShowen);
                ToolbarOptionsButton.SetVisible(!isShowen);
            }
            else
            {
                ToolbarDoneButton.SetVisible(false);
                ToolbarDeleteButton.SetVisible(false);
                ToolbarOptionsButton.SetVisible(false);
            }


        }



        #region Public Void Method DeleteCreditCard

        /// <summary>
        /// Deletes the credit card.
        /// </summary>
        /// <param name="CredtCardId">Credt card identifier.</param>
        /// <param name="completionBlock">Completion block.</param>
        /// <param name="failBlock">Fail block.</param>
        [Obsolete]
        public void DeleteCreditCard(int CredtCardId, Action completionBlock = null, Action failBlock = null)
        {
            // A blocking progress dialog is shown for every delete, and it is dismissed in both
            // outcomes.
            var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("Loading"), true, false);

            int userId = AppPreferencesHelper.GetInt("UserId");

            PaymentBLL.DeleteUserCreditCard(new DeleteCreditCardRequest() { UserId = userId, CardId = CredtCardId }).Success(q =>
            {
                Analytics.Track("Deleted Credit Card");

                dialog?.Dismiss();

                // On success the analytics event is tracked first and the completion runs after
                // the dialog is dismissed.
                if (completionBlock != null)
                {
                    completionBlock();
                }
            }).Error(ex =>
            {
                dialog?.Dismiss();

                // The fail callback runs before the error alert. DeleteCard uses it to redraw the
                // row.
                if (failBlock != null)
                {
                    failBlock();
                }

                DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            });
        }

        #endregion Ends Public Void Method DeleteCreditCard

        #endregion Data

        #region Event

        #region public void OnRefresh

        /// <summary>
        /// A refresh first leaves selection mode, then reloads without the progress dialog, since
        /// the swipe spinner already shows progress.
        /// </summary>
        public void OnRefresh()
        {
            SetEditMode(false);

            LoadRemoteData(() =>
            {
                this.RunOnUiThread(() =>
                {
                    BindData();
                });
            }, false);
        }
        #endregion

        #endregion Event

        #region Callback

        #region Public Void Method onLongClick

        /// <summary>
        /// A long press on a row enters selection mode with that row checked. It is ignored when
        /// already in selection mode.
        /// </summary>
        public void onLongClick(int position)
        {
            if (mAdapter != null)
            {
                if (!mAdapter.isEditMode)
                {
                    SetEditMode(true);
                    // SetEditMode(true) leaves checkedPosition as it was, so the pressed row is
                    // set here and redrawn to show its radio as checked.
                    mAdapter.checkedPosition = position;
                    mAdapter.NotifyItemChanged(position);
                }
            }
        }

        #endregion Ends Public Void Method onLongClick

        #region Public Void Method onClick

        /// <summary>
        /// In selection mode, a tap moves the single check to the tapped row. Outside selection
        /// mode, taps do nothing.
        /// </summary>
        public void onClick(int position)
        {
            if (mAdapter != null)
            {
                if (mAdapter.isEditMode)
                {
                    if (position != mAdapter.checkedPosition)
                    {
                        // Both rows are rebound so only one radio stays checked. For example, with
                        // row 0 checked, tapping row 2 redraws rows 0 and 2.
                        var oldCheckedPosition = mAdapter.checkedPosition;
                        mAdapter.checkedPosition = position;
                        mAdapter.NotifyItemChanged(oldCheckedPosition);
                        mAdapter.NotifyItemChanged(mAdapter.checkedPosition);
                    }
                }
            }
        }

        #region Private Void Method SetEditMode

        /// <summary>
        /// Keeps the activity flag, the toolbar buttons and the adapter in step. Leaving the mode
        /// also clears the check to -1, so a later Delete does nothing.
        /// </summary>
        private void SetEditMode(bool isShowen)
        {
            this.isEditMode = isShowen;
            SetupRightBarNavigationButton(isShowen);

            if (mAdapter != null)
            {
                mAdapter.SetEditMode(isShowen);

                if (!isShowen)
                {
                    mAdapter.checkedPosition = -1;
                }
            }

        }

        #endregion Ends Private Void Method SetEditMode

        #endregion Ends Public Void Method onClick

        #endregion Ends Callback
    }




    /// <summary>
    /// Binds CreditCardData rows into reusable cells. It shows a radio button on each row only in
    /// selection mode, with just checkedPosition checked.
    /// </summary>
    internal class EditCreditCardsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Used to resolve row icons and, in RemoveItem, to reach the owning activity.
        /// </summary>
        Context context;

        //declare datas
        string sectionSlug;
        CreditCardData sectionModel;
        public bool isEditMode;
        OnCreditCardListener onCreditCardListener;

        public override int ItemCount
        {
            // Counts the list shared with the activity, so removals there change this value
            // without any call here.
            get { return itemsList.Count; }
        }

        List<CreditCardData> itemsList = new List<CreditCardData>();

        /// <summary>
        /// Index of the checked row, or -1 when none is checked.
        /// </summary>
        public int checkedPosition = -1;

        /// <summary>
        /// Keeps a reference to the caller's list rather than a copy.
        /// </summary>
        public EditCreditCardsAdapter(List<CreditCardData> itemsList, Context context, OnCreditCardListener onCreditCardListener)
        {
            try
            {
                this.context = context;
                this.itemsList = itemsList;
                this.onCreditCardListener = onCreditCardListener;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                //get layout for viewholder
                var h = holder as CreditCardViewHolder;

                // Each row shows the title, subtitle and icon resource from its CreditCardData.
                h.TitleTextView.Text = itemsList[position].Title;
                h.SubtitleTextView.Text = itemsList[position].SubTitle;
                h.Icon.SetImageDrawable(context.GetDrawable(itemsList[position].Image));
                // Only the row at checkedPosition is checked. With -1, every radio is unchecked.
                h.RadioButton.Checked = (position == checkedPosition);

                h.RadioButton.Visibility = isEditMode ? ViewStates.Visible : ViewStates.Gone;

                // The last row hides its divider. For example, with 3 items only position 2 has
                // none.
                if (position + 1 == itemsList.Count)
                    h.Divider.Visibility = ViewStates.Gone;
                else
                    h.Divider.Visibility = ViewStates.Visible;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        //called when ViewHolder is instantiated
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            try
            {
                // Inflates the shared cell layout and passes the listener so taps reach the
                // activity.
                CreditCardViewHolder vh = new CreditCardViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.EditAddressesCell, parent, false), onCreditCardListener);
                vh.TitleTextView.SetCustomFont("Regular");
                vh.SubtitleTextView.SetCustomFont("Regular");
                return vh;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                // Returns null if the cell cannot be built, after logging the error.
                return null;
            }
        }

        /// <summary>
        /// Routes a swipe removal to the activity's DeleteCard, which asks for confirmation first.
        /// If the context is not that activity, the cast yields null and the resulting exception is
        /// logged.
        /// </summary>
        internal void RemoveItem(int adapterPosition)
        {
            try
            {
                (this.context as EditCreditCardsActivity).DeleteCard(adapterPosition);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Rebinds every row, because radio visibility depends on isEditMode for all of them.
        /// </summary>
        public void SetEditMode(bool value)
        {
            isEditMode = value;
            // Notify changes to DataSet
            NotifyDataSetChanged();
        }


    }

    /// <summary>
    /// Holds one row's views and forwards click and long-click events, with the row's adapter
    /// position, to the listener.
    /// </summary>
    public class CreditCardViewHolder : RecyclerView.ViewHolder, View.IOnClickListener, View.IOnLongClickListener
    {
        public TextView TitleTextView;
        public TextView SubtitleTextView;
        public ImageView Icon;
        public View Divider;
        public RadioButton RadioButton;
        OnCreditCardListener onCreditCardListener;

        public CreditCardViewHolder(View itemView, OnCreditCardListener onCreditCardListener) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.TitleTextView);
            SubtitleTextView = itemView.FindViewById<TextView>(Resource.Id.SubTitleTextView);
            Icon = itemView.FindViewById<ImageView>(Resource.Id.iconImageView);
            Divider = itemView.FindViewById<View>(Resource.Id.divider);
            RadioButton = itemView.FindViewById<RadioButton>(Resource.Id.radioDefault);

            this.onCreditCardListener = onCreditCardListener;
            itemView.SetOnClickListener(this);
            itemView.SetOnLongClickListener(this);
        }

        public void OnClick(View v)
        {
            // AdapterPosition is read at tap time, so it reflects removals made since the row was
            // bound.
            onCreditCardListener.onClick(AdapterPosition);
        }

        public bool OnLongClick(View v)
        {
            onCreditCardListener.onLongClick(AdapterPosition);
            // The long press is not consumed, so a click may follow when the finger lifts. That
            // click hits the already-checked row, so onClick changes nothing.
            return false;
        }
    }
}
