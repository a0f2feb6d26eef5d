// Stand-in of Xam.Plugins.Clipboard: keeps the copied text in the process.
using System;
using Plugin.Clipboard.Abstractions;

namespace Plugin.Clipboard.Abstractions
{
    public interface IClipboard
    {
        void SetText(string text);
        string GetText();
    }
}

namespace Plugin.Clipboard
{
    public static class CrossClipboard
    {
        private static readonly Lazy<IClipboard> Implementation = new Lazy<IClipboard>(() => new MemoryClipboard());

        public static IClipboard Current => Implementation.Value;
    }

    public class MemoryClipboard : IClipboard
    {
        /// <summary>
        /// Unlike the plugin, text that other apps copy never appears here.
        /// </summary>
        private string _text;

        public void SetText(string text) => _text = text;

        public string GetText() => _text;
    }
}
