// Stand-in for Android: Google.Android.Material.BottomSheet (BottomSheetBehavior, BottomSheetDialog,
// BottomSheetDialogFragment) and the Material namespaces named without a type used (BottomNavigation, Card, TextField).
// A behavior keeps its state and flags and tells its callbacks when the state changes.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Google.Android.Material.BottomSheet
{
    public class BottomSheetBehavior : Java.Lang.Object
    {
        public const int StateDragging = 1;
        public const int StateSettling = 2;
        public const int StateExpanded = 3;
        public const int StateCollapsed = 4;
        public const int StateHidden = 5;
        public const int StateHalfExpanded = 6;
        public const int PeekHeightAuto = -1;

        private static readonly ConditionalWeakTable<View, BottomSheetBehavior> behaviors = new ConditionalWeakTable<View, BottomSheetBehavior>();
        private readonly List<BottomSheetCallback> callbacks = new List<BottomSheetCallback>();
        private int state = StateCollapsed;
        private View sheet;

        public BottomSheetBehavior() { }
        protected BottomSheetBehavior(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The behavior attached to the sheet view (one per view).</summary>
        public static BottomSheetBehavior From(View view)
        {
            if (view == null) throw new Java.Lang.IllegalArgumentException("The view is not a child of CoordinatorLayout");
            var b = behaviors.GetValue(view, v => new BottomSheetBehavior());
            b.sheet = view;
            return b;
        }

        public bool Hideable { get; set; }
        public bool Draggable { get; set; } = true;
        public int PeekHeight { get; set; } = PeekHeightAuto;

        public int State
        {
            get => state;
            set
            {
                if (value == StateDragging || value == StateSettling)
                    throw new Java.Lang.IllegalArgumentException("STATE_" + (value == StateDragging ? "DRAGGING" : "SETTLING") + " should not be set externally.");
                if (!Hideable && value == StateHidden) return;
                if (state == value) return;
                state = value;
                foreach (var c in callbacks.ToArray()) c.OnStateChanged(sheet, value);
            }
        }

        public void SetBottomSheetCallback(BottomSheetCallback callback)
        {
            callbacks.Clear();
            if (callback != null) callbacks.Add(callback);
        }

        public abstract class BottomSheetCallback : Java.Lang.Object
        {
            protected BottomSheetCallback() { }
            protected BottomSheetCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public abstract void OnSlide(View bottomSheet, float slideOffset);
            public abstract void OnStateChanged(View bottomSheet, int newState);
        }
    }

    public class BottomSheetDialog : AndroidX.AppCompat.App.AppCompatDialog
    {
        private readonly BottomSheetBehavior behavior = new BottomSheetBehavior { Hideable = true };
        public BottomSheetDialog(Context context, int theme) : base(context, theme) { }

        public override void Show()
        {
            base.Show();
            if (behavior.State == BottomSheetBehavior.StateHidden) behavior.State = BottomSheetBehavior.StateCollapsed;
        }
    }

    public class BottomSheetDialogFragment : AndroidX.AppCompat.App.AppCompatDialogFragment
    {
        public BottomSheetDialogFragment() { }
        protected BottomSheetDialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override Dialog OnCreateDialog(Bundle savedInstanceState) => new BottomSheetDialog(Context, Theme);
    }
}

namespace Google.Android.Material.BottomNavigation
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace Google.Android.Material.Card
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace Google.Android.Material.TextField
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}
