// Stand-in of Android.OS.Handler, IBinder and IInterface as the bindings use them.
using System;
using Android.Runtime;

namespace Android.OS
{
    public class Handler : Java.Lang.Object
    {
        public Handler()
        {
        }

        protected Handler(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }

    public interface IBinder : IJavaObject
    {
    }

    public interface IInterface : IJavaObject
    {
    }
}
