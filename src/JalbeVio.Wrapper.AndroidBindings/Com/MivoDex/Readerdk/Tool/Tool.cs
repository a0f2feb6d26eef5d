/*
 * Gives .NET code access to a Java class of static byte and string helpers, plus a parameterless
 * constructor. Each helper turns its managed arguments into new Java local references and calls
 * the Java static method through the shared _members table. It converts any Java result back to a
 * managed string or byte array, and in finally copies array arguments back and frees the
 * references. The conversion work itself happens in Java; this class only moves data across JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.MivoDex.Readerdk.Tool
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.mivoDex.readerdk.Tool']/class[@name='Tool']"
    [global::Android.Runtime.Register("com/mivoDex/readerdk/Tool/Tool", DoNotGenerateAcw = true)]
    public class Tool : global::Java.Lang.Object
    {

        /// <summary>
        /// JNI class handle for the Java type, resolved through _members.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returns the shared member table that every call in this class uses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists. transfer says how this
        /// wrapper treats javaReference.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is already marked.")]
        protected Tool (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java instance with no arguments.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is already marked.")]
        public unsafe Tool () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a handle already exists. Otherwise it creates the Java object,
            // binds it with SetHandle, and then runs the Java constructor.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "()V";
            var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Member table for the Java class. Each static call finds its method here by a
        /// name.signature string.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoDex/readerdk/Tool/Tool", typeof (Tool));


        // Metadata.xml XPath method reference: path="/api/package[@name='com.mivoDex.readerdk.Tool']/class[@name='Tool']/method[@name='byte2HexStr' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register ("byte2HexStr", "([BI)Ljava/lang/String;", "")]
        public static unsafe string Byte2HexStr (byte[] src, int len)
        {
            // src goes to Java as a copy in a new array, and len as a plain int. Nothing here
            // checks len against the length of src.
            IntPtr native_src = global::Android.Runtime.JNIEnv.NewArray (src);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_src);
                __args [1] = new JniArgumentValue (len);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("byte2HexStr.([BI)Ljava/lang/String;", __args);
                // TransferLocalRef lets GetString release the returned Java string reference once
                // it has been converted.
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                // src is copied back in finally, so any change Java made to the array's contents
                // shows up in the caller's array.
                if (src != null) {
                    global::Android.Runtime.JNIEnv.CopyArray(native_src, src);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_src);
                }
                GC.KeepAlive (src);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mivoDex.readerdk.Tool']/class[@name='Tool']/method[@name='byte2HexStr2' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register ("byte2HexStr2", "([BI)Ljava/lang/String;", "")]
        public static unsafe string Byte2HexStr2 (byte[] src, int len)
        {
            // Same marshalling as Byte2HexStr, but it calls the Java method byte2HexStr2.
            IntPtr native_src = global::Android.Runtime.JNIEnv.NewArray (src);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_src);
                __args [1] = new JniArgumentValue (len);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("byte2HexStr2.([BI)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                if (src != null) {
                    global::Android.Runtime.JNIEnv.CopyArray(native_src, src);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_src);
                }
                GC.KeepAlive (src);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mivoDex.readerdk.Tool']/class[@name='Tool']/method[@name='dw2i' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register ("dw2i", "([BI)I", "")]
        public static unsafe int Dw2i (byte[] buffer, int offset)
        {
            // buffer is copied to a new Java array and offset is passed as a plain int. The int
            // result comes straight from Java.
            IntPtr native_buffer = global::Android.Runtime.JNIEnv.NewArray (buffer);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_buffer);
                __args [1] = new JniArgumentValue (offset);
                var __rm = _members.StaticMethods.InvokeInt32Method ("dw2i.([BI)I", __args);
                return __rm;
            } finally {
                // As in the other helpers, buffer is copied back and its reference deleted in
                // finally, even if the Java call throws.
                if (buffer != null) {
                    global::Android.Runtime.JNIEnv.CopyArray(native_buffer, buffer);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_buffer);
                }
                GC.KeepAlive (buffer);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mivoDex.readerdk.Tool']/class[@name='Tool']/method[@name='hexStringToBytes' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("hexStringToBytes", "(Ljava/lang/String;)[B", "")]
        public static unsafe byte[] HexStringToBytes (string hexString)
        {
            // The string becomes a Java local reference, which is freed in finally. The returned
            // Java array is copied into a new managed byte[], and TransferLocalRef releases its
            // reference.
            IntPtr native_hexString = global::Android.Runtime.JNIEnv.NewString (hexString);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_hexString);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("hexStringToBytes.(Ljava/lang/String;)[B", __args);
                return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_hexString);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mivoDex.readerdk.Tool']/class[@name='Tool']/method[@name='i2dw' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register ("i2dw", "(I[BI)V", "")]
        public static unsafe void I2dw (int value, byte[] buffer, int offset)
        {
            // Returns nothing, so the copy-back of buffer in finally is how a change Java makes to
            // it reaches the caller. value and offset are passed as plain ints.
            IntPtr native_buffer = global::Android.Runtime.JNIEnv.NewArray (buffer);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (value);
                __args [1] = new JniArgumentValue (native_buffer);
                __args [2] = new JniArgumentValue (offset);
                _members.StaticMethods.InvokeVoidMethod ("i2dw.(I[BI)V", __args);
            } finally {
                if (buffer != null) {
                    global::Android.Runtime.JNIEnv.CopyArray(native_buffer, buffer);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_buffer);
                }
                GC.KeepAlive (buffer);
            }
        }
    }
}
