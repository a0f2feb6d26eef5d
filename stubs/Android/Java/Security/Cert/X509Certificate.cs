// Stand-in of Mono.Android's Java.Security.Cert.X509Certificate: the type bindings return.
using System;
using Android.Runtime;

namespace Java.Security.Cert
{
    public abstract class X509Certificate : Java.Lang.Object
    {
        protected X509Certificate(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
