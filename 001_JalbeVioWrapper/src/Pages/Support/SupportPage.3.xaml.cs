using JalbeVio.Wrapper.Controls;
using JalbeVio.Wrapper.Resources;
using JalbeVio.Wrapper.Resx;
using JalbeVio.Wrapper.ViewModels.Support;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalbeVio.Wrapper.Pages.Support
{
    public partial class SupportPage : ContentPage
    {
    }
}
