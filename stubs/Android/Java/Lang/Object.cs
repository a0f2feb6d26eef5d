// Stand-in of Mono.Android's Java.Lang.Object: the managed peer of a Java object. A C# object is its own
// Java object (handed to Java on first use of its handle); a binding's peer is attached to the Java object
// of a Java class stand-in (Java.Interop.JavaClasses).
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        IntPtr handle;
        readonly bool bound;

        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            bound = true;
            SetHandle(handle, transfer);
        }

        public virtual IntPtr Handle => handle != IntPtr.Zero || bound ? handle : (handle = JNIEnv.Add(this));

        public JniObjectReference PeerReference => new JniObjectReference(handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            if (value != IntPtr.Zero)
                JNIEnv.SetPeer(value, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer)
            where T : class, IJavaObject
        {
            return (T)JNIEnv.GetPeer(handle, transfer, typeof(T));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer)
            where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        /// <summary>
        /// A bound object shows as its Java object's toString() (an enum constant: its name).
        /// </summary>
        public override string ToString() => bound && handle != IntPtr.Zero ? JNIEnv.Peek(handle).ToString() : base.ToString();

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
