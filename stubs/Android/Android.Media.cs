// Stand-in for Android: Android.Media (MediaPlayer, MediaRecorder, MediaMetadataRetriever, AudioManager,
// RingtoneManager, AudioAttributes). No sound is played or recorded: players keep their state, the recorder's
// output file grows with zero bytes at its bit rate while it records (the retriever tells its duration), the audio
// manager keeps its mode and flags.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Media
{
    public enum Mode
    {
        Invalid = -2,
        Current = -1,
        Normal = 0,
        Ringtone = 1,
        InCall = 2,
        InCommunication = 3,
    }

    public class AudioManager : Java.Lang.Object
    {
        internal AudioManager() { }

        public Mode Mode { get; set; } = Mode.Normal;
        public bool SpeakerphoneOn { get; set; }
    }

    public enum RingtoneType
    {
        Ringtone = 1,
        Notification = 2,
        Alarm = 4,
        All = 7,
    }

    public static class RingtoneManager
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type)
            => Android.Net.Uri.Parse("content://settings/system/" + (type == RingtoneType.Notification ? "notification_sound" : type == RingtoneType.Alarm ? "alarm_alert" : "ringtone"));
    }

    public enum AudioContentType
    {
        Unknown = 0,
        Speech = 1,
        Music = 2,
        Movie = 3,
        Sonification = 4,
    }

    public enum AudioUsageKind
    {
        Unknown = 0,
        Media = 1,
        VoiceCommunication = 2,
        Alarm = 4,
        Notification = 5,
        NotificationRingtone = 6,
    }

    public sealed class AudioAttributes : Java.Lang.Object
    {
        public AudioContentType ContentType { get; private set; }
        public AudioUsageKind Usage { get; private set; }

        public sealed class Builder : Java.Lang.Object
        {
            private readonly AudioAttributes a = new AudioAttributes();
            public Builder() { }
            public Builder SetContentType(AudioContentType contentType) { a.ContentType = contentType; return this; }
            public Builder SetUsage(AudioUsageKind usage) { a.Usage = usage; return this; }
            public AudioAttributes Build() => a;
        }
    }

    /// <summary>A player that keeps its source and state; it produces no sound, and a started player stays playing.</summary>
    public class MediaPlayer : Java.Lang.Object
    {
        public MediaPlayer() { }
        protected MediaPlayer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public static MediaPlayer Create(Context context, int resid) => new MediaPlayer { ResourceId = resid };

        internal int ResourceId { get; private set; }

        public bool IsPlaying { get; private set; }
        public bool Looping { get; set; }

        public void Start()
        {
            if (ResourceId == 0) throw new Java.Lang.IllegalStateException();
            IsPlaying = true;
        }
        public void Stop() => IsPlaying = false;
        public void Release() { IsPlaying = false; ResourceId = 0; }
    }

    public enum AudioSource
    {
        Default = 0,
        Mic = 1,
        VoiceUplink = 2,
        VoiceDownlink = 3,
        VoiceCall = 4,
        Camcorder = 5,
        VoiceRecognition = 6,
        VoiceCommunication = 7,
    }

    public enum OutputFormat
    {
        Default = 0,
        ThreeGpp = 1,
        Mpeg4 = 2,
        AmrNb = 3,
        AmrWb = 4,
        AacAdts = 6,
        Webm = 9,
    }

    public enum AudioEncoder
    {
        Default = 0,
        AmrNb = 1,
        AmrWb = 2,
        Aac = 3,
        HeAac = 4,
        AacEld = 5,
        Vorbis = 6,
        Opus = 7,
    }

    public enum MediaRecorderInfo
    {
        Unknown = 1,
        MaxDurationReached = 800,
        MaxFilesizeReached = 801,
    }

    /// <summary>
    /// Checks Android's call order (source, format, encoder, output, prepare, start); from Start to Stop the file
    /// at the output path grows by the encoding bit rate's bytes a second (zero bytes: no audio is captured).
    /// </summary>
    public class MediaRecorder : Java.Lang.Object
    {
        private enum State { Initial, SourceSet, FormatSet, Prepared, Recording, Released }
        private State state = State.Initial;
        private string outputFile;
        private bool encoderSet;
        private IOnInfoListener infoListener;
        private int bitRate = 12200;
        private long startedAt;
        private System.Threading.Timer writer;

        public MediaRecorder() { }

        public interface IOnInfoListener : IJavaObject, IDisposable
        {
            void OnInfo(MediaRecorder mr, [GeneratedEnum] MediaRecorderInfo what, int extra);
        }

        private void Require(State s) { if (state != s) throw new Java.Lang.IllegalStateException(); }

        public void SetAudioSource(AudioSource audioSource) { if (state > State.SourceSet) throw new Java.Lang.IllegalStateException(); state = State.SourceSet; }
        public void SetOutputFormat(OutputFormat outputFormat) { Require(State.SourceSet); state = State.FormatSet; }
        public void SetAudioEncoder(AudioEncoder audioEncoder) { Require(State.FormatSet); encoderSet = true; }
        public void SetAudioChannels(int numChannels) { }
        public void SetAudioSamplingRate(int samplingRate) { }
        public void SetAudioEncodingBitRate(int bitRate) => this.bitRate = bitRate;
        public void SetOutputFile(string path) { Require(State.FormatSet); outputFile = path; }
        public void SetMaxDuration(int maxDurationMs) { }
        public void SetOnInfoListener(IOnInfoListener listener) => infoListener = listener;

        public void Prepare()
        {
            Require(State.FormatSet);
            if (outputFile == null || !encoderSet) throw new Java.Lang.IllegalStateException();
            var dir = System.IO.Path.GetDirectoryName(outputFile);
            if (!string.IsNullOrEmpty(dir) && !System.IO.Directory.Exists(dir)) throw new Java.IO.IOException(outputFile + ": open failed: ENOENT");
            state = State.Prepared;
        }

        public void Start()
        {
            Require(State.Prepared);
            System.IO.File.WriteAllBytes(outputFile, new byte[0]);
            startedAt = System.Environment.TickCount64;
            state = State.Recording;
            writer = new System.Threading.Timer(_ => Write(), null, 100, 100);
        }

        public void Stop()
        {
            if (state != State.Recording) throw new Java.Lang.IllegalStateException();
            writer.Dispose();
            lock (this)
            {
                Write();
                state = State.Initial;
            }
            Recorded[System.IO.Path.GetFullPath(outputFile)] = System.Environment.TickCount64 - startedAt;
            encoderSet = false;
        }

        /// <summary>Length in milliseconds of each file recorded in this process, by its full path.</summary>
        internal static readonly System.Collections.Concurrent.ConcurrentDictionary<string, long> Recorded =
            new System.Collections.Concurrent.ConcurrentDictionary<string, long>();
        public void Release()
        {
            writer?.Dispose();
            lock (this) state = State.Released;
        }

        // Brings the file to the length recorded so far.
        private void Write()
        {
            lock (this)
            {
                if (state != State.Recording) return;
                var length = (System.Environment.TickCount64 - startedAt) * bitRate / 8 / 1000;
                using var file = new System.IO.FileStream(outputFile, System.IO.FileMode.Append);
                if (length > file.Length) file.Write(new byte[length - file.Length]);
            }
        }
    }

    public enum MetadataKey
    {
        Duration = 9,
        Mimetype = 12,
        VideoWidth = 18,
        VideoHeight = 19,
    }

    public enum Option
    {
        PreviousSync = 0,
        NextSync = 1,
        ClosestSync = 2,
        Closest = 3,
    }

    /// <summary>Opens a local media file; frames cannot be decoded here, so none is returned.</summary>
    public class MediaMetadataRetriever : Java.Lang.Object
    {
        private string source;

        public MediaMetadataRetriever() { }

        public void SetDataSource(string path)
        {
            if (path == null || !System.IO.File.Exists(path)) throw new Java.Lang.IllegalArgumentException();
            source = path;
        }
        public void SetDataSource(Context context, Android.Net.Uri uri) => SetDataSource(ContentResolver.LocalPath(uri));

        /// <summary>
        /// Only the MIME type can be told without decoding the file, and the duration of a file that
        /// MediaRecorder recorded here; other keys have no value here.
        /// </summary>
        public string ExtractMetadata(MetadataKey keyCode)
        {
            if (source == null) throw new Java.Lang.IllegalStateException();
            if (keyCode == MetadataKey.Mimetype)
                return Android.Webkit.MimeTypeMap.Singleton.GetMimeTypeFromExtension(System.IO.Path.GetExtension(source).TrimStart('.'));
            if (keyCode == MetadataKey.Duration && MediaRecorder.Recorded.TryGetValue(System.IO.Path.GetFullPath(source), out var ms))
                return ms.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return null;
        }

        public Android.Graphics.Bitmap GetFrameAtTime(long timeUs, Option option)
        {
            if (source == null) throw new Java.Lang.IllegalStateException();
            return null;
        }

        public void Release() => source = null;
    }
}

namespace Android.Media.Browse
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace Android.Media.Session
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}
