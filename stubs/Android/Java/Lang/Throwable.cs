// Stand-in of Mono.Android's Java.Lang.Throwable family: .NET exceptions that bindings' Java
// exceptions derive from; ClassNotFoundException is what a missing Java class raises on this host.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));

        IntPtr handle;

        public Throwable()
        {
        }

        public Throwable(string message)
            : base(message)
        {
        }

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        public JniObjectReference PeerReference => new JniObjectReference(handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            // Only keeps the handle: transfer is ignored and the object is not registered as the
            // handle's peer, unlike Mono.Android, which does both.
            handle = value;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public class Exception : Throwable
    {
        public Exception()
        {
        }

        public Exception(string message)
            : base(message)
        {
        }

        public Exception(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }

    public class ClassNotFoundException : Exception
    {
        public ClassNotFoundException(string className)
            : base(className)
        {
        }
    }

    public class NullPointerException : Exception
    {
        public NullPointerException(string message)
            : base(message)
        {
        }
    }

    public class NoSuchMethodError : Throwable
    {
        public NoSuchMethodError(string name)
            : base(name)
        {
        }
    }
}
