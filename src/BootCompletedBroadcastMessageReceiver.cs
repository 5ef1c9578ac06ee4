/*
 * Relaunches the app after the device boots: the receiver, filtered to the boot-completed action,
 * shows a long toast and then starts MainActivity.
 */
using Android.App;
using Android.Content;
using Android.Widget;

namespace RientroForms.Droid
{
    [BroadcastReceiverAttribute]
    [IntentFilter(new[] { "android.intent.action.BOOT_COMPLETED" })]
    class BootCompletedBroadcastMessageReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            if (intent.Action == "android.intent.action.BOOT_COMPLETED")
            {
                Toast.MakeText(context, "Rientro application catches the BootCompleted broadcast message", ToastLength.Long).Show();
                // NewTask is needed because the activity is started from a receiver's context
                // rather than from an activity, so there is no existing task to join.
                context.ApplicationContext.StartActivity(new Intent(context, typeof(MainActivity)).AddFlags(ActivityFlags.NewTask));
            }
        }
    }
}
