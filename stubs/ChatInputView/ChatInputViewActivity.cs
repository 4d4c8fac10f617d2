// Stand-in for Xamarin.Android.ChatInputView (namespace Xamarin.Android.ChatInputView.Lib): the base activity of
// the chat screen. Its content is the library's AudioRecordView, which holds the screen's own layout
// (GetContainerViewResId) above the message bar; sends, attachment picks and camera taps go to the subclass.
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Xamarin.Android.ChatInputView.Lib.AudioRecordView;
using RecordBar = Xamarin.Android.ChatInputView.Lib.AudioRecordView.AudioRecordView;

namespace Xamarin.Android.ChatInputView.Lib
{
    public abstract class ChatInputViewActivity : AppCompatActivity
    {
        /// <summary>True while a voice or video call runs; the message bar then offers no call of its own.</summary>
        public static bool IsCallActive { get; set; }

        /// <summary>The screen's own layout, inflated from GetContainerViewResId.</summary>
        protected View containerView;

        /// <summary>The library's AudioRecordView: the screen's layout and the message bar under it.</summary>
        protected View audioView;

        RecordBar recordBar;

        /// <summary>Layout resource of the screen shown above the message bar.</summary>
        protected abstract int GetContainerViewResId { get; }

        /// <summary>Receives exceptions raised while the library handles a tap.</summary>
        protected abstract Action<Exception> ActionOnException { get; }

        /// <summary>Called when the user sends the typed text (TEXT) or asks to send a recording (AUDIO).</summary>
        protected abstract void SendMessage(string msg, RecordBar.MessageType msgType);

        /// <summary>Called when a recording has been written to filepath.</summary>
        protected abstract void SendMessage(string msg, string filepath, RecordBar.MessageType msgType);

        public virtual void OnAttachmentClick(AttachmentOption attachmentOption)
        {
        }

        public virtual void OnCameraClick()
        {
        }

        /// <summary>Lets the app apply its font to the library's text views; tag names the font weight.</summary>
        public virtual void SetCustomFont(TextView sender, string tag, string asset = "")
        {
        }

        /// <summary>The text typed in the message box.</summary>
        public string MessageText
        {
            get { return recordBar?.MessageView.Text ?? string.Empty; }
        }

        /// <summary>Whether the message box takes input.</summary>
        public bool EnableEdit
        {
            get { return recordBar != null && recordBar.MessageView.Enabled; }
            set
            {
                if (recordBar != null)
                    recordBar.MessageView.Enabled = value;
            }
        }

        public void HideAttachmentOptionView()
        {
            if (recordBar != null)
                recordBar.AttachmentOptionsView.Visibility = ViewStates.Gone;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            recordBar = new RecordBar(this);
            containerView = LayoutInflater.Inflate(GetContainerViewResId, recordBar, false);
            recordBar.AddView(containerView, 0, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 0, 1f));
            audioView = recordBar;
            SetContentView(recordBar);

            SetCustomFont(recordBar.MessageView, "Regular");
            recordBar.SendView.Click += (sender, e) => Guard(() =>
            {
                var text = MessageText;
                if (string.IsNullOrWhiteSpace(text))
                    return;
                SendMessage(text, RecordBar.MessageType.TEXT);
                recordBar.MessageView.Text = string.Empty;
            });
            recordBar.AttachmentView.Click += (sender, e) => Guard(() =>
            {
                var options = recordBar.AttachmentOptionsView;
                options.Visibility = options.Visibility == ViewStates.Visible ? ViewStates.Gone : ViewStates.Visible;
            });
            recordBar.CameraView.Click += (sender, e) => Guard(OnCameraClick);
            recordBar.AttachmentOptionPicked = option => Guard(() =>
            {
                HideAttachmentOptionView();
                OnAttachmentClick(option);
            });
        }

        void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ActionOnException?.Invoke(ex);
            }
        }
    }
}
