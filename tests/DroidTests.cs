using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Xunit;

namespace RientroForms.Droid.Tests
{
    public class DroidTests
    {
        [Fact]
        public void BootCompletedShowsToastAndStartsMainActivity()
        {
            // The stub Toast writes to the console, so captured output shows exactly which toasts
            // appeared.
            var output = new StringWriter();
            Console.SetOut(output);
            var receiver = new BootCompletedBroadcastMessageReceiver();
            receiver.OnReceive(new Context(), new Intent("android.intent.action.BOOT_COMPLETED"));
            var activity = Assert.IsType<MainActivity>(Context.Foreground);
            // A non-boot action must neither toast nor start a new activity, so Foreground stays
            // the same instance.
            receiver.OnReceive(new Context(), new Intent("android.intent.action.SCREEN_ON"));
            Assert.Same(activity, Context.Foreground);
            // Exactly one toast line is expected, from the boot broadcast alone.
            Assert.Equal("Rientro application catches the BootCompleted broadcast message\n", output.ToString());
        }

        [Fact]
        public void KeysTypedOnMainActivityReachSubscribersWhileEnabled()
        {
            var hook = new KeyboardHook();
            var received = "";
            hook.TextReceived += (sender, text) => received += sender.GetType().Name + ":" + text + ";";
            var activity = new MainActivity();
            // The same keys are typed once enabled and once disabled, so only the enabled pass may
            // arrive.
            foreach (var enable in new[] { true, false })
            {
                hook.Enable = enable;
                activity.DispatchKeyEvent(new KeyEvent(KeyEventActions.Down, 0, 'A'));
                activity.DispatchKeyEvent(new KeyEvent(KeyEventActions.Up, 0, 'A'));
                activity.DispatchKeyEvent(new KeyEvent(KeyEventActions.Down, 0, '1'));
                activity.DispatchKeyEvent(new KeyEvent(KeyEventActions.Down, Keycode.Enter, '\n'));
            }
            hook.Enable = true;
            // The sender is the activity, not the hook, and the Up event added nothing.
            Assert.Equal("MainActivity:A1;", received);
        }

        [Fact]
        public async Task BytesAndStreamsRoundTripAndWrongKeyFails()
        {
            ICryptoServices crypto = new CryptoServices();
            var data = Encoding.UTF8.GetBytes("photo 0042");
            var encrypted = crypto.Encrypt("s3cret", data);
            Assert.Equal(data, crypto.Decrypt("s3cret", encrypted));
            Assert.Throws<CryptographicException>(() => crypto.Decrypt("other", encrypted));
            var stream = await crypto.Encrypt("s3cret", new MemoryStream(data));
            // Encryption must be repeatable: the stream form yields exactly the bytes the array
            // form gave for the same key and data.
            Assert.Equal(encrypted, ((MemoryStream)stream).ToArray());
            Assert.Equal("photo 0042", new StreamReader(await crypto.Decrypt("s3cret", stream)).ReadToEnd());
        }

        [Fact]
        public void FileNames()
        {
            IFileName fileName = new FileName();
            Assert.Equal("A0042.jpg", fileName.Get("A0042", false, false));
            Assert.Equal(Path.Combine("A004", "A0042.jpg"), fileName.Get("A0042", true, false));
            Assert.Equal("A1.jpg", fileName.Get("A1", true, false));
            var name = fileName.Get("A0042", false, true);
            // An encrypted name is 32 uppercase hex characters, and its split folder is the first
            // two of them.
            Assert.Matches("^[0-9A-F]{32}\\.jpg$", name);
            Assert.Equal(Path.Combine(name.Substring(0, 2), name), fileName.Get("A0042", true, true));
        }
    }
}
