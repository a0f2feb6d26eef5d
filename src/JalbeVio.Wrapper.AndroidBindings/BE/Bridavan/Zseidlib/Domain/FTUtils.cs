/*
 * Exposes the static helpers of the Java class be/bridavan/zseidlib/domain/FTUtils to C#. Each
 * method turns its arguments into JNI values and calls the Java method through the shared _members
 * cache. It then converts the result back into a managed string, byte array or certificate
 * wrapper. Byte arrays are copied into a fresh Java array before the call and copied back
 * afterwards, so changes made on the Java side reach the caller's array. Every local reference
 * created for an argument is released in a finally block, and every returned reference is handed
 * over with TransferLocalRef so the conversion frees it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Security.Cert;

namespace BE.Bridavan.Zseidlib.Domain
{
    /// <summary>
    /// The attribute binds this class to the Java type name, and DoNotGenerateAcw stops a Java
    /// callable wrapper from being produced, because the Java class already exists.
    /// </summary>
    [Register("be/bridavan/zseidlib/domain/FTUtils", DoNotGenerateAcw = true)]
    public class FTUtils: Java.Lang.Object
    {
        
        /// <summary>
        /// JNI class handle for the Java type, read from the shared member cache; it is the same
        /// value ThresholdClass returns.
        /// </summary>
        internal new static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Every instance returns the one static _members, so instance and static method lookups
        /// share a single method-ID cache.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
        /// managed type this binding corresponds to; the base compares them with a subclass's
        /// runtime type when it dispatches calls.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed half of that pair: the type that was registered with _members, here FTUtils.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }
        
        /// <summary>
        /// Built once per type; the Java name must match the Register attribute exactly, or lookups
        /// resolve against a different or missing class.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("be/bridavan/zseidlib/domain/FTUtils", typeof (FTUtils));
        // Metadata.xml XPath class reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='FTUtils']"

        protected FTUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
        // Metadata.xml XPath constructor reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='FTUtils']/constructor[@name='FTUtils' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe FTUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the peer is already bound to a Java object, for example
            // during activation of a subclass, so creating another Java instance must be skipped.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() rather than typeof(FTUtils) is passed so a managed subclass is created as
            // its own Java type; "()V" selects the no-argument constructor.
            global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // The peer takes over the local reference before FinishCreateInstance runs, so it is
            // already bound if the Java constructor calls back into managed code.
            SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes construction with the same "()V" constructor, and it must come after
            // SetHandle.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='FTUtils']/method[@name='byte2HexStr' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
        [Register ("byte2HexStr", "([BI)Ljava/lang/String;", "")]
        public static unsafe string Byte2HexStr (byte[] src, int len)
        {
            // NewArray copies src into a new Java byte[] and returns a local reference that the
            // finally block deletes.
            IntPtr native_src = global::Android.Runtime.JNIEnv.NewArray (src);
            try {
                // Arguments go in the order of the JNI signature: "([BI)Ljava/lang/String;" reads
                // as (byte[], int) returning String, so the array is slot 0 and len is slot 1.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_src);
                __args [1] = new JniArgumentValue (len);
                // The key is the Java method name, a dot, and its JNI signature; the cache
                // resolves the static method ID on first use and reuses it afterwards.
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("byte2HexStr.([BI)Ljava/lang/String;", __args);
                // Builds a managed string from the returned Java string; TransferLocalRef makes
                // GetString release the local reference.
                return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Copy-back and release run only for a non-null src; CopyArray writes the Java
                // array's contents back into src.
                if (src != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_src, src);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_src);
                }
                // Keeps src reachable until the native call and the copy-back are done.
                global::System.GC.KeepAlive (src);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='FTUtils']/method[@name='byte2HexStr2' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
        [Register ("byte2HexStr2", "([BI)Ljava/lang/String;", "")]
        public static unsafe string Byte2HexStr2 (byte[] src, int len)
        {
            // Same marshalling and signature as Byte2HexStr; only the Java method name in the call
            // key differs.
            IntPtr native_src = global::Android.Runtime.JNIEnv.NewArray (src);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_src);
                __args [1] = new JniArgumentValue (len);
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("byte2HexStr2.([BI)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                if (src != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_src, src);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_src);
                }
                // Holds src alive until after the copy-back above.
                global::System.GC.KeepAlive (src);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='FTUtils']/method[@name='byteArraytoCertificate' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register ("byteArraytoCertificate", "([B)Ljava/security/cert/X509Certificate;", "")]
        public static unsafe X509Certificate ByteArraytoCertificate (byte[] certData)
        {
            // certData is copied into a Java byte[] exactly as in the hex helpers.
            IntPtr native_certData = global::Android.Runtime.JNIEnv.NewArray (certData);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_certData);
                // The signature's return type is a Java X509Certificate, so the result comes back
                // as an object reference rather than a string or array.
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("byteArraytoCertificate.([B)Ljava/security/cert/X509Certificate;", __args);
                // Wraps the returned reference in a managed X509Certificate peer, taking ownership
                // of the local reference.
                return global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509Certificate> (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Changes made on the Java side are copied back into certData before its Java
                // array is deleted.
                if (certData != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_certData, certData);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_certData);
                }
                global::System.GC.KeepAlive (certData);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='FTUtils']/method[@name='decodeUTF8' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register ("decodeUTF8", "([BII)Ljava/lang/String;", "")]
        public static unsafe string DecodeUTF8 (byte[] bytes, int offset, int length)
        {
            // The whole array is copied, and offset and length travel separately; this wrapper
            // does no range check, so only the Java method interprets them.
            IntPtr native_bytes = global::Android.Runtime.JNIEnv.NewArray (bytes);
            try {
                // Slots follow "([BII)": array, offset, length.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_bytes);
                __args [1] = new JniArgumentValue (offset);
                __args [2] = new JniArgumentValue (length);
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("decodeUTF8.([BII)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Skipped for a null array, since there is no managed array to refill.
                if (bytes != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_bytes, bytes);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bytes);
                }
                global::System.GC.KeepAlive (bytes);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='FTUtils']/method[@name='encodeUTF8' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("encodeUTF8", "(Ljava/lang/String;)[B", "")]
        public static unsafe byte[] EncodeUTF8 (string @string)
        {
            // Strings cross as a one-way copy, so unlike the array methods there is no copy-back
            // step.
            IntPtr native_string = global::Android.Runtime.JNIEnv.NewString (@string);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_string);
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("encodeUTF8.(Ljava/lang/String;)[B", __args);
                // GetArray with typeof(byte) copies the returned Java byte[] into a new managed
                // array; the cast is needed because GetArray returns Array.
                return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                // Only the argument is deleted here; the result reference was released by GetArray
                // under TransferLocalRef.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_string);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='FTUtils']/method[@name='hexStringToBytes' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("hexStringToBytes", "(Ljava/lang/String;)[B", "")]
        public static unsafe byte[] HexStringToBytes (string hexString)
        {
            // Same shape as EncodeUTF8: one Java string in, a Java byte[] copied out.
            IntPtr native_hexString = global::Android.Runtime.JNIEnv.NewString (hexString);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_hexString);
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("hexStringToBytes.(Ljava/lang/String;)[B", __args);
                return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_hexString);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='FTUtils']/method[@name='hexStringtoByteArray' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("hexStringtoByteArray", "(Ljava/lang/String;)[B", "")]
        public static unsafe byte[] HexStringtoByteArray (string hexString)
        {
            // Same signature as HexStringToBytes; the two differ only in the Java method name in
            // the key.
            IntPtr native_hexString = global::Android.Runtime.JNIEnv.NewString (hexString);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_hexString);
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("hexStringtoByteArray.(Ljava/lang/String;)[B", __args);
                // The returned Java byte[] is converted to a managed copy, and its local reference
                // is released by the transfer.
                return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_hexString);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='FTUtils']/method[@name='toHexString' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register ("toHexString", "([BII)Ljava/lang/String;", "")]
        public static unsafe string ToHexString (byte[] bytes, int offset, int length)
        {
            // Same marshalling as DecodeUTF8, with the whole array copied and offset and length
            // passed through unchecked.
            IntPtr native_bytes = global::Android.Runtime.JNIEnv.NewArray (bytes);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_bytes);
                __args [1] = new JniArgumentValue (offset);
                __args [2] = new JniArgumentValue (length);
                // Looks up the static method by "toHexString" plus the "([BII)" signature, which
                // returns a Java String.
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("toHexString.([BII)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                if (bytes != null) {
                    // Refills bytes from the Java array, then drops the array's local reference.
                    global::Android.Runtime.JNIEnv.CopyArray (native_bytes, bytes);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bytes);
                }
                // Prevents bytes from being collected before the native work and the copy-back
                // finish.
                global::System.GC.KeepAlive (bytes);
            }
        }

    }
}
