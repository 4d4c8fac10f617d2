// Stand-in for Android: AndroidX.Fragment.App (Fragment, DialogFragment, FragmentActivity, FragmentManager,
// FragmentTransaction, FragmentPagerAdapter, FragmentStatePagerAdapter).
// The FragmentManager keeps its fragments by id/tag and, as on Android, moves them through their lifecycle with
// its host: Commit() runs on the main looper's queue, CommitNow() at once.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Fragment.App
{
    /// <summary>
    /// Fragments are held in each manager's added list and stepped one state at a time by Move as
    /// the host activity calls Created, Started, Resumed, Paused, Stopped and Destroyed. Child
    /// managers follow their parent fragment. Transactions collect ops that Run applies, recording
    /// a back-stack entry that PopBackStackImmediate undoes in reverse.
    /// </summary>
    public class Fragment : Java.Lang.Object, AndroidX.Lifecycle.ILifecycleOwner
    {
        private AndroidX.Lifecycle.Lifecycle lifecycle;

        public AndroidX.Lifecycle.Lifecycle Lifecycle => lifecycle ??= new AndroidX.Lifecycle.LifecycleFromState(() =>
            State >= FragmentManager.Resumed ? AndroidX.Lifecycle.Lifecycle.State.Resumed
            : State >= FragmentManager.Started ? AndroidX.Lifecycle.Lifecycle.State.Started
            : State >= FragmentManager.Attached ? AndroidX.Lifecycle.Lifecycle.State.Created
            : IsRemoving ? AndroidX.Lifecycle.Lifecycle.State.Destroyed : AndroidX.Lifecycle.Lifecycle.State.Initialized);

        internal int State;              // FragmentManager.Initializing .. Resumed
        internal FragmentManager Manager;
        internal int ContainerId;
        private FragmentManager childManager;
        private Bundle arguments;

        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal int ContentLayoutId { get; }

        public FragmentActivity Activity => Manager?.HostActivity;
        public Context Context => Manager?.HostActivity;
        public Bundle Arguments
        {
            get => arguments;
            set
            {
                // In AndroidX the setter throws only once the fragment's state has been saved;
                // this stub throws whenever the fragment is in a manager past Initializing, even
                // before any state is saved.
                if (Manager != null && State > FragmentManager.Initializing)
                    throw new Java.Lang.IllegalStateException("Fragment already added and state has been saved");
                arguments = value;
            }
        }
        public View View { get; private set; }
        public string Tag { get; internal set; }
        public bool IsRemoving { get; internal set; }
        public bool IsHidden { get; internal set; }
        public bool IsResumed => State >= FragmentManager.Resumed;
        public FragmentManager FragmentManager => Manager;
        public FragmentManager ChildFragmentManager => childManager ?? (childManager = new FragmentManager(this));
        public Resources Resources => RequireContext().Resources;
        public virtual bool UserVisibleHint { get; set; } = true;
        public bool HasOptionsMenu { get; set; }

        public FragmentActivity RequireActivity() => Activity ?? throw new Java.Lang.IllegalStateException("Fragment " + this + " not attached to an activity.");
        public Context RequireContext() => Context ?? throw new Java.Lang.IllegalStateException("Fragment " + this + " not attached to a context.");
        public void StartActivity(Intent intent) => RequireContext().StartActivity(intent);
        public void StartActivityForResult(Intent intent, int requestCode) => RequireActivity().StartActivityFromFragment(this, intent, requestCode);

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            => ContentLayoutId != 0 ? inflater.Inflate(ContentLayoutId, container, false) : null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnViewStateRestored(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnHiddenChanged(bool hidden) { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual void OnPrepareOptionsMenu(IMenu menu) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        internal void PerformCreateView(LayoutInflater inflater, ViewGroup container)
        {
            // Every creation callback here gets a null Bundle because this stub keeps no saved
            // state; AndroidX passes the saved state when a fragment is restored.
            View = OnCreateView(inflater, container, null);
            if (View != null)
            {
                container?.AddView(View);
                OnViewCreated(View, null);
            }
            OnActivityCreated(null);
            OnViewStateRestored(null);
        }

        internal void PerformDestroyView()
        {
            OnDestroyView();
            if (View?.Parent is ViewGroup parent) parent.RemoveView(View);
            View = null;
        }

        internal void MoveChildren(int state) => childManager?.MoveToState(state);

        public override string ToString() => GetType().Name + "{" + Tag + "}";
    }

    /// <summary>Holds fragments by container id and tag and moves them through their lifecycle with its host.</summary>
    public class FragmentManager : Java.Lang.Object
    {
        internal const int Initializing = 0, Attached = 1, Created = 2, ViewCreated = 3, Started = 4, Resumed = 5;

        private readonly List<Fragment> added = new List<Fragment>();
        private readonly List<List<(Fragment fragment, bool removed)>> backStack = new List<List<(Fragment, bool)>>();
        private readonly List<FragmentTransaction> pending = new List<FragmentTransaction>();
        private int state;

        internal FragmentManager(FragmentActivity activity) { hostActivity = activity; }
        internal FragmentManager(Fragment parent) { HostFragment = parent; }

        private readonly FragmentActivity hostActivity;
        internal FragmentActivity HostActivity => hostActivity ?? HostFragment?.Activity;
        internal Fragment HostFragment { get; }

        public IList<Fragment> Fragments => added.ToList();
        public int BackStackEntryCount => backStack.Count;

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public Fragment FindFragmentByTag(string tag) => tag == null ? null : added.LastOrDefault(f => f.Tag == tag);

        public bool ExecutePendingTransactions()
        {
            var any = false;
            while (pending.Count > 0)
            {
                var t = pending[0];
                pending.RemoveAt(0);
                Run(t);
                any = true;
            }
            return any;
        }

        public void PopBackStack() => new Handler(Looper.MainLooper).Post(() => PopBackStackImmediate());

        public bool PopBackStackImmediate()
        {
            ExecutePendingTransactions();
            if (backStack.Count == 0) return false;
            var last = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            for (var i = last.Count - 1; i >= 0; i--)
            {
                var (f, removed) = last[i];
                if (removed) AddFragment(f, f.ContainerId, f.Tag);
                else RemoveFragment(f);
            }
            return true;
        }

        internal void Enqueue(FragmentTransaction t)
        {
            pending.Add(t);
            new Handler(Looper.MainLooper).Post(() => { if (pending.Remove(t)) Run(t); });
        }

        internal void Run(FragmentTransaction t)
        {
            var record = new List<(Fragment, bool)>();
            foreach (var op in t.Ops)
            {
                switch (op.Cmd)
                {
                    case FragmentTransaction.OpCmd.Add:
                        AddFragment(op.Fragment, op.ContainerId, op.Tag);
                        record.Add((op.Fragment, false));
                        break;
                    case FragmentTransaction.OpCmd.Replace:
                        foreach (var old in added.Where(f => f.ContainerId == op.ContainerId).ToList())
                        {
                            RemoveFragment(old);
                            record.Add((old, true));
                        }
                        AddFragment(op.Fragment, op.ContainerId, op.Tag);
                        record.Add((op.Fragment, false));
                        break;
                    case FragmentTransaction.OpCmd.Remove:
                        RemoveFragment(op.Fragment);
                        record.Add((op.Fragment, true));
                        break;
                    case FragmentTransaction.OpCmd.Hide:
                        op.Fragment.IsHidden = true;
                        if (op.Fragment.View != null) op.Fragment.View.Visibility = ViewStates.Gone;
                        op.Fragment.OnHiddenChanged(true);
                        break;
                    case FragmentTransaction.OpCmd.Show:
                        op.Fragment.IsHidden = false;
                        if (op.Fragment.View != null) op.Fragment.View.Visibility = ViewStates.Visible;
                        op.Fragment.OnHiddenChanged(false);
                        break;
                }
            }
            if (t.BackStackName != null || t.AddedToBackStack) backStack.Add(record);
        }

        private void AddFragment(Fragment f, int containerId, string tag)
        {
            if (added.Contains(f)) return;
            f.Manager = this;
            f.ContainerId = containerId;
            f.IsRemoving = false;
            if (tag != null) f.Tag = tag;
            added.Add(f);
            Move(f, state);
        }

        private void RemoveFragment(Fragment f)
        {
            if (!added.Remove(f)) return;
            f.IsRemoving = true;
            Move(f, Initializing);
            f.Manager = null;
        }

        /// <summary>The host's state changed: bring every fragment along.</summary>
        internal void MoveToState(int newState)
        {
            state = newState;
            foreach (var f in added.ToList()) Move(f, newState);
        }

        private ViewGroup FindContainer(int id)
        {
            if (id == 0) return null;
            if (HostFragment != null) return HostFragment.View?.FindViewById(id) as ViewGroup;
            return HostActivity?.FindViewById(id) as ViewGroup;
        }

        private void Move(Fragment f, int target)
        {
            while (f.State < target)
            {
                switch (f.State)
                {
                    case Initializing: f.OnAttach(HostActivity); break;
                    case Attached: f.OnCreate(null); break;
                    case Created:
                        var inflater = LayoutInflater.From(HostActivity);
                        if (f is DialogFragment df) df.PerformCreateDialogView(inflater);
                        else f.PerformCreateView(inflater, FindContainer(f.ContainerId));
                        break;
                    case ViewCreated: f.OnStart(); (f as DialogFragment)?.ShowDialogOnStart(); break;
                    case Started: f.OnResume(); break;
                }
                f.State++;
                f.MoveChildren(f.State);
            }
            while (f.State > target)
            {
                f.MoveChildren(f.State - 1);
                switch (f.State)
                {
                    case Resumed: f.OnPause(); break;
                    case Started: f.OnStop(); (f as DialogFragment)?.HideDialogOnStop(); break;
                    case ViewCreated: f.PerformDestroyView(); break;
                    case Created: f.OnDestroy(); break;
                    case Attached: f.OnDetach(); break;
                }
                f.State--;
            }
        }

        internal bool DispatchOptionsItemSelected(IMenuItem item)
            => added.Any(f => f.HasOptionsMenu && !f.IsHidden && f.OnOptionsItemSelected(item));

        internal void DispatchActivityResult(int requestCode, Result resultCode, Intent data)
        {
            foreach (var f in added.ToList()) f.ChildFragmentManager.DispatchActivityResult(requestCode, resultCode, data);
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        internal enum OpCmd { Add, Replace, Remove, Hide, Show }
        internal readonly List<(OpCmd Cmd, Fragment Fragment, int ContainerId, string Tag)> Ops = new List<(OpCmd, Fragment, int, string)>();
        private readonly FragmentManager manager;
        private bool committed;

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        internal string BackStackName;
        internal bool AddedToBackStack;

        public FragmentTransaction Add(Fragment fragment, string tag) { Ops.Add((OpCmd.Add, fragment, 0, tag)); return this; }
        public FragmentTransaction Add(int containerViewId, Fragment fragment) { Ops.Add((OpCmd.Add, fragment, containerViewId, null)); return this; }
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) { Ops.Add((OpCmd.Add, fragment, containerViewId, tag)); return this; }
        public FragmentTransaction Remove(Fragment fragment) { Ops.Add((OpCmd.Remove, fragment, 0, null)); return this; }
        public FragmentTransaction AddToBackStack(string name) { AddedToBackStack = true; BackStackName = name; return this; }
        /// <summary>
        /// All four animation ids are ignored and nothing animates, unlike AndroidX, which plays
        /// them when the transaction's fragments change.
        /// </summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;

        private void Check()
        {
            if (committed) throw new Java.Lang.IllegalStateException("commit already called");
            committed = true;
        }

        /// <summary>
        /// No state-loss check is made, so this Commit never throws after the host's state is saved
        /// as AndroidX does, and it acts the same as CommitAllowingStateLoss.
        /// </summary>
        public int Commit() { Check(); manager.Enqueue(this); return AddedToBackStack ? manager.BackStackEntryCount : -1; }
        public int CommitAllowingStateLoss() => Commit();
        public void CommitNow() { Check(); manager.Run(this); }
        public void CommitNowAllowingStateLoss() => CommitNow();
    }

    public class DialogFragment : Fragment, IDialogInterfaceOnCancelListener, IDialogInterfaceOnDismissListener
    {
        public const int StyleNormal = 0;
        public const int StyleNoFrame = 2;

        private bool dismissed;

        public DialogFragment() { }
        protected DialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Dialog Dialog { get; private set; }
        /// <summary>
        /// Changing this after the dialog exists does not reach the dialog, unlike AndroidX, where
        /// setting it also updates the live dialog.
        /// </summary>
        public bool Cancelable { get; set; } = true;
        public bool ShowsDialog { get; set; } = true;
        public int Theme { get; private set; }

        /// <summary>
        /// The style is ignored and only the theme is kept, whereas AndroidX uses the style, such
        /// as StyleNoFrame, to pick the dialog's window features and default theme.
        /// </summary>
        public void SetStyle(int style, int theme) { Theme = theme; }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(RequireContext(), Theme);

        public virtual void Show(FragmentManager manager, string tag)
        {
            dismissed = false;
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public virtual int Show(FragmentTransaction transaction, string tag)
        {
            dismissed = false;
            return transaction.Add(this, tag).Commit();
        }

        public virtual void Dismiss()
        {
            if (dismissed) return;
            dismissed = true;
            Dialog?.Dismiss();
            FragmentManager?.BeginTransaction().Remove(this).CommitAllowingStateLoss();
        }

        public virtual void OnCancel(IDialogInterface dialog) { }
        public virtual void OnDismiss(IDialogInterface dialog)
        {
            if (!dismissed) Dismiss();
        }

        internal void PerformCreateDialogView(LayoutInflater inflater)
        {
            if (ShowsDialog)
            {
                Dialog = OnCreateDialog(null);
                Dialog.SetCancelable(Cancelable);
                Dialog.DismissEvent += (s, e) => OnDismiss(Dialog);
                Dialog.CancelEvent += (s, e) => OnCancel(Dialog);
                PerformCreateView(inflater, null);
                if (View != null) Dialog.SetContentView(View);
            }
            else
            {
                PerformCreateView(inflater, null);
            }
        }

        internal void ShowDialogOnStart() { if (Dialog != null && !dismissed) Dialog.Show(); }
        /// <summary>
        /// The dialog is only hidden on stop and is never dismissed when the view is destroyed,
        /// unlike AndroidX, which dismisses it in its view teardown.
        /// </summary>
        internal void HideDialogOnStop() { if (Dialog != null && Dialog.IsShowing) Dialog.Hide(); }
    }

    public class FragmentActivity : Activity, AndroidX.Lifecycle.ILifecycleOwner
    {
        private FragmentManager fragments;
        private AndroidX.Lifecycle.Lifecycle lifecycle;

        public AndroidX.Lifecycle.Lifecycle Lifecycle => lifecycle ??= new AndroidX.Lifecycle.LifecycleFromState(() =>
            IsDestroyed ? AndroidX.Lifecycle.Lifecycle.State.Destroyed
            : IsResumed ? AndroidX.Lifecycle.Lifecycle.State.Resumed
            : IsStarted ? AndroidX.Lifecycle.Lifecycle.State.Started
            : IsCreated ? AndroidX.Lifecycle.Lifecycle.State.Created : AndroidX.Lifecycle.Lifecycle.State.Initialized);
        private readonly Dictionary<int, Fragment> fragmentRequests = new Dictionary<int, Fragment>();

        public FragmentActivity() { }
        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentManager SupportFragmentManager => fragments ?? (fragments = new FragmentManager(this));

        internal void StartActivityFromFragment(Fragment fragment, Intent intent, int requestCode)
        {
            // AndroidX throws for request codes that use the upper 16 bits; here those bits are
            // masked away, so such a code comes back to the fragment changed.
            if (requestCode != -1)
            {
                // As on Android, the fragment's request goes out under a code the activity maps back to it.
                var code = (fragmentRequests.Count + 1) << 16 | (requestCode & 0xffff);
                fragmentRequests[code] = fragment;
                requestCode = code;
            }
            StartActivityForResult(intent, requestCode);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            if (fragmentRequests.TryGetValue(requestCode, out var f))
            {
                fragmentRequests.Remove(requestCode);
                f.OnActivityResult(requestCode & 0xffff, (int)resultCode, data);
                return;
            }
            base.OnActivityResult(requestCode, resultCode, data);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
            => base.OnOptionsItemSelected(item) || (fragments?.DispatchOptionsItemSelected(item) ?? false);

        /// <summary>As AndroidX does: back pops the fragment back stack first, and only then leaves the activity.</summary>
        public override void OnBackPressed()
        {
            if (fragments != null && fragments.PopBackStackImmediate()) return;
            base.OnBackPressed();
        }

        internal override void Created() { base.Created(); SupportFragmentManager.MoveToState(FragmentManager.ViewCreated); SupportFragmentManager.ExecutePendingTransactions(); }
        internal override void Started() { base.Started(); SupportFragmentManager.MoveToState(FragmentManager.Started); }
        internal override void Resumed() { base.Resumed(); SupportFragmentManager.MoveToState(FragmentManager.Resumed); }
        internal override void Paused() { base.Paused(); fragments?.MoveToState(FragmentManager.Started); }
        internal override void Stopped() { base.Stopped(); fragments?.MoveToState(FragmentManager.ViewCreated); }
        internal override void Destroyed() { base.Destroyed(); fragments?.MoveToState(FragmentManager.Initializing); }
    }

    /// <summary>Pager adapter whose pages are fragments kept in the manager (added once, detached never).</summary>
    public abstract class FragmentPagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
    {

        private readonly FragmentManager manager;

        protected FragmentPagerAdapter(FragmentManager fm) { manager = fm; }
        /// <summary>
        /// The behavior argument is ignored, so every page fragment is resumed; in AndroidX a
        /// resume-only-current behavior keeps pages other than the current one at Started.
        /// </summary>
        protected FragmentPagerAdapter(FragmentManager fm, int behavior) { manager = fm; }
        protected FragmentPagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract Fragment GetItem(int position);
        public virtual long GetItemId(int position) => position;

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var tag = "android:switcher:" + container.Id + ":" + GetItemId(position);
            var fragment = manager.FindFragmentByTag(tag);
            if (fragment == null)
            {
                fragment = GetItem(position);
                manager.BeginTransaction().Add(container.Id, fragment, tag).CommitNowAllowingStateLoss();
            }
            return fragment;
        }

        /// <summary>
        /// Empty here, so pages never leave the manager; AndroidX detaches the fragment, which
        /// destroys its view but keeps the fragment.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) { }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
    }

    /// <summary>Pager adapter whose pages are fragments added when shown and removed when destroyed.</summary>
    public abstract class FragmentStatePagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
    {

        private readonly FragmentManager manager;
        private readonly Dictionary<int, Fragment> fragments = new Dictionary<int, Fragment>();

        protected FragmentStatePagerAdapter(FragmentManager fm) { manager = fm; }
        /// <summary>
        /// The behavior argument is ignored here too, as in FragmentPagerAdapter.
        /// </summary>
        protected FragmentStatePagerAdapter(FragmentManager fm, int behavior) { manager = fm; }
        protected FragmentStatePagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            if (fragments.TryGetValue(position, out var existing)) return existing;
            var fragment = GetItem(position);
            fragments[position] = fragment;
            manager.BeginTransaction().Add(container.Id, fragment).CommitNowAllowingStateLoss();
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            fragments.Remove(position);
            // The fragment is removed without its state being saved, unlike AndroidX, which saves
            // each page's state here and restores it when that page is instantiated again.
            manager.BeginTransaction().Remove((Fragment)@object).CommitNowAllowingStateLoss();
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
    }
}
