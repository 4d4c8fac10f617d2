/*
 * Wraps callback-based PubNub history, publish and subscribe calls in Task<bool> results, sharing
 * one client that each method creates on first use through PubnubFactory. Each method runs on the
 * thread pool and completes a TaskCompletionSource from the success or error callback. Task.Run
 * unwraps the inner task, so callers await the PubNub outcome, not just the start of the call.
 * TrySetResult ignores every call after the first, so the first callback to fire decides the
 * result.
 */
using PubNubMessaging.Core;
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Zaldazo.Mobile.Foundation
{
    public static class PubnubHelper
    {
        /// <summary>
        /// Any caller may set this; once it is non-null it is reused and never rebuilt here.
        /// </summary>
        public static Pubnub PubnubClient { get; set; }


        public static Task<bool> FetchPubNubHistoryAsync(string channel, Action Callback = null)
        {
            return Task.Run(() =>
            {
                var taskCompletionSource = new TaskCompletionSource<bool>();
                PubnubClient = PubnubClient ?? PubnubFactory.CreatePubNubInstance();

                // Both bounds are ticks from PubnubUtilities, one for the current UTC time and one
                // for DateTime.MinValue, so the range reaches as far back as a DateTime can go;
                // 2000 is passed as the message count.
                var end_timetoken = PubnubUtilities.GetPubNubTimeToken(DateTime.UtcNow);
                var start_timetoken = PubnubUtilities.GetPubNubTimeToken(DateTime.MinValue);
                PubnubClient.DetailedHistory(channel, end_timetoken, start_timetoken, 2000, false,
                    (historyObject) =>
                    {
                        // Only a list result counts as success: Callback runs and the task becomes
                        // true, which makes the false below a no-op; any other result leaves false
                        // as the outcome.
                        if (historyObject is List<object>)
                        {
                            string jsonResult = JsonConvert.SerializeObject((historyObject as List<object>)[0]);
                            if (Callback != null) Callback();
                            taskCompletionSource.TrySetResult(true);
                        }

                        taskCompletionSource.TrySetResult(false);
                    },
                    (error) =>
                    {
                        taskCompletionSource.TrySetResult(false);

                    });

                return taskCompletionSource.Task;
            });
        }

        public static Task<bool> Publish(string channel, object msg, Action userCallback = null, Action errorCallback = null)
        {

          return Task.Run(() =>
            {
                var taskCompletionSource = new TaskCompletionSource<bool>();
                PubnubClient = PubnubClient ?? PubnubFactory.CreatePubNubInstance();

                // The user callback runs before the task completes, so its work is done by the
                // time an awaiting caller resumes; errorCallback likewise runs before the false
                // result.
                PubnubClient.Publish(channel, msg, false,
                    (result) =>
                    {
                        // Invoked on success; errors go to errorCallback.
                        if (userCallback != null) userCallback();

                        taskCompletionSource.TrySetResult(true);
                    },
                    (error) =>
                    {
                        if (errorCallback != null) errorCallback();

                        taskCompletionSource.TrySetResult(false);

                    });

                return taskCompletionSource.Task;
            });           
        }

        public static Task<bool> Subscribe(string channel, Action<object> userCallback = null, Action<PubnubClientError> errorCallback = null)
        {
            return Task.Run(() =>
            {
                var taskCompletionSource = new TaskCompletionSource<bool>();

                PubnubClient = PubnubClient ?? PubnubFactory.CreatePubNubInstance();

                PubnubClient.Subscribe(channel,
                    (subscribeLiveMsg) => 
                    {
                        if (userCallback != null) userCallback(subscribeLiveMsg);

                        // Completes at the latest on the first live message; later messages
                        // still reach userCallback.
                        taskCompletionSource.TrySetResult(true);
                    },
                    (connectObj) => 
                    {
                        // Subscribed: the returned task completes without waiting for traffic.
                        taskCompletionSource.TrySetResult(true);
                    },
                    (error) =>
                    {
                        // Errors reach errorCallback, passed as the error
                        // object.
                        if (errorCallback != null) errorCallback(error);

                        // An error after connect or a message leaves the task true, since the
                        // result is already set, but errorCallback still runs.
                        taskCompletionSource.TrySetResult(false);
                    });

                return taskCompletionSource.Task;
            });
        }


        /// <summary>
        /// Builds the per-user channel name; for example, user 42 gives "realtime_events_42".
        /// </summary>
        public static string GetUserRealTimeEventsChannelName(int userId)
        {
            return string.Format("realtime_events_{0}", userId);
        }
    }
}
