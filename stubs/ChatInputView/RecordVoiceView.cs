// Stand-in for Xamarin.Android.ChatInputView (namespace Xamarin.Android.ChatInputView.Lib.AudioRecordView): the overlay shown
// while a voice note records; it shows whether releasing now cancels and how many seconds remain.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Xamarin.Android.ChatInputView.Lib.AudioRecordView
{
    public class RecordVoiceView : LinearLayout
    {
        bool willCancel;
        int remainSeconds;

        public RecordVoiceView(Context context) : base(context)
        {
        }

        public RecordVoiceView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RecordVoiceView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>True shows the "release to cancel" state, false the recording state.</summary>
        public void SetState(bool willCancel)
        {
            this.willCancel = willCancel;
        }

        /// <summary>Seconds left before the recording reaches its limit.</summary>
        public void SetRemainIcons(int remainSeconds)
        {
            this.remainSeconds = remainSeconds;
        }
    }
}
