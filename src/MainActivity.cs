using System.Text;
using Android.App;
using Android.Views;

namespace RientroForms.Droid
{
    [Activity(Label = "Rientro", MainLauncher = true)]
    public class MainActivity : Activity
    {
        private readonly StringBuilder text = new StringBuilder();

        public override bool DispatchKeyEvent(KeyEvent e)
        {
            // Only key-down events count, so a press and its release add one character.
            if (e.Action == KeyEventActions.Down)
            {
                if (e.KeyCode == Keycode.Enter)
                {
                    // The Enter character itself is never buffered; the line is sent, then cleared
                    // for the next one.
                    KeyboardHook.OnTextReceived(this, text.ToString());
                    text.Clear();
                }
                else
                {
                    text.Append((char)e.UnicodeChar);
                }
            }
            return base.DispatchKeyEvent(e);
        }
    }
}
