/*
 * Drives photo capture through the app with a JPEG written to a temp file and named in the
 * Inputs.Photo environment variable, or with the variable cleared when no photo is taken. One test
 * reads the picture through the front-office JavaScript bridge as Base64 and checks it came back
 * at half size; the other goes through the camera view model and checks its hex preview. Dispose
 * clears the variable so a photo never carries into later tests.
 */
using System;
using System.IO;
using JalbeVio.Wrapper.ViewModels.Support;
using SkiaSharp;
using Xamarin.Forms;
using Xunit;

namespace JalbeVio.Wrapper.Tests.Devices
{
    /// <summary>
    /// The camera stand-in "takes" the JPEG of JALBEVIO_CAMERA_PHOTO; the app halves and re-encodes it.
    /// </summary>
    [Collection("Forms")]
    public class CameraTests : IDisposable
    {
        public void Dispose()
        {
            Environment.SetEnvironmentVariable(Inputs.Photo, null);
        }

        private static void TakePhoto(bool taken)
        {
            // Stays null when no photo is taken, which clears the variable below.
            string path = null;
            if (taken)
            {
                // Each photo gets its own temp subdirectory, so runs don't overwrite each other's
                // file.
                path = Path.Combine(Directory.CreateTempSubdirectory("jalbevio-photo-").FullName, "photo.jpg");
                // A 64 by 48 image, so the halved result must be 32 by 24.
                using var bitmap = new SKBitmap(64, 48);
                bitmap.Erase(SKColors.SteelBlue);
                using var data = bitmap.Encode(SKEncodedImageFormat.Jpeg, 90);
                File.WriteAllBytes(path, data.ToArray());
            }
            Environment.SetEnvironmentVariable(Inputs.Photo, path);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void FrontOfficeBridge_TakePicture_GivesTheHalvedJpegOrNothing(bool taken)
        {
            TakePhoto(taken);
            // The bridge registered as "mibeTroNative" on the front-office web view, as the page's
            // script would use it.
            var bridge = Inputs.FrontOffice().JavascriptInterfaces["mibeTroNative"];

            // takePicture returns before the photo is ready, so hasFinishedTakingPicture is polled
            // until it turns true.
            Inputs.Call(bridge, "takePicture");
            Assert.True(Inputs.WaitFor(() => (bool)Inputs.Call(bridge, "hasFinishedTakingPicture")));
            var picture = (string)Inputs.Call(bridge, "getPicture");

            if (taken)
            {
                using var bitmap = SKBitmap.Decode(Convert.FromBase64String(picture));
                Assert.Equal((32, 24), (bitmap.Width, bitmap.Height));
            }
            else
            {
                // No photo gives an empty string, not null.
                Assert.Equal("", picture);
            }
        }

        [Fact]
        public void CameraPage_GetPicture_ShowsTheJpegsFirstBytesInHex()
        {
            TakePhoto(true);
            var viewModel = DependencyService.Resolve<CameraViewModel>();

            viewModel.TakePictureCommand.Execute(null);
            // Waits for the take to finish before the picture is read.
            Assert.True(Inputs.WaitFor(() => viewModel.ExecutionStatus == "Succes"));
            viewModel.GetPictureCommand.Execute(null);

            Assert.Equal("Succes", viewModel.ExecutionStatus);
            Assert.StartsWith("FF D8 FF", viewModel.Picture);
            // The preview shows the first 100 bytes as two hex digits each, separated by single
            // spaces: 100 × 2 + 99 = 299 = 100 × 3 − 1.
            Assert.Equal(100 * 3 - 1, viewModel.Picture.Length);
        }
    }
}
