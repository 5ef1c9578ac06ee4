/*
 * Routes incoming text to subscribers through a static event and a static on/off switch, so every
 * KeyboardHook instance shares the same handlers and enabled state.
 */
using Android.Content;
using Android.OS;
using Android.Views.InputMethods;

namespace RientroForms.Droid
{
    public class KeyboardHook : IKeyboardHook
    {
        static private bool enabled = true;
        public KeyboardHook() { }
        static private event TextEventHandler textReceived;
        /// <summary>
        /// Entry point for text producers. Text is dropped when the hook is disabled or when no
        /// handler is attached.
        /// </summary>
        static public void OnTextReceived(object sender, string text)
        {
            if (Enabled)
            {
                if (textReceived != null)
                {
                    textReceived(sender, text);
                }
            }
        }

        public event TextEventHandler TextReceived
        {
            add { textReceived += value; }
            remove { textReceived -= value; }
        }
        /// <summary>
        /// Instance wrapper over the shared static flag, so changing it on one instance affects all
        /// of them.
        /// </summary>
        public bool Enable { get { return Enabled; } set { Enabled = value; } }
        public static bool Enabled { get { return enabled; } set { enabled = value; } }
    }
}
