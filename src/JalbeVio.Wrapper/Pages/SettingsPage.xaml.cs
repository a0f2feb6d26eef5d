/*
 * Xamarin.Forms settings page that hands its SettingsViewModel a callback for showing alerts, then
 * binds to that view model.
 */
using JalbeVio.Wrapper.ViewModels;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalbeVio.Wrapper.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentPage
    {
        public SettingsPage(SettingsViewModel viewModel)
        {
            InitializeComponent();
            
            // The view model can raise a dialog by calling ShowAlertAction without holding a
            // reference to the page.
            viewModel.ShowAlertAction = async (title, message, button) => await ShowAlert(title, message, button);

            BindingContext = viewModel;
        }

        /// <summary>
        /// The task completes once the user dismisses the alert.
        /// </summary>
        private async Task ShowAlert(string title, string message, string buttonText)
        {
            await DisplayAlert(title, message, buttonText);
        }
    }
}
