// Stand-in for the SegmentedControl binding (namespace SegmentedControl.Core): a RadioGroup drawn as a row of
// joined segments; checking and listeners are the RadioGroup's own.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace SegmentedControl.Core
{
    public class SegmentedGroup : RadioGroup
    {
        public SegmentedGroup(Context context) : base(context)
        {
        }

        public SegmentedGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public SegmentedGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
