/*
 * Returns one of three values based on the Xamarin.Forms runtime platform: iOS, Android or UWP.
 * Any other platform gets def, which is 0 unless given.
 */
using Xamarin.Forms;

namespace JalbeVio.Wrapper.Utils
{
    public class HelperFunctions
    {
        public static double DeviceOnPlatform(double iOs, double android, double winPhone, double def = 0)
        {
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    return iOs;
                case Device.Android:
                    return android;
                case Device.UWP:
                    return winPhone;
                default:
                    return def;
            }
        }
    }
}
