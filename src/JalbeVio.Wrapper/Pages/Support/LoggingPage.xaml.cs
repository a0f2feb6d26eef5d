/*
 * Builds the compiled XAML layout in the constructor, then binds it to the supplied view model,
 * which may be null.
 */
namespace JalbeVio.Wrapper.Pages.Support
{
    using NLog;
    using ViewModels.Support;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoggingPage : ContentPage
    {
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();

        private readonly LoggingViewModel? _viewModel;

        /// <inheritdoc />
        public LoggingPage(LoggingViewModel? viewModel)
        {
            this.InitializeComponent();
            // The field and the BindingContext get the same instance, so XAML bindings created by
            // InitializeComponent resolve against it.
            this.BindingContext = this._viewModel = viewModel;
        }
    }
}
