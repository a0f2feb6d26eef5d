using JalbeVio.Wrapper.ViewModels.Support;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalbeVio.Wrapper.Pages.Support
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SupportPage : ContentPage
    {
        private SupportViewModel _viewModel;

        public SupportPage(SupportViewModel viewModel)
        {
            // Must run before setting BindingContext so the markup's elements exist to receive
            // bindings.
            InitializeComponent();

            // The same instance becomes the binding source and the kept field; a null argument
            // leaves bindings without a source.
            BindingContext = _viewModel = viewModel;
        }
    }
}
