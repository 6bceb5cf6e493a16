/*
 * Receives push messages and registration results for the app. The broadcast receiver accepts
 * receive, retry and registration intents only from senders that hold the send permission, and
 * hands them to PushHandlerService through the library base class. The service reports
 * registration changes to the app's server and keeps the token in SettingManager. Each incoming
 * message becomes a status-bar notification that opens MainActivity.
 */
using System;
using System.Text;
using Android.OS;
using Android.Util;
using PushSharp.Client;
using Android.App;
using Android.Content;
using Android.Support.V4.App;
using ZENVAREL.Core.BL.Managers;
using ZENVAREL.Core.SAL;

namespace ZENVAREL.Droid
{
    [BroadcastReceiver(Permission = "com.google.android.c2dm.permission.SEND")]
    [IntentFilter(new string[] { "com.google.android.c2dm.intent.RECEIVE" }, Categories = new string[] { "@PACKAGE_NAME@" })]
    [IntentFilter(new string[] { "com.google.android.gcm.intent.RETRY" }, Categories = new string[] { "@PACKAGE_NAME@" })]
    [IntentFilter(new string[] { "com.google.android.c2dm.intent.REGISTRATION" }, Categories = new string[] { "@PACKAGE_NAME@" })]
    public class PushHandlerBroadcastReceiver : PushHandlerBroadcastReceiverBase<PushHandlerService>
    {
        public const string TAG = "ZENVAREL-GCM";
        public PushHandlerBroadcastReceiver()
        {
        }

        // The same array is used when MainActivity requests registration and when the service is
        // constructed, so both use the same sender.
        public static string[] SENDER_IDS = new string[] { "YOUR_GCM_SENDER_ID" };
    }

    [Service]
    public class PushHandlerService : PushHandlerServiceBase
    {
        public PushHandlerService() : base(PushHandlerBroadcastReceiver.SENDER_IDS) { }

        protected override void OnRegistered(Context context, string registrationId)
        {            
            Log.Verbose(PushHandlerBroadcastReceiver.TAG, "GCM Registered: " + registrationId);
            NotificationService ns = new NotificationService();
            // The server is told first and the token is saved only after RegisterDevice returns,
            // so a call that throws leaves no stored token.
            ns.RegisterDevice(registrationId);
            ZENVAREL.Core.BL.Managers.SettingManager.NotificationToken = registrationId;            
        }

        protected override void OnUnRegistered(Context context, string registrationId)
        {            
            Log.Verbose(PushHandlerBroadcastReceiver.TAG, "GCM Unregistered: " + registrationId);
            NotificationService ns = new NotificationService();
            ns.UnRegisterDevice(registrationId);
            // Clearing the token marks the device as unregistered for the rest of the app.
            ZENVAREL.Core.BL.Managers.SettingManager.NotificationToken = null;            
        }

        protected override void OnMessage(Context context, Intent intent)
        {
            Log.Info(PushHandlerBroadcastReceiver.TAG, "GCM Message Received!");

            var msg = new StringBuilder();
            String alert = null;

            Log.Verbose(PushHandlerBroadcastReceiver.TAG, "OnMessage: " + intent.Action);

            if (intent != null && intent.Extras != null)
            {
                // Only the alert text is used. If no alert key arrives, the notification is shown
                // with null text.
                foreach (string key in intent.Extras.KeySet())
                {
                    switch(key)
                    {
                        case "alert":
                            alert = intent.Extras.GetString(key);
                            break;
                        case "badge":
                            int badge = intent.Extras.GetInt(key);
                            break;
                    }
                }
            }
            
            createNotificationV4("Civic Advocacy Alliance", alert);
        }

        protected override bool OnRecoverableError(Context context, string errorId)
        {
            Log.Warn(PushHandlerBroadcastReceiver.TAG, "Recoverable Error: " + errorId);
            // The base class's return value decides whether the library retries after this error.
            return base.OnRecoverableError(context, errorId);
        }

        protected override void OnError(Context context, string errorId)
        {
            Log.Error(PushHandlerBroadcastReceiver.TAG, "GCM Error: " + errorId);
        }

        private void createNotificationV4(string title, string desc)
        {
            NotificationCompat.Builder builder = new NotificationCompat.Builder(this)
                .SetSmallIcon(Resource.Drawable.dog)
                .SetContentTitle(title)
                .SetContentText(desc)
                .SetTicker("ZENVAREL: " + desc)
                .SetContentIntent(PendingIntent.GetActivity(this, 0, new Intent(this, typeof(MainActivity)), 0))
                .SetAutoCancel(true);

            var mNotificationManager = (NotificationManager)GetSystemService (Context.NotificationService);           
            // A fixed id of 1 means each new message replaces the previous notification instead of
            // adding another; NewsActivity.OnResume cancels it.
            mNotificationManager.Notify(1, builder.Build());
        }
    }
}
