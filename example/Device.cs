// Plays the Android device, the host's part and no more: the boot, the subscriber of the shared
// Forms code, and a keyboard that types each line of standard input, then Enter.
using System;
using Android.Content;
using Android.Views;

namespace RientroForms.Droid
{
    static class Device
    {
        static void Main()
        {
            new BootCompletedBroadcastMessageReceiver().OnReceive(new Context(), new Intent("android.intent.action.BOOT_COMPLETED"));
            new KeyboardHook().TextReceived += (sender, text) => Console.WriteLine(sender.GetType().Name + ": " + text);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                foreach (var c in line)
                {
                    Context.Foreground.DispatchKeyEvent(new KeyEvent(KeyEventActions.Down, 0, c));
                }
                Context.Foreground.DispatchKeyEvent(new KeyEvent(KeyEventActions.Down, Keycode.Enter, '\n'));
            }
        }
    }
}
