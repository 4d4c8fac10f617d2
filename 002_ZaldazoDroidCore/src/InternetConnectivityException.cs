using System;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Thrown when a call needs the network and the device is offline.
    /// </summary>
    public class InternetConnectivityException : Exception
    {
        public InternetConnectivityException() { }

        public InternetConnectivityException(string message) : base(message) { }
    }
}
