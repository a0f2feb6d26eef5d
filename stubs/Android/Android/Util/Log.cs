// Stand-in of Android.Util.Log: logcat is standard error here.
namespace Android.Util
{
    public static class Log
    {
        public static int Debug(string tag, string format, params object[] args) => Write("D", tag, string.Format(format, args));

        public static int Warn(string tag, string message) => Write("W", tag, message);

        public static int Error(string tag, string message) => Write("E", tag, message);

        private static int Write(string level, string tag, string message)
        {
            System.Console.Error.WriteLine($"{level}/{tag}: {message}");
            // Always 0 here; Android returns the number of bytes written.
            return 0;
        }
    }
}
