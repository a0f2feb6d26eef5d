/*
 * Builds the camera screen from its compiled XAML layout and binds it to the view model passed in.
 */
using JalbeVio.Wrapper.ViewModels.Support;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

// ReSharper disable InconsistentNaming

namespace JalbeVio.Wrapper.Pages.Support
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CameraPage : ContentPage
	{
		private readonly CameraViewModel _viewModel;
		public CameraPage(CameraViewModel viewModel)
		{
			InitializeComponent();
			// The view model is also kept in a field, not only as the binding context.
			BindingContext = _viewModel = viewModel;
		}
	}
}
