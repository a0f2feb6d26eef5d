/*
 * Builds a page with a bold title, a word-wrapped message and one button that runs the caller's
 * action. The message starts a quarter of the way down the layout, and the button sits 20 units
 * below the message's bottom edge, so it moves down as the message wraps onto more lines.
 */
using System;
using JalbeVio.Wrapper.Utils;
using Xamarin.Forms;

namespace JalbeVio.Wrapper.Pages
{
    public class BasicMessagePage : ContentPage
    {
        public BasicMessagePage(string title, string message, string navigationButtonMessage, Action navigationAction)
        {
            Padding = new Thickness(10, HelperFunctions.DeviceOnPlatform(40, 20, 20, 0), 10, 5);
            var baseLayout = new RelativeLayout();
            var titleLabel = new Label {Text = title, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)), FontAttributes = FontAttributes.Bold};

            var messageLabel = new Label {Text = message, LineBreakMode = LineBreakMode.WordWrap};

            // The page does no navigation itself; each tap just runs the caller's action through
            // the Command.
            var button = new Button {Text = navigationButtonMessage, Command = new Command(navigationAction)};

            baseLayout.Children.Add(titleLabel, Constraint.Constant(0), Constraint.Constant(0));
            baseLayout.Children.Add(messageLabel, Constraint.Constant(0),
                Constraint.RelativeToParent(parent => parent.Height / 4));
            // The Y position is worked out from the message label's current position and height,
            // so it follows the label wherever it is laid out.
            baseLayout.Children.Add(button, Constraint.Constant(0),
                Constraint.RelativeToView(messageLabel, (parent, sibling) => sibling.Y + sibling.Height + 20));
            var grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition() {Height = GridLength.Auto});
            grid.Children.Add(baseLayout);
            
            Content = grid;
        }
    }
}
