// Stand-in of Xamarin.Forms.Platform.Android's activity and renderers: LoadApplication runs the app's
// lifecycle, and a Forms WebView shown on a page gets its exported renderer with an Android WebView.
using System;
using System.Linq;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        public Application Application { get; private set; }

        protected void LoadApplication(Application application)
        {
            Application = application;
            application.DescendantAdded += (sender, e) => ShowRenderers(e.Element);
            ShowRenderers(application);
            application.SendStart();
        }

        protected override void OnPause()
        {
            base.OnPause();
            Application?.SendSleep();
        }

        protected override void OnResume()
        {
            base.OnResume();
            Application?.SendResume();
        }

        /// <summary>
        /// Gives each WebView in the element's tree the renderer registered for it.
        /// </summary>
        private void ShowRenderers(Element element)
        {
            // Only WebViews get renderers here; Xamarin.Forms creates one for every visual element
            // on a page.
            foreach (var webView in new[] { element }.Concat(element.Descendants()).OfType<WebView>().Where(w => WebViewRenderer.Of(w) == null))
            {
                var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(webView, this) ?? new WebViewRenderer(this);
                renderer.SetElement(webView);
            }
        }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public interface IVisualElementRenderer : IRegisterable
    {
        void SetElement(VisualElement element);
    }

    public abstract class ViewRenderer<TView, TNativeView> : IVisualElementRenderer where TView : View where TNativeView : global::Android.Views.View
    {
        protected ViewRenderer(Context context)
        {
            Context = context;
        }

        protected Context Context { get; }

        public TView Element { get; private set; }

        public TNativeView Control { get; private set; }

        public void SetElement(VisualElement element)
        {
            var old = Element;
            Element = (TView)element;
            OnElementChanged(new ElementChangedEventArgs<TView>(old, Element));
        }

        protected void SetNativeControl(TNativeView control) => Control = control;

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
        }
    }

    /// <summary>
    /// Renders a Forms WebView as an Android WebView that loads the element's URL source.
    /// </summary>
    public class WebViewRenderer : ViewRenderer<WebView, global::Android.Webkit.WebView>
    {
        private static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(WebViewRenderer), typeof(WebViewRenderer), null);

        public WebViewRenderer() : this(Forms.Context)
        {
        }

        public WebViewRenderer(Context context) : base(context)
        {
        }

        public static WebViewRenderer Of(WebView webView) => (WebViewRenderer)webView.GetValue(RendererProperty);

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            if (Control == null)
            {
                // The native view gets no WebViewClient or WebChromeClient here, while the
                // Xamarin.Forms renderer sets its own.
                SetNativeControl(new global::Android.Webkit.WebView(Context));
            }
            if (e.NewElement != null)
            {
                e.NewElement.SetValue(RendererProperty, this);
                e.NewElement.PropertyChanged += (sender, args) =>
                {
                    if (args.PropertyName == WebView.SourceProperty.PropertyName)
                    {
                        Load();
                    }
                };
                Load();
            }
        }

        private void Load()
        {
            // Only URL sources load; Xamarin.Forms also loads an HtmlWebViewSource's HTML as data.
            if (Element.Source is UrlWebViewSource source)
            {
                Control.LoadUrl(source.Url);
            }
        }
    }
}
