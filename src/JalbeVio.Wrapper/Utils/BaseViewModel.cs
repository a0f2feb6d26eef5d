/*
 * Base for the app's view models: it raises property change events for bindings, holds an IsBusy
 * flag that guards commands, and swaps the detail page of a master-detail main page. Derived
 * handlers follow the same steps SwitchPage uses: skip if busy, set IsBusy, do the work, log any
 * exception, then clear IsBusy and stop the timing stopwatch in finally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using JalbeVio.Wrapper.Pages.Support;
using Xamarin.Forms;

namespace JalbeVio.Wrapper.Utils
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        public Command BackCommand { get; }

        protected readonly NLog.ILogger _logger;

        public BaseViewModel(NLog.ILogger logger)
        {
            _logger = logger;

            BackCommand = new Command(() => OnBack(), () => !IsBusy);
        }

        string title = string.Empty;
        public string Title
        {
            get => title;
            set => SetProperty(ref title, value);
        }

        public bool isBusy;
        public bool IsBusy
        {
            get { return isBusy; }
            set { SetProperty(ref isBusy, value); }
        }

        /// <summary>
        /// Returns false and raises nothing when the new value equals the stored one by the default
        /// comparer. Otherwise it stores the value, runs onChanged, then raises PropertyChanged
        /// under the caller's property name.
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName]string propertyName = "", Action onChanged = null)
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            backingStore = value;
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // Copying the handler to a local first means a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            var changed = PropertyChanged;
            changed?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion INotifyPropertyChanged

        protected async void OnBack()
        {
            await SwitchPage(DependencyService.Resolve<SupportPage>());
        }

        protected async Task SwitchPage(ContentPage page)
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);

            // The flag is set before the first await, so a second call that arrives while a switch
            // is running returns here.
            if (IsBusy) return;
            try
            {
                IsBusy = true;

                // Only a MasterDetailPage main page can show the new page; any other main page
                // gets an error alert and the page does not change.
                if (Application.Current.MainPage is MasterDetailPage masterDetailPage)
                {
                    masterDetailPage.Detail = page;
                }
                else
                {
                    await DisplayError();
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
            finally
            {
                IsBusy = false;
                stopWatch.Stop();
            }
        }

        private async Task DisplayError()
        {
            await Application.Current.MainPage.DisplayAlert("Error", "Main page is not of type 'MasterDetailPage'", "OK");
        }
    }

}
