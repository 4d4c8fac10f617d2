/*
 * On device boot, starts ZaldazoFirebaseMessagingService as a foreground service on API 26 and
 * later and as a plain service below that. The attributes register the receiver for
 * BOOT_COMPLETED, make it direct-boot aware, and require senders to hold RECEIVE_BOOT_COMPLETED.
 */
using System;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Content.PM;
using Android.Graphics;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;
using Permission = Android.Content.PM.Permission;
using Environment = Android.OS.Environment;
using File = Java.IO.File;
using Android.Content.Res;

namespace Zaldazo.UserApp.Droid
{
    [BroadcastReceiver(DirectBootAware = true, Enabled = true, Exported = true, Name = "com.cyrovo.zaldazo.userapp.droid.FCMBootReceiver", Permission = "android.permission.RECEIVE_BOOT_COMPLETED")]
    [IntentFilter(new string[] { "android.intent.action.BOOT_COMPLETED" }, Categories = new[] { "android.intent.category.DEFAULT" })]
    public class FCMBootReceiver : BroadcastReceiver
    {
        static string TAG = "FCMBootReceiver";
        public override void OnReceive(Context context, Intent intent)
        {
            try
            {
                Log.Info(TAG, "OnReceive() called");
                // Android 8.0 (API 26) limits background service starts, so the foreground variant
                // is used, and Android then expects the started service to call StartForeground
                // promptly.
                if ((int)Android.OS.Build.VERSION.SdkInt >= 26)
                {
                    context.StartForegroundService(new Intent(context, typeof(ZaldazoFirebaseMessagingService)));
                    // On models whose name contains "nokia" in any letter case, a plain
                    // StartService is issued as well as the foreground start.
                    if (!string.IsNullOrEmpty(Android.OS.Build.Model) && Android.OS.Build.Model.ToLower().Contains("nokia"))
                    {
                        context.StartService(new Intent(context, typeof(ZaldazoFirebaseMessagingService)));
                    }
                }
                else
                {
                    context.StartService(new Intent(context, typeof(ZaldazoFirebaseMessagingService)));
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed so the boot broadcast does not crash the
                // app.
                Logger.LogException(ex);
            }
        }
    }
}
