// Stand-in of Android.Widget.Toast: a shown toast reaches the host's screen.
using System;
using Android.Content;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class Toast : Java.Lang.Object
    {
        /// <summary>
        /// Raised with the text of each toast shown; the host prints it.
        /// </summary>
        public static Action<string> Shown;

        private string _text;

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { _text = text };

        public void Show()
        {
            Shown?.Invoke(_text);
        }
    }
}
