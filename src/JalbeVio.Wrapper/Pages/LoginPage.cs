/*
 * Builds a login screen with username and password fields and a button. Pressing the button checks
 * the entries against the username and password hash in App.Config, and only a match runs the
 * callback given to the constructor. Empty fields and wrong credentials each show an alert and
 * leave the page as it is.
 */
using System;
using JalbeVio.Wrapper.Resources;
using JalbeVio.Wrapper.Utils;
using EasyCrypto;
using Xamarin.Forms;
using Label = Xamarin.Forms.Label;

namespace JalbeVio.Wrapper.Pages
{
    public class LoginPage : ContentPage
    {
        private readonly Entry _username;
        private readonly Entry _password;
        public LoginPage(Action onLoginSuccessAction)
        {
            var loginButton = new Button()
            {
                Text = MobileResources.label_login,
            };

            // The callback runs only when ValidateLogin returns true. On failure, the alert raised
            // inside ValidateLogin is the only feedback.
            loginButton.Clicked += (sender, e) =>
            {
                if (ValidateLogin())
                {
                    onLoginSuccessAction();
                }
            };

            // Both entries start with empty text, so pressing the button before typing takes the
            // required-fields branch.
            _username = new Entry()
            {
                Text = "",
                Placeholder = MobileResources.label_username
            };

            _password = new Entry()
            {
                Text = "",
                Placeholder = MobileResources.label_password,
                IsPassword = true
            };


            Content = new StackLayout()
            {
                Padding = new Thickness(10,
                    HelperFunctions.DeviceOnPlatform(40, 20, 20), 10, 10),
                Children =
                {
                    new Label()
                    {
                        Text = MobileResources.label_login,
                        FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
                    },
                    new Label()
                    {
                        Text = MobileResources.label_username
                    },
                    _username,
                    new Label()
                    {
                        Text = MobileResources.label_password
                    },
                    _password,
                    loginButton
                }
            };
        }

        private bool ValidateLogin()
        {
            // Null or empty fields are rejected before any config lookup or hashing.
            if (String.IsNullOrEmpty(_username.Text) || String.IsNullOrEmpty(_password.Text))
            {
                DisplayAlert(MobileResources.label_validation_error,
                    MobileResources.msg_username_password_required, MobileResources.btn_retry);
                return false;
            }
            else
            {

                // The username must match exactly, using case-sensitive string equality. A
                // mismatch skips hashing and falls through to the same incorrect-credentials alert
                // as a wrong password, so the message does not reveal which part failed.
                if (_username.Text == App.Config.Username)
                {
                    PasswordHasher passwordHasher = new PasswordHasher();
                    if (passwordHasher.ValidatePasswordWithEmbeddedSalt(_password.Text, App.Config.PasswordHash))
                    {
                        return true;
                    }
                }

                DisplayAlert(MobileResources.label_validation_error,
                    MobileResources.msg_username_password_incorrect, MobileResources.btn_retry);
                return false;
            }
        }
    }
}
