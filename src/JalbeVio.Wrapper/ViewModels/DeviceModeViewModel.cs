/*
 * Pairs a display caption with a device mode value so that a list in the settings screen can show
 * one and store the other.
 */
using JalbeVio.Wrapper.Services;

namespace JalbeVio.Wrapper.ViewModels
{
    public class DeviceModeViewModel
    {
        public string Caption { get; set; }
        /// <summary>
        /// The value written to App.Config.DeviceMode when this entry is selected.
        /// </summary>
        public Models.DeviceMode Value { get; set; }

        public DeviceModeViewModel(string caption, Models.DeviceMode value)
        {
            Caption = caption;
            Value = value;
        }
    }
}
