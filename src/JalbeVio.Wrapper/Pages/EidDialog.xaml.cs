using System.Threading;
using System.Threading.Tasks;
using JalbeVio.Wrapper.Resources;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalbeVio.Wrapper.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EidDialog : PopupPage
    {
        public bool UserPressedCancel;
        private CancellationTokenSource _cancellationToken;
        private Task _autoCloseTask;

        public Task AutoCloseTask => _autoCloseTask;

        public EidDialog(CancellationTokenSource cancellationToken)
        {
            _cancellationToken = cancellationToken;
            InitializeComponent();
            CancelButton.Clicked += OnCancelClicked;
            // Polls on a pool thread until the shared token is cancelled or Cancel is pressed; a
            // token already cancelled closes the popup after the first poll.
            _autoCloseTask = Task.Run(AutoClose);
        }

        private async void OnClose(object sender, System.EventArgs e)
        {
            await PopupNavigation.Instance.RemovePageAsync(this);
        }

        public void OnCancelClicked(object sender, System.EventArgs e)
        {
            // Only sets the flag; the popup closes on the next poll, within about 250 ms.
            UserPressedCancel = true;
        }

        /// <summary>
        /// Tapping outside the popup does not close it, so it closes only through cancel or the
        /// token.
        /// </summary>
        protected override bool OnBackgroundClicked()
        {
            // Return false if you don't want close page. 
            return false;
        }

        private void AutoClose()
        {
            do
            {
                Thread.Sleep(250);
            } while (!_cancellationToken.IsCancellationRequested && !UserPressedCancel);

            // Runs on the polling thread rather than the UI thread.
            OnClose(null, null);
        }
    }
}
