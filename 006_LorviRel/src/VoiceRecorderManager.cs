/*
 * Records voice notes while a button is held down and reports progress and results to an
 * IOnRecordVoiceListener. On a press, VoiceRecorderManager first asks the soft keyboard to hide,
 * then checks or requests microphone and storage permissions, starts the shared AudioRecorder
 * writing an .m4a file, and runs a one-second countdown whose ticks are posted to a Handler.
 * Dragging the finger up past a threshold marks the note as cancelled, and releasing it stops the
 * recorder and reports the file with that cancelled flag. When the keyboard hide request reports
 * back, MyResultReceiver forwards the result to OnReceiveResult, which starts recording from
 * there. The fields mIsVoiceDown, finished and mIsVoiceStopNotify are shared by the touch handler
 * and the timer ticks, and they decide which of the two reports the finish.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Content.PM;
using Android.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Java.Lang;
using Java.IO;
using Java.Util.Concurrent;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.Core.App;

using Permission = Android.Content.PM.Permission;

namespace LorviRel
{
    /// <summary>
    /// Wraps one MediaRecorder at a time: StartRecording creates and configures a new one, and
    /// StopRecording stops it, releases it and clears the field.
    /// </summary>
    public class AudioRecorder : Java.Lang.Object, MediaRecorder.IOnInfoListener
    {
        MediaRecorder mRecorder;
        static AudioRecorder mInstance;
        static readonly string TAG = typeof(AudioRecorder).Name;
        /// <summary>
        /// Lazily created on first access and then reused, so every VoiceRecorderManager shares the
        /// same recorder field.
        /// </summary>
        public static AudioRecorder Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new AudioRecorder();
                }
                return mInstance;
            }
        }
        /// <summary>
        /// Info events such as reaching the maximum duration are ignored here; the manager's
        /// countdown decides when a note ends.
        /// </summary>
        public void OnInfo(MediaRecorder mr, [GeneratedEnum] MediaRecorderInfo what, int extra)
        {
        }
        /// <summary>
        /// Returns false when Prepare or Start throws, and the caller then reports the note as
        /// cancelled.
        /// </summary>
        public bool StartRecording(string fileName, int maxDurationMs)
        {
            // Allocate media for Audio recording
            mRecorder = new MediaRecorder();

            // MediaRecorder needs the source, then the output format, then the encoder set in this
            // order, or it throws an illegal state error.
            mRecorder.SetAudioSource(AudioSource.Mic);
            mRecorder.SetOutputFormat(OutputFormat.Mpeg4);
            mRecorder.SetAudioEncoder(AudioEncoder.Aac);

            // m4a encoding params
            mRecorder.SetAudioChannels(1);
            // Produces mono AAC at 44.1 kHz and 96 kbps inside an MPEG-4 container, which is why
            // callers name the file .m4a.
            mRecorder.SetAudioSamplingRate(44100);
            mRecorder.SetAudioEncodingBitRate(96000);
            mRecorder.SetOutputFile(fileName);
            // The manager passes Constants.MAX_CHAT_VOICE_LENGTH here, a hard cap of 300500 ms.
            mRecorder.SetMaxDuration(maxDurationMs);
            mRecorder.SetOnInfoListener(this);
            try
            {
                mRecorder.Prepare();
                mRecorder.Start();
            }
            catch (System.Exception)
            {
                Log.Error(TAG, "prepare() failed");

                return false;
            }

            return true;
        }

        /// <summary>
        /// A second call after a successful stop does nothing, because the first call sets
        /// mRecorder back to null.
        /// </summary>
        public void StopRecording()
        {
            if (mRecorder == null)
                return;

            try
            {
                mRecorder.Stop();
                mRecorder.Release();
                mRecorder = null;
            }
            catch (System.Exception)
            {
                Log.Error(TAG, "stop() failed");
            }
        }
    }

    public static class Constants
    {
        public static int MIN_CHAT_VOICE_SECONDS = 1;
        public static double MIN_CHAT_VIDEO_SECONDS = 1;
        public static int MAX_CHAT_VOICE_SECONDS = 300;
        /// <summary>
        /// 300 * 1000 + 500 = 300500 ms. The countdown's 300th tick fires at 300 s and runs 500 ms
        /// later, so the cap matches the moment the countdown reaches zero.
        /// </summary>
        public static int MAX_CHAT_VOICE_LENGTH = MAX_CHAT_VOICE_SECONDS * 1000 + 500;
    }

    /// <summary>
    /// Carries the view and touch event of a press through the keyboard hide request, so the result
    /// handler gets them along with the result code.
    /// </summary>
    public class MyResultReceiver : ResultReceiver
    {
        private IReceiver m_Receiver;
        private View m_View;
        private MotionEvent m_Args;

        public MyResultReceiver(Handler handler) : base(handler)
        {
        }

        /// <summary>
        /// Must be called before the receiver is passed to the input method; with no receiver set,
        /// results are dropped.
        /// </summary>
        public void SetData(IReceiver receiver, View view, MotionEvent args)
        {
            m_Receiver = receiver;
            m_View = view;
            m_Args = args;
        }

        protected override void OnReceiveResult(int resultCode, Bundle resultData)
        {
            if (m_Receiver != null)
            {
                m_Receiver.OnReceiveResult(resultCode, resultData, m_View, m_Args);
            }
        }
    }

    /// <summary>
    /// Turns touches on the record button into start, cancel-preview and finish callbacks, and
    /// drives a countdown of seconds left.
    /// </summary>
    public class VoiceRecorderManager : Java.Lang.Object, View.IOnTouchListener, IReceiver
    {
        /// <summary>
        /// Shared singleton, so only one note records at a time across all managers.
        /// </summary>
        AudioRecorder mAudioRecorder = AudioRecorder.Instance;
        ImageView mRecordVoiceButton;
        bool mSupportVoice;
        bool mIsVoiceMode;
        bool mIsVoiceDown;
        /// <summary>
        /// Set on release; the next timer tick sees it and shuts the countdown down.
        /// </summary>
        bool mIsVoiceStopNotify;
        /// <summary>
        /// Incremented on every tick since recording began, not only after release.
        /// </summary>
        int mVoiceStopDelayTimes;
        string mVoiceFilePath;

        public IOnSendClickListener mSendListener;
        public IOnRecordVoiceListener mRecordVoiceListener;

        /// <summary>
        /// Upward drag distance in dp; moving more than this above the press point marks the note
        /// as cancelled.
        /// </summary>
        float CANCEL_Y_OFFSET = 100;
        float downY;
        // keep a constant CANCEL_Y value all a time.
        IScheduledFuture mTimer;
        /// <summary>
        /// The single-thread scheduler behind mTimer, kept so StopRecording can shut it down.
        /// </summary>
        IScheduledExecutorService mTimerPool;
        /// <summary>
        /// Seconds left before the forced stop, counting down from MAX_CHAT_VOICE_SECONDS.
        /// </summary>
        int remainSeconds;
        /// <summary>
        /// True once the finish has been reported or the recording was abandoned; later ticks and
        /// releases then skip the finish callback.
        /// </summary>
        bool finished;

        AppCompatActivity ParentActivity;
        /// <summary>
        /// Created with the constructing thread's looper, so countdown ticks run on that thread,
        /// not on the scheduler thread.
        /// </summary>
        Handler handler = new Handler();
        Handler keyboardHandler = new Handler();
        Handler MinimunRecordingHandler = new Handler();
        Action mLongPressed;
        /// <summary>
        /// Request code passed to ActivityCompat.RequestPermissions, so the activity can match the
        /// permission result.
        /// </summary>
        public const int MIC_PERMISSION_REQUEST_CODE = 6;
        /// <summary>
        /// Static, so the press that triggered a permission request stays reachable outside this
        /// instance.
        /// </summary>
        public static View ClickedView;
        public static MotionEvent MotionEventArgs;
        /// <summary>
        /// Set when recording started after the keyboard hide result; while set, dragging up never
        /// marks the note as cancelled.
        /// </summary>
        bool isKeyboardHidden = false;

        public VoiceRecorderManager(AppCompatActivity parent)
        {
            ParentActivity = parent;
            // The touch listener goes on the emojiButton view, which serves as the record button.
            mRecordVoiceButton = parent.FindViewById<ImageView>(Resource.Id.emojiButton);
            mRecordVoiceButton.SetOnTouchListener(this);

            // When run, shows a hint toast on the UI thread.
            mLongPressed = () =>
             {
                 ParentActivity.RunOnUiThread(() =>
                 {
                     Toast.MakeText(parent, "Tap and Hold to record audio", ToastLength.Short).Show();
                 });
             };
        }

        #region Permission 
        /// <summary>
        /// True only if the microphone and the storage permissions for this Android version are
        /// granted.
        /// </summary>
        public static bool CheckPermissionForMicrophone(Activity context)
        {
            var micPermission = ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.RecordAudio);
            var rStoragePermission = ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.ReadExternalStorage);
            var wStoragePermission = ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.WriteExternalStorage);
            var storageImagePermission = ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.ReadMediaImages);
            var storageVideoPermission = ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.ReadMediaVideo);

            // On API 33 and above, media image and video access replaces the storage permissions.
            // If they are missing, the check still falls through to the rule below.
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Tiramisu)
            {
                if (micPermission == Permission.Granted && storageImagePermission == Permission.Granted && storageVideoPermission == Permission.Granted)
                {
                    return true;
                }
            }

            // From API 30 up only read access is checked; on API 29 and below write access is
            // needed too.
            if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Q)
            {
                if (micPermission == Permission.Granted && rStoragePermission == Permission.Granted)
                {
                    return true;
                }

                return false;
            }
            else
            {
                if (micPermission == Permission.Granted && rStoragePermission == Permission.Granted && wStoragePermission == Permission.Granted)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Asks for the same permission set that CheckPermissionForMicrophone checks for the
        /// running Android version.
        /// </summary>
        private static void RequestPermissionForMicrophoneAndStorage(Activity context)
        {
            string[] permissions;
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Tiramisu)
            {
                permissions = new string[] {
                        Android.Manifest.Permission.RecordAudio,
                        Android.Manifest.Permission.ReadMediaImages,
                        Android.Manifest.Permission.ReadMediaVideo
                    };
                ActivityCompat.RequestPermissions(context, permissions, MIC_PERMISSION_REQUEST_CODE);
                return;
            }

            if (Android.OS.Build.VERSION.SdkInt <= Android.OS.BuildVersionCodes.Q)
            {
                permissions = new string[] {
                        Android.Manifest.Permission.RecordAudio,
                        Android.Manifest.Permission.ReadExternalStorage,
                        Android.Manifest.Permission.WriteExternalStorage
                    };
            }
            else
            {
                permissions = new string[] {
                        Android.Manifest.Permission.RecordAudio,
                        Android.Manifest.Permission.ReadExternalStorage
                    };
            }

            ActivityCompat.RequestPermissions(context, permissions, MIC_PERMISSION_REQUEST_CODE);
            return;
        }

        #endregion Permission

        /// <summary>
        /// Starts an actual recording, once the keyboard is out of the way.
        /// </summary>
        public void OnKeyboardDownTouch(View v, MotionEvent e)
        {
            if (!CheckPermissionForMicrophone(ParentActivity))
            {
                // The press is stored and recording does not start; the user has to press again
                // once permission is granted.
                ClickedView = v;
                MotionEventArgs = e;
                RequestPermissionForMicrophoneAndStorage(ParentActivity);
                return;

            }

            // click down , start recording
            mIsVoiceDown = true;

            mIsVoiceStopNotify = false;
            mVoiceStopDelayTimes = 0;

            // The press height is kept in dp so the Move and Up handlers can compare drag distance
            // against CANCEL_Y_OFFSET.
            downY = Converter.px2dp(v.Context, e.GetY());
            if (mRecordVoiceListener != null)
            {
                mRecordVoiceListener.OnAudioRecordingStart(ParentActivity);
            }
            // generate a unique file name
            mVoiceFilePath = StorageUtils.TempDir + File.Separator + "voice_temp_"
                    + JavaSystem.CurrentTimeMillis().ToString() + ".m4a";

            // now synchronously start recording we'll 
            // need to start timer for the user indication 
            // on max seconds and updating the time recorded
            if (!mAudioRecorder.StartRecording(mVoiceFilePath, Constants.MAX_CHAT_VOICE_LENGTH))
            {
                mIsVoiceDown = false;
                // Ends the recording state shown above as a cancelled note, so nothing is sent.
                mRecordVoiceListener?.OnAudioRecordingFinish(ParentActivity, mVoiceFilePath, true);
                return;
            }

            // With MAX_CHAT_VOICE_SECONDS at 300, the listener first sees 300, then 299 after
            // about 1.5 s, and so on.
            remainSeconds = Constants.MAX_CHAT_VOICE_SECONDS;
            // Returns a ScheduledFuture. This future is for a scheduled event 
            // that is based off of wall clock time. In our case we fire the event 
            // every second until we reach the time limit and then we remove the future.
            var stpe = Executors.NewScheduledThreadPool(1);
            mTimerPool = stpe;
            // The first run comes 1 s after scheduling, then every second. Each run only posts the
            // real work to handler, 500 ms later.
            mTimer = stpe.ScheduleAtFixedRate(new Runnable(() =>
            {
                handler.PostDelayed(() =>
                {
                    // After a release, the next tick stops and cancels. If the release came before
                    // the first tick, the count is 1 and the tick returns at once. Otherwise it
                    // falls through with finished already true, so no callback fires.
                    mVoiceStopDelayTimes++;
                    if (mIsVoiceStopNotify && mVoiceStopDelayTimes >= 1)
                    {
                        mAudioRecorder.StopRecording();
                        mIsVoiceDown = false;

                        mTimer.Cancel(false);
                        stpe.Shutdown();
                        // A count of 2 or more means at least one tick already ran before the
                        // release.
                        if (mVoiceStopDelayTimes < 2)
                        {
                            return;
                        }
                    }

                    // After 300 ticks this reaches 0, at about 300.5 s after the press.
                    remainSeconds--;

                    if (remainSeconds == 0)
                    {
                        mAudioRecorder.StopRecording();
                    }

                    // Invoke the timer listener if the voice button 
                    // is still down and we are still within the duration
                    if (mRecordVoiceListener != null && finished == false)
                    {
                        // At zero the note is reported as a finished, not cancelled, recording.
                        // Any other value is sent as seconds left.
                        if (remainSeconds == 0)
                        {
                            mRecordVoiceListener.OnAudioRecordingFinish(ParentActivity, mVoiceFilePath, false);
                        }
                        else
                        {
                            mRecordVoiceListener.OnInfo(ParentActivity, remainSeconds);
                        }
                    }

                    // Reaching zero ends the session here, so a later release finds mIsVoiceDown
                    // false and returns without a second report.
                    if (remainSeconds == 0)
                    {
                        mTimer.Cancel(false);
                        stpe.Shutdown();
                        mIsVoiceDown = false;
                        finished = true;
                    }
                }, 500);

            }), 1, 1, TimeUnit.Seconds);

            // Set after scheduling, so a tick that ran first could not skip its callback; ticks
            // come at least 1.5 s after the press anyway.
            finished = false;
            if (mRecordVoiceListener != null)
            {
                mRecordVoiceListener.OnInfo(ParentActivity, remainSeconds);
            }
        }

        /// <summary>
        /// Reports the current or given file as a finished, not cancelled, note. An empty or null
        /// path keeps the last recorded file.
        /// </summary>
        public void SendMessage(string filepath = "")
        {
            if (mRecordVoiceListener != null)
            {
                if (!string.IsNullOrEmpty(filepath)) mVoiceFilePath = filepath;
                mRecordVoiceListener.OnAudioRecordingFinish(ParentActivity, mVoiceFilePath, false);
            }
        }

        /// <summary>
        /// Always true here; OnTouch checks the listener's own AllowRecording, not this one.
        /// </summary>
        public virtual bool AllowRecording()
        {
            return true;
        }

        /// <summary>
        /// Every action is consumed, so the button gets no other click or long-press handling.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            switch ((MotionEventActions)e.Action)
            {
                case MotionEventActions.Down:
                    // A press is ignored if the listener refuses it or if a recording is already
                    // running.
                    if (mRecordVoiceListener != null && !mRecordVoiceListener.AllowRecording())
                    {
                        return true;
                    }

                    if (mIsVoiceDown)
                    {
                        return true;
                    }

                    var imm = (InputMethodManager)v.Context.GetSystemService(Context.InputMethodService);
                    // A new receiver for each press, carrying this press's view and event, for
                    // when the keyboard reports its hide result.
                    var receiver = new MyResultReceiver(keyboardHandler);
                    receiver.SetData(this, v, e);
                    // If this returns false, recording starts at once. Otherwise it waits for
                    // OnReceiveResult.
                    bool keyboardWasHidden = imm.HideSoftInputFromWindow(v.WindowToken, HideSoftInputFlags.None, receiver);
                    Log.Info("Keyboard is hidden before caliing HideSoftInputFromWindow:" + keyboardWasHidden, "VoiceRecorderManager");
                    if (!keyboardWasHidden)
                    {
                        OnKeyboardDownTouch(v, e);
                    }
                    return true;
                case MotionEventActions.Move:
                    var ypos = Converter.px2dp(v.Context, e.GetY());
                    // Once recording started after the keyboard hide result, the cancel preview is
                    // always off.
                    if (isKeyboardHidden)
                    {
                        mRecordVoiceListener.WillCancel(false);
                    }
                    else if (downY - ypos > CANCEL_Y_OFFSET)
                    {
                        if (mRecordVoiceListener != null)
                        {
                            mRecordVoiceListener.WillCancel(true);
                        }
                    }
                    else
                    {
                        if (mRecordVoiceListener != null)
                        {
                            mRecordVoiceListener.WillCancel(false);
                        }
                    }
                    break;
                case MotionEventActions.Up:
                    if (!mIsVoiceDown)
                    {
                        return true;
                    }

                    // Marks the release for the timer, which shuts itself down on its next tick.
                    mIsVoiceStopNotify = true;
                    mAudioRecorder.StopRecording();

                    ypos = Converter.px2dp(v.Context, e.GetY());
                    if (mRecordVoiceListener != null && finished == false)
                    {
                        // The note counts as cancelled only if the finger was lifted more than 100
                        // dp above the press point and recording did not start after a keyboard
                        // hide. For example, a press at 400 dp and a release at 280 dp gives 120 >
                        // 100, so it is cancelled.
                        mRecordVoiceListener.OnAudioRecordingFinish(ParentActivity, mVoiceFilePath, !isKeyboardHidden && (downY - ypos > CANCEL_Y_OFFSET));

                    }

                    // Reset so the next press starts with the cancel gesture enabled again.
                    if (isKeyboardHidden == true)
                    {
                        isKeyboardHidden = false;
                    }

                    finished = true;
                    break;
                default:
                    break;
            }

            return true;
        }

        public void SetVoiceEnabled(bool enabled)
        {
        }

        /// <summary>
        /// Stops the voice note being recorded, if any: the recorder stops and the countdown ends, with no
        /// finish callback (the recording is dropped, as when the screen is left mid-recording).
        /// </summary>
        public void StopRecording()
        {
            if (!mIsVoiceDown)
                return;

            mAudioRecorder.StopRecording();
            mTimer?.Cancel(false);
            mTimerPool?.Shutdown();
            mIsVoiceDown = false;
            finished = true;
        }


        /// <summary>
        /// Called through MyResultReceiver with the hide request's result code, and the view and
        /// event of the press.
        /// </summary>
        public void OnReceiveResult(int resultCode, Bundle resultData, View v, MotionEvent e)
        {
            // Only result code 3 starts recording; any other code leaves the press without effect.
            if (resultCode == 3)
            {
                isKeyboardHidden = true;
                OnKeyboardDownTouch(v, e);
            }
        }
    }

    /// <summary>
    /// Converts pixel positions to density-independent units for the drag threshold.
    /// </summary>
    public static class Converter
    {
        public static int px2dp(Context context, float pxValue)
        {
            var scale = context.Resources.DisplayMetrics.Density;
            // Rounds to the nearest whole dp. For example, 300 px at density 2.0 gives 150 + 0.5,
            // which truncates to 150.
            return (int)(pxValue / scale + 0.5f);
        }
    }
}
