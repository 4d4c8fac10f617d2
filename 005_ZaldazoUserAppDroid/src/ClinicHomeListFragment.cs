/*
 * Shows the user's consultation sessions as a pull-to-refresh list, optionally narrowed to one
 * doctor. LoadRemoteData fetches the sessions on a background worker for the chosen filter and
 * stores them in tableItems, then calls the callback. BindData turns tableItems into list rows: it
 * builds the adapter on the first call and swaps its items on later calls. Each row shows badges
 * for state, consultation type and required action, and a follow-up button whose click leads to
 * RequestFollowUpClicked. That method chooses the product and marketing type and opens
 * ProductRotatorActivity for a result.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Zaldazo.Droid.Core;
using AndroidX.Fragment.App;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Backend.Service.ServiceModel;
using ServiceStack;
using System.Threading.Tasks;
using Android.Graphics.Drawables;

namespace Zaldazo.UserApp.Droid
{
    public class ClinicHomeListFragment : ClinicHomeListFragmentBase
    {
        EventHandler handler;

        public ClinicHomeListFragment() : base()
        {
            // Stores the Java class object of ConsultationChatActivity in the inherited
            // ConsultationChatActivityClass field.
            ConsultationChatActivityClass = Java.Lang.Class.FromType(typeof(ConsultationChatActivity));
        }
        /// <summary>
        /// A nonzero DocId narrows the loaded sessions to one doctor. For example, DocId 12 keeps
        /// only sessions whose SubscriberDocId is 12. The default of 0 keeps every session.
        /// </summary>
        public ClinicHomeListFragment(int DocId) : this()
        {
            this.DocId = DocId;
        }



        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            EmptyTitle.Text = Globalization.LocalizedString("ClinicDZNEmptyTitle");
            EmptyDescription.Text = Globalization.LocalizedString("ClinicDZNEmptyDescription");
            // The "all clinics" segment is checked by default once the activity exists, after the
            // empty-state texts are set.
            segmentedGroup.Check(Resource.Id.radio_all_clinics);
        }

        public override bool UserVisibleHint
        {
            get { return base.UserVisibleHint; }
            // Every time the fragment becomes visible to the user, it sets the same in-app context
            // and shows messages, as ClinicHomeActivity does when it resumes.
            set
            {
                base.UserVisibleHint = value;
                if (value)
                {
                    SyreLinDelegate.SetInAppContext(InAppContextEnum.com_zaldazo_inapp_clinics_list.ToString());
                    SyreLinDelegate.ShowInAppMessage(Activity);
                }
            }
        }

        public override void LoadRemoteData(Filters filter, Action Callback = null)
        {
            BackgroundWorker.InvokeInBackgroundRunnable(() =>
            {
                try
                {
                    // The user id is read from app preferences each time data is loaded, so it
                    // reflects the current stored value.
                    int userId = AppPreferencesHelper.GetInt("UserId");

                    string subscriptionType = "";
                    // New, Open and Closed each map to the matching word. Any other filter leaves
                    // the string empty.
                    if (filter == Filters.New)
                        subscriptionType = "New";
                    else if (filter == Filters.Open)
                        subscriptionType = "Open";
                    else if (filter == Filters.Closed)
                        subscriptionType = "Closed";

                    // Two continuations are attached to the GetCustomerSessions task. The success
                    // branch runs only when the task ran to completion, and the error branch runs
                    // only when it faulted. A cancelled task triggers neither branch.
                    ServiceStack.TaskExtensions.Error(ServiceStack.TaskExtensions.Success(BLL.GetCustomerSessions(userId, subscriptionType), (Zaldazo.Backend.Service.ServiceModel.ConsultationSessionsResponse resp) =>
                    {
                        try
                        {
                            // A completed call can still carry no result. The server's status
                            // message is then thrown so that the catch below reports it.
                            if (resp.Result == null)
                            {
                                throw new Exception(resp.ResponseStatus.Message);
                            }

                            List<ConsultationSessionDto> items = resp.Result;
                            // RemoveAll changes the response list in place, and that same list
                            // object then becomes tableItems.
                            if (DocId != 0)
                                items.RemoveAll(x => x.SubscriberDocId != DocId);

                            tableItems = items;
                            // The callback runs only on success. If the result was empty and an
                            // error was shown, it is not called.
                            if (Callback != null)
                                Callback();
                        }
                        catch (Exception e)
                        {
                            PullToRefresh.Refreshing = false;
                            DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(e));
                        }
                    }, true, TaskContinuationOptions.OnlyOnRanToCompletion), (System.Exception ex) =>
                    {
                        // On a fault the spinner stops, the error is shown, and the callback still
                        // runs, unlike the empty-result path above.
                        PullToRefresh.Refreshing = false;
                        DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                        if (Callback != null)
                            Callback();
                    }, true, TaskContinuationOptions.OnlyOnFaulted);
                }
                catch (Exception e)
                {
                    // This catches only exceptions raised while reading preferences or setting up
                    // the call. Failures inside the continuations are handled there.
                    Logger.LogException(e);
                }
            });



        }

        public override void BindData()
        {
            try
            {
                var contextAccess = Activity;

                // The adapter is created once. Later calls reuse it, so the EmptyView and the row
                // setup logic are fixed at the first bind.
                if (list.Adapter == null)
                {
                    mAdapter = new GenericAdapter<ConsultationSessionDto>(tableItems
                   , getView: (convertView) =>
                   {
                       // A new cell is inflated for each row, and the convertView passed in is not
                       // reused.
                       return ((LayoutInflater)Activity.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.NewClinicListCell, null);
                   }
                   , setupView: (convertView, parent, Model) =>
                   {
                       try
                       {
                           // The localized title and the id are joined with no separator between
                           // them.
                           convertView.FindViewById<TextView>(Resource.Id.lblConsultationId).Text = $"{Globalization.LocalizedString("ConsultationTitle")}{Model.ConsultationId.ToString()}";
                           // Created is converted to local time and shown as day/month/two-digit
                           // year.
                           convertView.FindViewById<TextView>(Resource.Id.lblSessionOpenDate).Text = $"{Model.Created.ToLocalTime().ToString("dd/MM/yy")}";
                           convertView.FindViewById<TextView>(Resource.Id.doctorname).Text = Globalization.GetLocalizedDoctorName(Model.DoctorFirstName, Model.DoctorFirstName_ar, Model.DoctorLastName, Model.DoctorLastName_ar, Model.SubscriberDocId, Model.PrimarySpecialtyId, Model.DesignateAsDoctor);
                           // Arabic is checked first, then Turkish, and any other language falls
                           // back to the English text. The product title and the country below are
                           // chosen the same way.
                           convertView.FindViewById<TextView>(Resource.Id.docspecialty).Text = Globalization.isArabic ? Model.SpecialtyTitle_ar : (Globalization.isTurkish ? Model.SpecialtyTitle_tr : Model.SpecialtyTitle_en);
                           convertView.FindViewById<TextView>(Resource.Id.lblProductTitle).Text = Globalization.isArabic ? Model.ClassificationTitle_ar : (Globalization.isTurkish ? Model.ClassificationTitle_tr : Model.ClassificationTitle_en);
                           convertView.FindViewById<TextView>(Resource.Id.doctor_address).Text = Globalization.isArabic ? $"{Model.DoctorCountryName_ar}" : (Globalization.isTurkish ? $"{Model.DoctorCountryName_tr}" : $"{Model.DoctorCountryName_en}");
                           var image = convertView.FindViewById<ImageView>(Resource.Id.doctorimage);
                           RemoteImageHelper.Display(contextAccess, Model.DoctorProfilePicThumbnail, image, Resource.Drawable.ic_thumbnail_placeholder);
                           var followUpSection = convertView.FindViewById<LinearLayout>(Resource.Id.followUpBtnsSection);
                           var followUpBtn = followUpSection.FindViewById<Button>(Resource.Id.followUpBtn);
                           // A nonzero LastFollowupId marks the consultation as extended before.
                           // It affects both the state badge and the action-required check.
                           var consultationState = Model.LastState.ToEnum<ConsultationState>();
                           var StateBadge = GetConsultBadge(consultationState, Model.LastFollowupId != 0);

                           var badgeSection = convertView.FindViewById<LinearLayout>(Resource.Id.badgeSection);
                           var btnConsultationState = badgeSection.FindViewById<Button>(Resource.Id.btnConsultationState);
                           var btnConsultationType = badgeSection.FindViewById<Button>(Resource.Id.btnConsultationType);
                           var btnActionRequired = badgeSection.FindViewById<Button>(Resource.Id.btnActionRequired);


                           btnConsultationState.Text = StateBadge.StateTitle;
                           var backgroundDrawable = btnConsultationState.Background;
                           // Mutate() gives this button its own copy of the drawable state.
                           // Without it, the tint could spread to other views that share the same
                           // background resource.
                           backgroundDrawable.Mutate().SetColorFilter(StateBadge.StateBadgeColor, PorterDuff.Mode.SrcAtop);
                           btnConsultationState.Background = backgroundDrawable;

                           // A follow-up takes precedence: its badge text replaces the
                           // consultation type text even when the type would also be shown.
                           if (Model.LastFollowupId != 0 || Model.ShowConsultationTypeInClinicListing)
                           {
                               if (Model.LastFollowupId != 0)
                               {
                                   btnConsultationType.Text = Globalization.LocalizedString("BadgeFollowup");
                               }
                               else
                               {
                                   // Only Arabic and English texts are chosen here. Turkish users
                                   // get the English text.
                                   btnConsultationType.Text = Globalization.isArabic ? Model.ConsultationTypeDisplayText_ar : Model.ConsultationTypeDisplayText_en;
                               }

                               var consultationTypeBgDrawable = btnConsultationType.Background;
                               consultationTypeBgDrawable.Mutate().SetColorFilter(Android.Graphics.Color.ParseColor("#95a5a6"), PorterDuff.Mode.SrcAtop);
                               btnConsultationType.Background = consultationTypeBgDrawable;
                               btnConsultationType.Visibility = ViewStates.Visible;
                           }
                           else
                           {
                               // Gone collapses the type badge's space. The action-required badge
                               // below uses Invisible, which keeps its slot in the layout.
                               btnConsultationType.Visibility = ViewStates.Gone;
                           }

                           if (isActionRequiredByAppUser(consultationState, Model.LastFollowupId != 0))
                           {
                               btnActionRequired.Text = Globalization.LocalizedString("BadgeActionRequired");


                               var actionRequiredBadgeBgDrawable = btnActionRequired.Background;
                               actionRequiredBadgeBgDrawable.Mutate().SetColorFilter(Android.Graphics.Color.ParseColor("#EF4836"), PorterDuff.Mode.SrcAtop);
                               btnActionRequired.Background = actionRequiredBadgeBgDrawable;
                               btnActionRequired.Visibility = ViewStates.Visible;
                           }
                           else
                           {
                               btnActionRequired.Visibility = ViewStates.Invisible;
                           }




                           // The section appears if either option is on. When both are on, the
                           // free follow-up text wins.
                           if (Model.IsFollowUpEnabled || Model.IsRequestNewConsultationEnabled)
                           {
                               followUpSection.Visibility = ViewStates.Visible;
                               followUpBtn.Visibility = ViewStates.Visible;
                               var followUpStringKey = "";
                               if (Model.IsFollowUpEnabled)
                                   followUpStringKey = Globalization.LocalizedString("StartFreeFollowup");
                               else if (Model.IsRequestNewConsultationEnabled)
                                   followUpStringKey = Globalization.LocalizedString("StartPaidFollowupAsFullConsultation");



                               followUpBtn.Text = followUpStringKey;
                           }
                           else
                           {
                               followUpSection.Visibility = ViewStates.Gone;
                               followUpBtn.Visibility = ViewStates.Gone;
                           }


                           handler = ((object sender, EventArgs e) =>
                           {

                               RequestFollowUpClicked(Model);
                           });
                           // The row's position is found by searching tableItems for the model,
                           // and that position is stored in the button's tag. The fragment itself
                           // is the click listener, so the tag is what tells one row's button from
                           // another.
                           var currentPosition = tableItems.IndexOf(Model);
                           followUpBtn.Tag = currentPosition;
                           followUpBtn.SetOnClickListener(this);
                       }
                       catch (Exception ex)
                       {
                           // A failure is logged and the partly filled cell is still returned, so
                           // one bad row does not break the list.
                           Logger.LogException(ex);
                       }

                       return convertView;
                   });
                    list.EmptyView = EmptyView;
                    list.Adapter = mAdapter;
                }
                else
                {
                    mAdapter.Items = tableItems;
                    mAdapter.NotifyDataSetChanged();
                }

                // The refresh spinner is stopped on both the first-bind path and the rebind path.
                PullToRefresh.Refreshing = false;


            }
            catch (Exception e)
            {
                // Errors in building or updating the adapter are shown to the user, not just
                // logged.
                DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(e));
            }
        }

        /// <summary>
        /// True only for Closed, Prescribed and MedicationCyclePrescribed.
        /// </summary>
        public bool isFollowUpEnabled(ConsultationState LastState)
        {
            return LastState == ConsultationState.Closed || LastState == ConsultationState.Prescribed || LastState == ConsultationState.MedicationCyclePrescribed;
        }

        public override bool isActionRequiredByAppUser(ConsultationState LastState, bool wasExtendedBefore)
        {

            // WaitingForUserPayment counts only when the consultation was not extended before. For
            // example, a session with that state and LastFollowupId 7 gets no action-required
            // badge.
            return (LastState == ConsultationState.Prescribed || LastState == ConsultationState.ClarifyRequest ||
                    LastState == ConsultationState.OpenAndRequestingTreatment ||
                    (LastState == ConsultationState.WaitingForUserPayment && !wasExtendedBefore));

        }

        public override void RequestFollowUpClicked(ConsultationSessionDto consult)
        {
            // If the doctor does not accept new consultations, no activity is opened and an alert
            // without a title is shown instead.
            if (consult.AvailabilityAcceptsNewConsults)
            {
                var intent = new Intent(Context, typeof(ProductRotatorActivity));
                intent.PutExtra("isPresented", true);
                intent.PutExtra("ProductSellerId", consult.SubscriberDocId);
                intent.PutExtra("ParentConsultationId", consult.ConsultationId);
                intent.PutExtra("DocSpecialtyId", consult.PrimarySpecialtyId);


                // The starting values are the follow-up product and NewFollowUp. They stay in
                // place when neither option is enabled.
                int productId = consult.FollowupProductId;
                var Type = MarketingTypeEnum.NewFollowUp;
                if (consult.IsFollowUpEnabled)
                {
                    productId = consult.FollowupProductId;
                    Type = MarketingTypeEnum.NewFollowUp;
                }
                else if (consult.IsRequestNewConsultationEnabled)
                {
                    Type = MarketingTypeEnum.RequestedFollowup;
                    // Only a subscriber who can use subscription benefits gets
                    // SubscribersConsultationProductId. Non-subscribers, and subscribers who
                    // cannot use their benefits, get ConsultationProdutId.
                    if (CurrentUser.isSubscriber)
                    {
                        if (!CurrentUser.CanUseSubscriptionBenefits)
                        {
                            productId = consult.ConsultationProdutId;
                        }
                        else
                        {
                            productId = consult.SubscribersConsultationProductId;
                        }
                    }
                    else
                    {
                        productId = consult.ConsultationProdutId;
                    }
                }

                intent.PutExtra("ProductId", productId);
                intent.PutExtra("MarketingType", Type.ToString());

                // The request code is the integer value of ActivityEnum.ProductRotatorActivity,
                // which identifies the result when it comes back.
                StartActivityForResult(intent, (int)Zaldazo.Droid.Core.ActivityEnum.ProductRotatorActivity);
            }
            else
            {
                DialogHelper.ShowAlert(Context, null, Globalization.LocalizedString("NotAcceptingConsults"));
            }

        }
    }
}
