// Stand-in of Android.OS.Bundle.
namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }
}

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        Tiramisu = 33
    }

    /// <summary>
    /// The stand-in host reports Android 13.
    /// </summary>
    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }
}
