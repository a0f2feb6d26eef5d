// The host's screen: the shown Forms pages (side menu, detail, popup, alerts) written out as text, with the
// elements a command can reach numbered in the order they appear.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Stubs.Host
{
    internal sealed class Screen
    {
        private readonly StringBuilder _text = new StringBuilder();
        private bool _reachable = true;

        public readonly List<Element> Tappables = new List<Element>();
        public readonly List<Element> Entries = new List<Element>();
        public readonly List<Element> Pickers = new List<Element>();
        public readonly List<Element> Switches = new List<Element>();
        public readonly List<Xamarin.Forms.WebView> WebViews = new List<Xamarin.Forms.WebView>();

        public string Text => _text.ToString();

        /// <summary>
        /// The shown pages; under a popup only the popup's elements are reachable.
        /// </summary>
        public static Screen Build()
        {
            var screen = new Screen();
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            screen._text.AppendLine(new string('-', 60));
            screen._reachable = popup == null;
            if (Application.Current?.MainPage is Page main)
                screen.Page(main);
            else
                screen._text.AppendLine("(no page)");
            screen._reachable = true;
            if (popup != null)
            {
                screen._text.AppendLine("[popup on top]");
                screen.Page(popup);
            }
            foreach (var dialog in Program.Dialogs)
            {
                if (dialog is AlertArguments alert)
                    screen._text.AppendLine($"[alert] {alert.Title}: {alert.Message}   answer: {string.Join(" | ", new[] { alert.Accept, alert.Cancel }.Where(b => b != null))}");
                else if (dialog is ActionSheetArguments sheet)
                    screen._text.AppendLine($"[action sheet] {sheet.Title}   answer: {string.Join(" | ", sheet.Buttons.Append(sheet.Destruction).Append(sheet.Cancel).Where(b => b != null))}");
            }
            return screen;
        }

        private void Page(Page page)
        {
            // The shown page is on the platform, so its alerts are sent at once.
            page.IsPlatformEnabled = true;
            if (page is MasterDetailPage flyout)
            {
                if (flyout.IsPresented)
                {
                    _text.AppendLine("[side menu open]");
                    Page(flyout.Master);
                    _text.AppendLine("[end of side menu]");
                }
                Page(flyout.Detail);
            }
            else if (page is IPageContainer<Page> container)
            {
                Page(container.CurrentPage);
            }
            else
            {
                _text.AppendLine($"== {page.GetType().Name}{(string.IsNullOrEmpty(page.Title) ? "" : ": " + page.Title)} ==");
                View(page);
            }
        }

        private void View(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            switch (element)
            {
                case Label label when label.GestureRecognizers.OfType<TapGestureRecognizer>().Any():
                    Line($"[tap {Add(Tappables, label)}] {TextOf(label)}");
                    break;
                case Label label:
                    if (!string.IsNullOrEmpty(TextOf(label)))
                        Line(TextOf(label));
                    break;
                case Button button:
                    Line($"[button {Add(Tappables, button)}] {button.Text}{(button.IsEnabled ? "" : " (disabled)")}");
                    break;
                case Entry entry:
                    Line($"[entry {Add(Entries, entry)}] {(entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text)} ({entry.Placeholder})");
                    break;
                case Picker picker:
                    var items = picker.Items.Select((item, i) => i == picker.SelectedIndex ? $"*{item}*" : item);
                    Line($"[picker {Add(Pickers, picker)}] {(string.IsNullOrEmpty(picker.Title) ? "" : picker.Title + ": ")}{string.Join(" | ", items)}");
                    break;
                case Switch toggle:
                    Line($"[switch {Add(Switches, toggle)}] {(toggle.IsToggled ? "on" : "off")}");
                    break;
                case ActivityIndicator busy when busy.IsRunning:
                    Line("(busy...)");
                    break;
                case Xamarin.Forms.WebView web:
                    WebViews.Add(web);
                    Line($"[web view] {(web.Source as UrlWebViewSource)?.Url ?? (web.Source as HtmlWebViewSource)?.BaseUrl ?? "(html)"}");
                    var native = NativeOf(web);
                    if (native != null)
                        Line($"[android web view] {native.Url}   bridges: {string.Join(", ", native.JavascriptInterfaces.Keys)}");
                    break;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                View(child);
        }

        /// <summary>
        /// Icon-font glyphs (private use characters) show as [icon].
        /// </summary>
        private void Line(string text) => _text.AppendLine("  " + Regex.Replace(text, "[\uE000-\uF8FF]", "[icon]"));

        private int Add(List<Element> list, Element element)
        {
            if (!_reachable)
                return -1;
            list.Add(element);
            return list.Count - 1;
        }

        public static string TextOf(Element element) =>
            element is Label label ? label.FormattedText?.ToString() ?? label.Text : (element as Button)?.Text;

        /// <summary>
        /// The Android WebView the Forms platform's renderer shows for this Forms WebView, if it made one.
        /// </summary>
        public static global::Android.Webkit.WebView NativeOf(Xamarin.Forms.WebView web) =>
            Xamarin.Forms.Platform.Android.WebViewRenderer.Of(web)?.Control;

        /// <summary>
        /// Finds the element named at the start of <paramref name="command"/> (its number, or the longest name
        /// that matches); the words after it come back in <paramref name="rest"/>.
        /// </summary>
        public static Element Find(List<Element> elements, string command, Func<Element, string> name, out string rest)
        {
            var found = elements
                .SelectMany((e, i) => new[] { (e, key: i.ToString()), (e, key: name(e)?.Trim()) })
                .Where(c => !string.IsNullOrEmpty(c.key) && (string.Equals(command, c.key, StringComparison.OrdinalIgnoreCase) ||
                                                            command.StartsWith(c.key + " ", StringComparison.OrdinalIgnoreCase)))
                .OrderByDescending(c => c.key.Length)
                .FirstOrDefault();
            rest = found.e == null ? null : command.Substring(found.key.Length).Trim();
            return found.e;
        }
    }
}
