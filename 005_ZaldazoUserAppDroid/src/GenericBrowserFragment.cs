/*
 * Adds a tenant filter header to the browser fragment and ties the activity's status-bar colour to
 * scrolling of ParentRecyclerView. OnCreateView finds the header views, wires the tenant click and
 * attaches a DiscoveryRecyclerScrollListener. OnStart, and the first successful attach, refresh
 * the colour after a short delay. OnStop clears the listener's static light flag and restores the
 * status bar to Resource.Color.npa.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Mobile.Foundation.CommonModels;
using ServiceStack;
using Zaldazo.Droid.Core;
using Timer = System.Threading.Timer;

namespace Zaldazo.UserApp.Droid
{
    public class GenericBrowserFragment : GenericBrowserFragmentBase
    {
        LinearLayout mLinTenants;
        DiscoveryInterceptableFrameLayout mFrameRoot;
        DiscoveryRecyclerScrollListener scrollListener;

        public GenericBrowserFragment() : base()
        {

        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Views are looked up only after the base has built the layout. A missing view throws and
        /// is logged, and the partly set-up view is still returned.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            try
            {
                mLinTenants = view.FindViewById<LinearLayout>(Resource.Id.linTenants);
                mFrameRoot  = view.FindViewById<DiscoveryInterceptableFrameLayout>(Resource.Id.frameRoot);
                tenantCountryNameLabel = view.FindViewById<TextView>(Resource.Id.tenantCountryNameLabel);
                tenantIconImageView = view.FindViewById<ImageView>(Resource.Id.tenantIconImageView);
                tenantCountryNameLabel.Typeface = TypeFaceCacheHelper.GetTypeFace(Activity, FontHelper.MainMediumFontName);
                HasDiscoveryHeader = true;

                mFrameRoot.SetTouchableView(mLinTenants);
                mLinTenants.Click -= (s, e) => OnTenantFilterItemClicked();
                mLinTenants.Click += (s, e) => OnTenantFilterItemClicked();
                AddScrollListener();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }

            return view;
        }

        public override void OnStart()
        {
            base.OnStart();  
            UpdateStatusBar();
        }

        public override void OnStop()
        {
            base.OnStop();
          
            // isStatusBarLight is static, so clearing it affects every
            // DiscoveryRecyclerScrollListener, not only this fragment's.
            DiscoveryRecyclerScrollListener.isStatusBarLight = false;
            try
            {
                UIHelpers.UpdateStatusBarColors(Activity, Resource.Color.npa, false);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public void AddScrollListener()
        {
            try
            {
                // The null check keeps repeated calls from stacking listeners. Nothing is attached
                // while ParentRecyclerView is null, and a later call can still attach one.
                if (scrollListener == null && ParentRecyclerView != null)
                {
                    scrollListener = new DiscoveryRecyclerScrollListener(Activity, ParentRecyclerView);
                    ParentRecyclerView.AddOnScrollListener(scrollListener);
                    UpdateStatusBar();
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public void RemoveScrollListener()
        {
            try
            {
                // A null ParentRecyclerView throws here and is logged. Clearing the field lets
                // AddScrollListener attach a fresh listener later.
                ParentRecyclerView.RemoveOnScrollListener(scrollListener);
                scrollListener = null;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        private void UpdateStatusBar()
        {
            try
            {
                // With no listener attached yet, the refresh is skipped entirely.
                if (scrollListener != null)
                {
                    Timer timer = null;
                    // One-shot timer: due time 50 ms and period 0, so the callback runs once on a
                    // pool thread, hence the hop to the UI thread. Declaring the variable first
                    // lets the callback dispose its own timer. scrollListener?. covers a listener
                    // removed during the delay.
                    timer = new Timer((state) =>
                    {
                        try
                        {
                            DiscoveryRecyclerScrollListener.isStatusBarLight = false;
                            Activity.RunOnUiThread(() => scrollListener?.UpdateStatusBarColor());
                            timer?.Dispose();
                        }
                        catch (Exception e)
                        {
                            Logger.LogException(e);
                        }
                    }, null, 50, 0);
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
    }
}
