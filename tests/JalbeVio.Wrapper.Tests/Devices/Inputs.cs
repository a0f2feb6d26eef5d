using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace JalbeVio.Wrapper.Tests.Devices
{
    /// <summary>
    /// The inputs of the device stand-ins (a card file, a photo) and the front-office page's bridges.
    /// </summary>
    internal static class Inputs
    {
        public const string Card = "JALBEVIO_EID_CARD";
        public const string Photo = "JALBEVIO_CAMERA_PHOTO";

        /// <summary>
        /// A card folder with its identity (4031) and address (4033) files, TLV records as on the card; the
        /// identity file is longer than a reader's chunk (250 or 256 bytes), its name across that line.
        /// </summary>
        public static string MakeCard()
        {
            var folder = Directory.CreateTempSubdirectory("jalbevio-card-").FullName;
            File.WriteAllBytes(Path.Combine(folder, "4031"), Tlv((1, "592123456789"), (2, new string('2', 120)), (5, new string('5', 100)),
                (6, "80050112345"), (7, "Peeters"), (8, "Jan"), (9, "Karel"),
                (11, "Leuven"), (12, "01 MEI 1980"), (13, "M")));
            File.WriteAllBytes(Path.Combine(folder, "4033"), Tlv((1, "Kerkstraat 12"), (2, "3000"), (3, "Leuven")));
            return folder;
        }

        /// <summary>
        /// Tag-length-value records with one-byte lengths (values under 128 bytes).
        /// </summary>
        public static byte[] Tlv(params (byte Tag, string Value)[] records)
        {
            var bytes = new List<byte>();
            foreach (var (tag, value) in records)
            {
                var data = Encoding.UTF8.GetBytes(value);
                bytes.Add(tag);
                bytes.Add((byte)data.Length);
                bytes.AddRange(data);
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// The front office's WebView, opened as the side menu's button does (another test may have left
        /// another page shown).
        /// </summary>
        public static Android.Webkit.WebView FrontOffice()
        {
            MessagingCenter.Send(new JalbeVio.Wrapper.Helpers.NavigationMessage(), "frontOffice");
            var webView = Tests.App.FormsFixture.Activity.Application.MainPage.Descendants().OfType<Xamarin.Forms.WebView>().First();
            return WebViewRenderer.Of(webView).Control;
        }

        /// <summary>
        /// Calls a bridge method by the name the page's script uses, as the WebView does.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            var info = target.GetType().GetMethods().Single(m => m.GetCustomAttributes(typeof(Java.Interop.ExportAttribute), false)
                .Cast<Java.Interop.ExportAttribute>().Any(e => e.Name == method));
            return info.Invoke(target, args);
        }

        public static object Call(string bridge, string method, params object[] args) => Call(FrontOffice().JavascriptInterfaces[bridge], method, args);

        /// <summary>
        /// Polls as the page's script does; false when the time ran out.
        /// </summary>
        public static bool WaitFor(Func<bool> done, int seconds = 20)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.UtcNow > end)
                    return false;
                Thread.Sleep(100);
            }
            return true;
        }
    }
}
