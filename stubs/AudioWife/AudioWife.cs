// Stand-in for the AudioWife binding (namespace AudioWife): a small player for one audio clip that drives the
// play and pause views, a seek bar and the run-time label the app hands it. The stand-in plays no sound: it
// keeps the play/pause state and shows it on the views.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace AudioWife
{
    public class AudioWife : Java.Lang.Object
    {
        Context context;
        global::Android.Net.Uri uri;
        bool playing;
        View playView;
        View pauseView;
        SeekBar seekBar;
        TextView runTimeView;
        TextView totalTimeView;
        readonly List<View.IOnClickListener> playListeners = new List<View.IOnClickListener>();

        public AudioWife()
        {
        }

        /// <summary>Takes the clip at uri; the views are attached with the Set* calls that follow.</summary>
        public AudioWife Init(Context ctx, global::Android.Net.Uri uri)
        {
            if (uri == null)
                throw new ArgumentException("Uri cannot be null");
            context = ctx;
            this.uri = uri;
            playing = false;
            return this;
        }

        public AudioWife SetPlayView(View play)
        {
            if (play == null)
                throw new ArgumentException("PlayView cannot be null");
            playView = play;
            playView.Click += (sender, e) => Play();
            ShowState();
            return this;
        }

        public AudioWife SetPauseView(View pause)
        {
            if (pause == null)
                throw new ArgumentException("PauseView cannot be null");
            pauseView = pause;
            pauseView.Click += (sender, e) => Pause();
            ShowState();
            return this;
        }

        public AudioWife SetSeekBar(SeekBar seekBar)
        {
            this.seekBar = seekBar;
            if (seekBar != null)
                seekBar.Progress = 0;
            return this;
        }

        public AudioWife SetRuntimeView(TextView currentTime)
        {
            runTimeView = currentTime;
            return this;
        }

        public AudioWife SetTotalTimeView(TextView totalTime)
        {
            totalTimeView = totalTime;
            return this;
        }

        /// <summary>Adds a listener told when the play view is tapped, after playback has started.</summary>
        public AudioWife AddOnPlayClickListener(View.IOnClickListener listener)
        {
            playListeners.Add(listener);
            return this;
        }

        public void Pause()
        {
            playing = false;
            ShowState();
        }

        /// <summary>Drops the clip; Init must run again before it can play.</summary>
        public void Release()
        {
            playing = false;
            uri = null;
            context = null;
        }

        void Play()
        {
            if (uri == null)
                throw new InvalidOperationException("Uri cannot be null. Call init() before calling this method");
            playing = true;
            ShowState();
            foreach (var listener in playListeners)
                listener.OnClick(playView);
        }

        void ShowState()
        {
            if (playView != null)
                playView.Visibility = playing ? ViewStates.Gone : ViewStates.Visible;
            if (pauseView != null)
                pauseView.Visibility = playing ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
