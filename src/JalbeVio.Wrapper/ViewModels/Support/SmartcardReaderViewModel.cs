/*
 * View model for the smartcard reader support screen: it stores the chosen eID reader type in the
 * app config and reads a Belgian eID card through a platform bridge. The bridge is injected and
 * may be null on platforms that have none; in that case the status says so and a read stops early.
 * A read starts the bridge, polls it off the UI thread until it reports a result, then parses the
 * JSON it returns into BelgianEid. The status text then tells whether a card with a name was read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using JalbeVio.Wrapper.Enums;
using JalbeVio.Wrapper.eIDReader;
using JalbeVio.Wrapper.Extensions;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using JalbeVio.Wrapper.Resources;
using JalbeVio.Wrapper.Utils;
using Xamarin.Forms;

namespace JalbeVio.Wrapper.ViewModels.Support
{
    public class SmartcardReaderViewModel : BaseViewModel
    {
        public ICommand GetEidCommand { get; }

        /// <summary>
        /// Null when the platform supplies no bridge; OnGetEid checks for null before any call on
        /// it.
        /// </summary>
        private IBelgianEidServiceBridge _belgianEidServiceBridge;

        public List<SmartCardReaderType> SmartCardReaderTypeList { get; set; }

        private SmartCardReaderType _selectedSmartCardReaderType;
        public SmartCardReaderType SelectedSmartCardReaderType
        {
            get => _selectedSmartCardReaderType;
            // Writes the preference to App.Config on every set, including the set in the
            // constructor; a null value throws on value.Value.
            set
            {
                SetProperty(ref _selectedSmartCardReaderType, value);
                App.Config.EidReaderPreference = value.Value;
            }
        }

        private BelgianEid _belgianEid;
        public BelgianEid BelgianEid
        {
            get => _belgianEid;
            set => SetProperty(ref _belgianEid, value);
        }

        public string _executionStatus;
        public string ExecutionStatus
        {
            get => _executionStatus;
            set => SetProperty(ref _executionStatus, value);
        }

        public SmartcardReaderViewModel(IBelgianEidServiceBridge belgianEidServiceBridge) : base(NLog.LogManager.GetCurrentClassLogger())
        {
            Title = "Smartcard reader";

            _belgianEidServiceBridge = belgianEidServiceBridge;

            GetEidCommand = new Command(async () => await OnGetEid(), () => !IsBusy);

            // The status is set here, before the list is built; a later read replaces it with a
            // message that no bridge is available.
            if (_belgianEidServiceBridge == null)
            {
                ExecutionStatus = "This OS is not supported";
            }

            SmartCardReaderTypeList = new List<SmartCardReaderType>()
            {
                new SmartCardReaderType{Name=MobileResources.enum_EidReaderPreference_Usb, Value=EidReaderPreference.Usb},
                new SmartCardReaderType{Name=MobileResources.enum_EidReaderPreference_Bluetooth, Value=EidReaderPreference.Bluetooth},
                new SmartCardReaderType{Name=MobileResources.enum_EidReaderPreference_BluetoothLe, Value=EidReaderPreference.BluetoothLe},
                new SmartCardReaderType{Name=MobileResources.enum_EidReaderPreference_Toughpad, Value=EidReaderPreference.Toughpad},
                new SmartCardReaderType{Name=MobileResources.enum_EidReaderPreference_Melledor, Value=EidReaderPreference.Melledor},
            };

            var eidReaderPreference = App.Config.EidReaderPreference;
            // Single throws unless the stored preference matches exactly one of the five entries,
            // so a stored value with no entry here stops the constructor.
            SelectedSmartCardReaderType = SmartCardReaderTypeList.Single(p => p.Value == eidReaderPreference);
        }

        public async Task OnGetEid()
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (IsBusy) return;
            try
            {
                IsBusy = true;

                ExecutionStatus = "Start reading card...";
                // Cleared first, so a card shown by an earlier read does not stay on screen after
                // a failed one.
                BelgianEid = null;
                if (_belgianEidServiceBridge == null)
                {
                    ExecutionStatus = "No IBelgianEidServiceBridge available";
                    return;
                }

                _belgianEidServiceBridge.StartReadEid();

                // Polls every 250 ms on a worker thread until the bridge reports a read. The loop
                // has no timeout of its own: the bridge's reads end on theirs, with or without a
                // card.
                var hasReadEid = await Task.Run(async () =>
                {
                    var result = false;
                    do
                    {
                        result = _belgianEidServiceBridge.HasReadEid();
                        Thread.Sleep(250);
                    } while (!result);
                    return await Task.FromResult(result);
                });

                // A null or empty JSON string leaves BelgianEid null, and the name check below
                // then reports that no card was read.
                var belgianEidResult = string.Empty;
                if (hasReadEid)
                {
                    belgianEidResult = _belgianEidServiceBridge.GetReadEid();
                    if (!string.IsNullOrEmpty(belgianEidResult))
                    {
                        BelgianEid = belgianEidResult.FromJsonString<BelgianEid>();
                    }
                }

                // The bridge answers "{}" when nothing was read: a card without a name is unread, as
                // the bridge itself counts it.
                if (string.IsNullOrWhiteSpace(BelgianEid?.Name))
                {
                    ExecutionStatus = "No card info read !!!";
                    return;
                }

                ExecutionStatus = "Done reading card...";
            }
            catch (Exception e)
            {
                ExecutionStatus = e.ToString();
                _logger.Error(e);
            }
            finally
            {
                IsBusy = false;
                stopWatch.Stop();
            }
        }
    }

    /// <summary>
    /// Pairs a localized display name with a reader preference value for the picker list.
    /// </summary>
    public class SmartCardReaderType
    {
        public string Name { get; set; }
        public EidReaderPreference Value { get; set; }
    }
}
