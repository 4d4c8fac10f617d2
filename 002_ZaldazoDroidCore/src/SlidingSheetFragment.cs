/*
 * Shows a dialog that slides in from the right at three quarters of the screen width and holds a
 * stack of child fragments. A caller sets the root fragment with SetMainFragment.
 * OpenNestedFragment pushes further fragments onto the back stack with sliding animations. When
 * the dialog is dismissed, OnDismissEvent is raised with the root fragment.
 */
using System;
using Android.OS;
using AndroidX.Fragment.App;
using Android.Views;

namespace Zaldazo.Droid.Core
{
    public class SlidingSheetFragment : DialogFragment, ICommnuicateToChildFragment
    {
        /// <summary>
        /// This is the root child fragment, and it is the one handed to OnDismissEvent handlers.
        /// </summary>
        AndroidX.Fragment.App.Fragment mainFragment;

        public SlidingSheetFragment()
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var v = inflater.Inflate(Resource.Layout.filters_sliding_sheet_layout, container, false);
            // SetMainFragment must be called before the view is created, because the main fragment
            // is added here on first creation; after a restore the child manager brings it back.
            if (savedInstanceState == null)
                ChildFragmentManager.BeginTransaction().Add(Resource.Id.drawer_root_layout, mainFragment).Commit();
            return v;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            try
            {
                // The dialog style must be set before the dialog is created, which is why this
                // call is in OnCreate.
                SetStyle(StyleNoFrame, Resource.Style.SlidingDialogFragment);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            try
            {
                Dialog?.Window?.SetGravity(GravityFlags.Right);
                // The width is 75% of the screen; for example, 1080 px gives 810 px. The value -1
                // is the platform's match-parent size, so the height fills the window.
                Dialog?.Window?.SetLayout((int)(Resources.DisplayMetrics.WidthPixels * 0.75), -1);
                Dialog?.Window?.AddFlags(WindowManagerFlags.LayoutInScreen);
                Dialog?.Window?.AddFlags(WindowManagerFlags.Fullscreen);
                // Tapping outside the sheet dismisses it, which also goes through OnDismiss and
                // raises the event.
                Dialog?.SetCanceledOnTouchOutside(true);
                Dialog.Window.SetWindowAnimations(Resource.Style.SliderEnterAnimation);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public override void OnDismiss(Android.Content.IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            // Handlers receive the root fragment, not the nested fragment currently on top.
            OnDismissEvent?.Invoke(mainFragment);
        }

        public void OpenNestedFragment(AndroidX.Fragment.App.Fragment fragment)
        {
            try
            {
                if (fragment != null)
                {
                    // Each nested fragment is added on top of the existing ones instead of
                    // replacing them. AddToBackStack lets Back remove it again, using the pop
                    // animations given here.
                    ChildFragmentManager.BeginTransaction().SetCustomAnimations(Resource.Animation.sliding_enter, Resource.Animation.sliding_exit, Resource.Animation.sliding_enter, Resource.Animation.sliding_exit)
                                 .Add(Resource.Id.drawer_root_layout, fragment)
                                 .AddToBackStack(null)
                                 .Commit();
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public void SetMainFragment(AndroidX.Fragment.App.Fragment fragment)
        {
            mainFragment = fragment;
        }

        public void DismissSlidingSheet()
        {
            try
            {
                Dialog?.Dismiss();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public delegate void DismissEvent(AndroidX.Fragment.App.Fragment mainFragment);
        public event DismissEvent OnDismissEvent;
    }
}
