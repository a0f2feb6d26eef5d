/*
 * Shows a XAML-compiled page whose bindings resolve against the view model passed to its
 * constructor.
 */
using JalbeVio.Wrapper.Defibrillators;
using JalbeVio.Wrapper.ViewModels.Support;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalbeVio.Wrapper.Pages.Support
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DefibrillatorPage : ContentPage
    {
        DefibrillatorViewModel _viewModel;

        public DefibrillatorPage(DefibrillatorViewModel viewModel)
        {
            InitializeComponent();
            // One instance serves as both the stored field and the binding context.
            BindingContext = _viewModel = viewModel;
        }
    }
}
