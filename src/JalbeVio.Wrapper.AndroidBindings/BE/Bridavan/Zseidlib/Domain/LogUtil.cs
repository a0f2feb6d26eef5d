/*
 * Forwards log calls from C# to the static methods Logd, Loge and Logi of the Java class
 * be/bridavan/zseidlib/domain/LogUtil. Each level comes in a message-only form and a
 * tag-plus-message form. Every method converts its strings to Java strings, invokes the void Java
 * method through the shared _members cache by its name-and-signature key, and deletes those
 * references in a finally block. Nothing is returned, and the only state kept is the per-type
 * member cache.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;
using Java.Lang;


namespace BE.Bridavan.Zseidlib.Domain

{
    /// <summary>
    /// Binds the class to the existing Java type; DoNotGenerateAcw means no Java wrapper class is
    /// produced for it.
    /// </summary>
    [Register ("be/bridavan/zseidlib/domain/LogUtil", DoNotGenerateAcw=true)]
    public class LogUtil : global::Java.Lang.Object {

        /// <summary>
        /// JNI class handle of the Java type, shared with ThresholdClass.
        /// </summary>
        internal new static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the single static member cache, so every instance and every static call uses the
        /// same method IDs.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Java class that the base class compares against when dispatching calls for managed
        /// subclasses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type registered with _members, here LogUtil.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// One cache per type; the Java name must equal the Register attribute's name.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("be/bridavan/zseidlib/domain/LogUtil", typeof (LogUtil));

        // Metadata.xml XPath class reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='LogUtil']"

        protected LogUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='LogUtil']/constructor[@name='LogUtil' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe LogUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A peer that already holds a handle is bound to a Java object, so no second one is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // Passing the runtime type lets a managed subclass get a Java instance of its own
            // registered type.
            global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // Binds the new reference to this peer before the Java constructor finishes, so
            // callbacks from it find the peer.
            SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the "()V" constructor step after the handle is set.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='LogUtil']/method[@name='Logd' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("Logd", "(Ljava/lang/String;)V", "")]
        public static unsafe void Logd (string message)
        {
            // Creates a Java string copy of message as a local reference.
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_message);
                // The signature ends in V, so InvokeVoidMethod is used and there is no result to
                // convert or release.
                _members.StaticMethods.InvokeVoidMethod ("Logd.(Ljava/lang/String;)V", __args);
            } finally {
                // Runs even when the Java call throws, so the string reference is freed on every
                // path.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='LogUtil']/method[@name='Logd' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Register ("Logd", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void Logd (string Tag, string message)
        {
            // Both strings are converted before the try block, tag first, and both are released in
            // the finally block.
            IntPtr native_Tag = global::Android.Runtime.JNIEnv.NewString (Tag);
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
            try {
                // Slot order follows "(Ljava/lang/String;Ljava/lang/String;)V": tag in slot 0,
                // message in slot 1.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_Tag);
                __args [1] = new JniArgumentValue (native_message);
                _members.StaticMethods.InvokeVoidMethod ("Logd.(Ljava/lang/String;Ljava/lang/String;)V", __args);
            } finally {
                // Both argument references are deleted after the call, whether it succeeded or
                // threw.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_Tag);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='LogUtil']/method[@name='Loge' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("Loge", "(Ljava/lang/String;)V", "")]
        public static unsafe void Loge (string message)
        {
            // Message-only form of Loge, marshalled the same way as the message-only Logd.
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_message);
                // The key pairs "Loge" with its one-string void signature, so the one-argument
                // overload is resolved.
                _members.StaticMethods.InvokeVoidMethod ("Loge.(Ljava/lang/String;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='LogUtil']/method[@name='Loge' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Register ("Loge", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void Loge (string Tag, string message)
        {
            // Tag-plus-message form of Loge, converting both strings up front.
            IntPtr native_Tag = global::Android.Runtime.JNIEnv.NewString (Tag);
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_Tag);
                __args [1] = new JniArgumentValue (native_message);
                // The two-string signature in the key selects the two-argument Java overload
                // rather than the one-string one.
                _members.StaticMethods.InvokeVoidMethod ("Loge.(Ljava/lang/String;Ljava/lang/String;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_Tag);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='LogUtil']/method[@name='Logi' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("Logi", "(Ljava/lang/String;)V", "")]
        public static unsafe void Logi (string message)
        {
            // Message-only form of Logi with the same reference handling as the other levels.
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_message);
                // "Logi" plus the one-string signature picks the single-argument Java method.
                _members.StaticMethods.InvokeVoidMethod ("Logi.(Ljava/lang/String;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='LogUtil']/method[@name='Logi' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Register ("Logi", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void Logi (string Tag, string message)
        {
            // Tag-plus-message form of Logi; both Java strings exist before the call.
            IntPtr native_Tag = global::Android.Runtime.JNIEnv.NewString (Tag);
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_Tag);
                __args [1] = new JniArgumentValue (native_message);
                // The two-string key resolves the two-argument Logi overload.
                _members.StaticMethods.InvokeVoidMethod ("Logi.(Ljava/lang/String;Ljava/lang/String;)V", __args);
            } finally {
                // Releases both local references so repeated logging does not accumulate them.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_Tag);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
            }
        }

    }
}
