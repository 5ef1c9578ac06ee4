// A plain stand-in for Mono.Android, which runs only on a device: the members called alone.
using System;

namespace Android.App
{
    public class BroadcastReceiverAttribute : Attribute
    {
    }

    public class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { }
    }

    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Android.Content.Context
    {
        /// <summary>
        /// Always returns false in this stub, whereas Android's Activity passes the event on to its
        /// window.
        /// </summary>
        public virtual bool DispatchKeyEvent(Android.Views.KeyEvent e)
        {
            return false;
        }
    }
}

namespace Android.Content
{
    public class Context
    {
        public static Android.App.Activity Foreground { get; private set; }
        public Context ApplicationContext { get { return this; } }
        public void StartActivity(Intent intent)
        {
            if ((intent.Flags & ActivityFlags.NewTask) == 0)
            {
                throw new InvalidOperationException("NewTask flag required");
            }
            Foreground = (Android.App.Activity)Activator.CreateInstance(intent.ActivityType);
        }
    }

    public class Intent
    {
        public Intent(string action) { Action = action; }
        public Intent(Context context, Type type) { ActivityType = type; }
        public string Action { get; }
        internal Type ActivityType { get; }
        public ActivityFlags Flags { get; private set; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
    }

    public enum ActivityFlags { NewTask = 0x10000000 }

    public abstract class BroadcastReceiver
    {
        public abstract void OnReceive(Context context, Intent intent);
    }
}

namespace Android.Widget
{
    public enum ToastLength { Short, Long }

    public class Toast
    {
        private string text;
        public static Toast MakeText(Android.Content.Context context, string text, ToastLength duration)
        {
            return new Toast { text = text };
        }
        /// <summary>
        /// Writes to standard output in this stub, whereas Android shows the text on screen.
        /// </summary>
        public void Show()
        {
            Console.WriteLine(text);
        }
    }
}

namespace Android.Views
{
    public enum KeyEventActions { Down, Up }

    public enum Keycode { Enter = 66 }

    public class KeyEvent
    {
        public KeyEvent(KeyEventActions action, Keycode keyCode, int unicodeChar)
        {
            Action = action;
            KeyCode = keyCode;
            UnicodeChar = unicodeChar;
        }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
        public int UnicodeChar { get; }
    }
}

namespace Android.OS { }

namespace Android.Views.InputMethods { }
