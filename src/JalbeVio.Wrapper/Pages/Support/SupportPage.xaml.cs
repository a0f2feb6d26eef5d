/*
 * Shows a support screen with application, settings and device details, credential fields and
 * login and logout buttons, all driven by data binding. One constructor loads the XAML-defined
 * content and sets the given view model as binding context. The other builds the whole view in
 * code and records an analytics event, leaving the binding context to be supplied elsewhere. Every
 * value and command comes from binding paths, so the screen updates as the bound object changes.
 */
using System;
using JalbeVio.Wrapper.Logging;
using JalbeVio.Wrapper.Resources;
using JalbeVio.Wrapper.ViewModels.Support;
using Microsoft.AppCenter.Analytics;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalbeVio.Wrapper.Pages.Support
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SupportPage : ContentPage
    {
        private SupportViewModel _viewModel;

        /// <summary>
        /// Content comes from the XAML markup; BuildLayout is not called here, so the code-built
        /// layout appears only through the parameterless constructor.
        /// </summary>
        public SupportPage(SupportViewModel viewModel)
        {
            InitializeComponent();

            // Keeps the view model in the field and makes it the source for every binding on the
            // page.
            BindingContext = _viewModel = viewModel;
        }

        /// <summary>
        /// No binding context is set here, so the bindings made in BuildLayout stay empty until a
        /// BindingContext is assigned or inherited.
        /// </summary>
        public SupportPage()
        {
            Logger.Singleton().Debug("Constructing support page.");

            BuildLayout();

            Analytics.TrackEvent("Accessed support page.");

            Logger.Singleton().Debug("Support page successfully constructed.");
        }

        private void BuildLayout()
        {
            SetBinding(TitleProperty, new Binding("Title"));

            var layout = new StackLayout { Padding = new Thickness(10) };

            AddLabel(layout, "Application version", "AmbuwebInfo.AmbuwebVersion");
            AddLabel(layout, "Version", "AmbuwebInfo.Version");
            AddLabel(layout, "Build number", "AmbuwebInfo.BuildNumber");
            AddLabel(layout, "Device id", "AmbuwebInfo.DeviceId");

            AddLabel(layout, "Environment", "SettingInfo.Environment");
            AddLabel(layout, "Language", "SettingInfo.Language");
            AddLabel(layout, "Smartcard reader", "SettingInfo.SmartcardReader");
            AddLabel(layout, "Log path", "SettingInfo.LogPathRoot");

            AddLabel(layout, "Manufacturer", "DeviceInfo.Manufacturer");
            AddLabel(layout, "Model", "DeviceInfo.Model");
            AddLabel(layout, "Name", "DeviceInfo.Name");
            AddLabel(layout, "Platform", "DeviceInfo.Platform");
            AddLabel(layout, "OS version", "DeviceInfo.Version");
            AddLabel(layout, "Idiom", "DeviceInfo.Idiom");
            AddLabel(layout, "Type", "DeviceInfo.Type");

            var tokenUrlEntry = new Entry { Placeholder = "Token URL" };
            tokenUrlEntry.SetBinding(Entry.TextProperty, new Binding("IdentityCredentials.TokenUrl"));
            layout.Children.Add(tokenUrlEntry);

            var usernameEntry = new Entry { Placeholder = "Username" };
            usernameEntry.SetBinding(Entry.TextProperty, new Binding("IdentityCredentials.Username"));
            layout.Children.Add(usernameEntry);

            // IsPassword hides the typed characters, but the Entry's two-way binding still writes
            // the plain text to IdentityCredentials.Password.
            var passwordEntry = new Entry { Placeholder = "Password", IsPassword = true };
            passwordEntry.SetBinding(Entry.TextProperty, new Binding("IdentityCredentials.Password"));
            layout.Children.Add(passwordEntry);

            AddLabel(layout, "Token expires", "Token.ExpirationDate");
            AddLabel(layout, "Token error", "Token.ErrorMessage");

            var loginButton = new Button { Text = "Login" };
            loginButton.SetBinding(Button.CommandProperty, new Binding("LoginCommand"));
            layout.Children.Add(loginButton);

            var logoutButton = new Button { Text = "Logout" };
            // The logout button is visible only while IsAuthenticated is true.
            logoutButton.SetBinding(IsVisibleProperty, new Binding("IsAuthenticated"));
            logoutButton.SetBinding(Button.CommandProperty, new Binding("LogoutCommand"));
            layout.Children.Add(logoutButton);

            // The ScrollView lets the long column of label pairs scroll on small screens.
            Content = new ScrollView { Content = layout };
        }

        /// <summary>
        /// Adds a bold caption, then a value label bound to path, such as "Model" then
        /// DeviceInfo.Model; a path the context lacks leaves the value blank.
        /// </summary>
        private static void AddLabel(StackLayout layout, string caption, string path)
        {
            layout.Children.Add(new Label { Text = caption, FontAttributes = FontAttributes.Bold });

            var value = new Label();
            value.SetBinding(Label.TextProperty, new Binding(path));
            layout.Children.Add(value);
        }
    }
}
