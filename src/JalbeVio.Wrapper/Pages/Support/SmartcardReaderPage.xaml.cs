/*
 * Builds a compiled-XAML page whose bindings read from the view model passed to its constructor.
 */
using JalbeVio.Wrapper.ViewModels.Support;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalbeVio.Wrapper.Pages.Support
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SmartcardReaderPage : ContentPage
    {
        SmartcardReaderViewModel _viewModel;

        public SmartcardReaderPage(SmartcardReaderViewModel viewModel)
        {
            InitializeComponent();

            // Set after InitializeComponent so the XAML-declared bindings already exist; the same
            // instance stays in _viewModel.
            BindingContext = _viewModel = viewModel;
        }
    }
}
