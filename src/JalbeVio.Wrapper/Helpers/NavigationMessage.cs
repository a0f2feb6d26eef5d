/*
 * String constants naming two messages, frontOffice and refreshSettings.
 */
namespace JalbeVio.Wrapper.Helpers
{
    public class NavigationMessage
    {
        public const string FrontOfficeMessage = "frontOffice";
        public const string RefreshSettingsMessage = "refreshSettings";
    }
}
