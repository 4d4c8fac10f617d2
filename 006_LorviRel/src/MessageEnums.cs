namespace LorviRel
{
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
