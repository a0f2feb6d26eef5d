/*
 * Pairs a display caption with a language value so that a list in the settings screen can show one
 * and store the other.
 */
using JalbeVio.Wrapper.Services;

namespace JalbeVio.Wrapper.ViewModels
{
    public class LanguageViewModel
    {
        public string Caption { get; set; }
        /// <summary>
        /// Compared against App.Config.Culture and then used to build a CultureInfo, so it must be
        /// a valid culture name.
        /// </summary>
        public string Value { get; set; }

        public LanguageViewModel(string caption, string value)
        {
            Caption = caption;
            Value = value;
        }
    }
}
