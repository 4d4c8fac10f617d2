namespace LorviRel
{
    /// <summary>Where a bubble's message stands in its trip between sender and receiver.</summary>
    public enum DeliveryStatusType
    {
        Pending,
        Sent,
        Delivered,
        Read,
        Failed,
        DownloadFailed,
        UploadFailed,
        UploadBackgroundDone,
        Received,
        Sending,
        New,
    }

    /// <summary>Names match the app's own DestinationType, which is parsed into this one by name.</summary>
    public enum DestinationType
    {
        Incoming = 1,
        Outgoing = 2,
        System = 3,
    }

    /// <summary>The kind of a bubble's message: plain text or a voice note. Text is the same member as TEXT.</summary>
    public enum MessageType
    {
        TEXT,
        AUDIO,
        Text = TEXT,
    }

    /// <summary>Who sends: the user of this device. User is the same member as SELF.</summary>
    public enum UserType
    {
        SELF,
        User = SELF,
    }
}
