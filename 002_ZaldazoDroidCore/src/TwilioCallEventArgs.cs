/*
 * Carries a Twilio call event's parameters as a name-to-value dictionary.
 */
using System;
using System.Collections.Generic;

namespace Zaldazo.Droid.Core
{
    public class TwilioCallEventArgs : EventArgs
    {
        public Dictionary<string, object> Params { get; set; }
    }
}
