namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// A timer that carries a value for its Elapsed handler.
    /// </summary>
    public class AppTimer : System.Timers.Timer
    {
        public object Data { get; set; }
    }
}
