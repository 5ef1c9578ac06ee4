namespace RientroForms
{
    public delegate void TextEventHandler(object sender, string text);

    public interface IKeyboardHook
    {
        /// <summary>
        /// Raised once per Enter; while Enable is false, KeyboardHook delivers nothing.
        /// </summary>
        event TextEventHandler TextReceived;
        bool Enable { get; set; }
    }
}
