/*
 * Xamarin.Forms page that loads its compiled XAML layout, then binds it to the view model passed
 * to its constructor.
 */
using JalbeVio.Wrapper.ViewModels.Support;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalbeVio.Wrapper.Pages.Support
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HttpClientPage : ContentPage
    {
        HttpClientViewModel _viewModel;

        public HttpClientPage(HttpClientViewModel viewModel)
        {
            InitializeComponent();

            // Set after InitializeComponent, so the XAML controls already exist when their
            // bindings resolve.
            BindingContext = _viewModel = viewModel;
        }
    }
}
