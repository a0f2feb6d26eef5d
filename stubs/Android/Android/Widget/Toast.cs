// Stand-in of Android.Widget.Toast: a shown toast reaches the host's screen; a null context is refused as Android does.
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

        public static Toast MakeText(Context context, string text, ToastLength duration) =>
            context != null ? new Toast { _text = text } : throw new Java.Lang.NullPointerException("Toast.makeText: context is null");

        public void Show()
        {
            Shown?.Invoke(_text);
        }
    }
}
