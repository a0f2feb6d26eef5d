/*
 * Pairs a display caption with an eID reader preference so that a list in the settings screen can
 * show one and store the other.
 */
using JalbeVio.Wrapper.Enums;

namespace JalbeVio.Wrapper.ViewModels
{
    public class EidReaderPreferenceViewModel
    {
        public string Caption { get; set; }
        /// <summary>
        /// The value written to App.Config.EidReaderPreference when this entry is selected.
        /// </summary>
        public EidReaderPreference Value { get; set; }

        public EidReaderPreferenceViewModel(string caption, EidReaderPreference value)
        {
            Caption = caption;
            Value = value;
        }
    }
}
