namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// How a voice call ended: whether it came in, and whether an incoming call was missed.
    /// </summary>
    public class CallRecordViewModel
    {
        public bool Incoming { get; set; }
        public bool Missed { get; set; }
    }
}
