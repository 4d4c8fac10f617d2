/*
 * Receives the broadcast with the custom action and forwards its ItemId, ItemEntity and Content
 * extras to IncomingCallService as an ACTION_INCOMING_CALL start command. Broadcasts with any
 * other action are ignored.
 */
using System;
using Android.App;
using Android.Content;

namespace Zaldazo.Droid.Core.Modules.VideoCalls
{
    /// <summary>
    /// Name sets the Java class name used for registration. The action check in OnReceive is
    /// separate from it.
    /// </summary>
    [BroadcastReceiver(Name = "com.Incoming_Call.CUSTOM_INTENT")]
    public class IncomingCallBroadcastReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            if (intent.Action == "com.Incoming_Call.CUSTOM_INTENT")
            {
                var intentService = new Intent(context, typeof(IncomingCallService));
                // Missing extras are passed on as null.
                string itemId = intent.GetStringExtra("ItemId");
                intentService.PutExtra("ItemId", itemId);
                string itemEntity = intent.GetStringExtra("ItemEntity");
                intentService.PutExtra("ItemEntity", itemEntity);
                string content = intent.GetStringExtra("Content");
                intentService.PutExtra("Content", content);
                intentService.SetAction(VideoCallManager.ACTION_INCOMING_CALL);
                context.StartService(intentService);

            }


        }
    }
}
