using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;

namespace LorviRel
{
    /// <summary>Taps on a chat row: a media item opened, or a row held down.</summary>
    public interface OnItemClick
    {
        void onItemClicked(int position, View view, ChatMessageBubble message);
        void onItemLongClicked(int position, View view, View secondView, ChatMessageBubble message);
    }

    /// <summary>Follows a press-and-hold voice recording from start to finish.</summary>
    public interface IOnRecordVoiceListener
    {
        bool AllowRecording();
        void OnAudioRecordingStart(AppCompatActivity view);
        void OnAudioRecordingFinish(AppCompatActivity view, string fileName, bool cancelled);
        void OnInfo(AppCompatActivity view, int remainSeconds);
        void WillCancel(bool willCancel);
    }

    public interface IOnSendClickListener
    {
        void OnSendClick(View v);
    }

    /// <summary>Gets the keyboard-hide result together with the touch that asked for it.</summary>
    public interface IReceiver
    {
        void OnReceiveResult(int resultCode, Bundle resultData, View v, MotionEvent e);
    }
}
