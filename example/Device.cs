// Plays the device: the boot, a subscriber, and a keyboard typing each stdin line.
using System;
using Android.Content;
using Android.Views;

namespace RientroForms.Droid
{
    static class Device
    {
        static void Main()
        {
            // The boot must come first: it starts MainActivity, which sets Context.Foreground for
            // the key events below.
            new BootCompletedBroadcastMessageReceiver().OnReceive(new Context(), new Intent("android.intent.action.BOOT_COMPLETED"));
            new KeyboardHook().TextReceived += (sender, text) => Console.WriteLine(sender.GetType().Name + ": " + text);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                foreach (var c in line)
                {
                    Context.Foreground.DispatchKeyEvent(new KeyEvent(KeyEventActions.Down, 0, c));
                }
                // Enter ends each stdin line so the activity hands that line's text to
                // subscribers.
                Context.Foreground.DispatchKeyEvent(new KeyEvent(KeyEventActions.Down, Keycode.Enter, '\n'));
            }
        }
    }
}
