// Stand-in of Rg.Plugins.Popup: PopupPage with the properties EidDialog sets in XAML, and PopupNavigation keeping the stack of shown popups.
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Animations;
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://rotorgames.com", "Rg.Plugins.Popup.Pages")]
[assembly: XmlnsDefinition("http://rotorgames.com", "Rg.Plugins.Popup.Animations")]

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty HasSystemPaddingProperty =
            BindableProperty.Create(nameof(HasSystemPadding), typeof(bool), typeof(PopupPage), true);

        public bool HasSystemPadding
        {
            get => (bool)GetValue(HasSystemPaddingProperty);
            set => SetValue(HasSystemPaddingProperty, value);
        }

        public IPopupAnimation Animation { get; set; }

        /// <summary>
        /// Called when the user taps outside the popup; true closes it.
        /// </summary>
        protected virtual bool OnBackgroundClicked()
        {
            // This always returns true. In the library, the default OnBackgroundClicked returns
            // the page's CloseWhenBackgroundIsClicked, which is true unless it is set otherwise.
            return true;
        }
    }
}

namespace Rg.Plugins.Popup.Animations
{
    public interface IPopupAnimation
    {
    }

    public enum MoveAnimationOptions
    {
        Center,
        Left,
        Right,
        Top,
        Bottom
    }

    /// <summary>
    /// Holds the animation settings; the stand-in host shows popups without animating them.
    /// </summary>
    public class ScaleAnimation : IPopupAnimation
    {
        public uint DurationIn { get; set; }
        public uint DurationOut { get; set; }
        public Easing EasingIn { get; set; }
        public Easing EasingOut { get; set; }
        public bool HasBackgroundAnimation { get; set; }
        public MoveAnimationOptions PositionIn { get; set; }
        public MoveAnimationOptions PositionOut { get; set; }
        public double ScaleIn { get; set; }
        public double ScaleOut { get; set; }
    }
}

namespace Rg.Plugins.Popup.Services
{
    using System;
    using Rg.Plugins.Popup.Pages;

    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task RemovePageAsync(PopupPage page, bool animate = true);
    }

    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupStackNavigation();
    }

    /// <summary>
    /// Keeps the shown popups, the top one last.
    /// </summary>
    public class PopupStackNavigation : IPopupNavigation
    {
        private readonly object _lock = new object();
        private readonly List<PopupPage> _stack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack
        {
            get
            {
                lock (_lock)
                {
                    return _stack.ToArray();
                }
            }
        }

        /// <summary>
        /// The animate flag is ignored and nothing appears on screen: the page is only recorded in
        /// the stack and given a parent. The library instead displays the popup on the platform,
        /// and animates it when animate is true.
        /// </summary>
        public Task PushAsync(PopupPage page, bool animate = true)
        {
            lock (_lock)
            {
                if (_stack.Contains(page))
                    throw new InvalidOperationException("The page has been pushed already.");
                _stack.Add(page);
            }
            page.Parent = Application.Current;
            return Task.CompletedTask;
        }

        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            lock (_lock)
            {
                if (!_stack.Remove(page))
                    throw new InvalidOperationException("The page has not been pushed yet or has been removed already.");
            }
            page.Parent = null;
            return Task.CompletedTask;
        }
    }
}
