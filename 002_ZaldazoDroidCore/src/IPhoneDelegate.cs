using System.Collections.Generic;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Screens implement this to follow one call through its lifecycle: started, connected, then
    /// ended with its record and any error.
    /// </summary>
    public interface IPhoneDelegate
	{
        //user joins a call
        void CallStartedWithParams(IDictionary<string, string> info, bool incoming, bool fromTaskRouter);

        //successfully joined the call
        void CallConnected();

        //call is ending, handle destruction of the views
        void CallEndedWithRecord(CallRecordViewModel record, int errorCode, string errorMessage);
    }

    public enum IncomingCallUserResponse
    {
        /// <summary>
        /// Values are explicit, so code that stores or compares the numbers keeps working if
        /// members are reordered.
        /// </summary>
        Accept = 0,
        Ignore = 1,
        Reject = 2
    }
}
