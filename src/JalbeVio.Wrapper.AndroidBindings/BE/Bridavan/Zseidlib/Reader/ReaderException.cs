/*
 * Lets managed code create and catch the Java reader exception, which derives from
 * Java.Lang.Exception. Four public constructors mirror the Java ones: no arguments, a message, a
 * message with a cause, and a cause alone. Each one converts its arguments to JNI values, creates
 * the Java object and binds this wrapper to it. A protected constructor wraps an exception that
 * already exists on the Java side. All of them share one static member table keyed by the Java
 * class path.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BE.Bridavan.Zseidlib.Reader
{
    [Register ("be/bridavan/zseidlib/reader/ReaderException", DoNotGenerateAcw=true)]
    public partial class ReaderException : global::Java.Lang.Exception
    {
        /// <summary>
        /// JNI handle of the Java exception class, taken from the shared member table and visible
        /// only inside this assembly.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/class[@name='ReaderException']/constructor[@name='ReaderException' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe ReaderException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java peer is already bound, so each wrapper has exactly one
            // Java exception.
            if (Handle != IntPtr.Zero)
                return;

            // The Java exception is created for the runtime type, bound with SetHandle, and only
            // then finished by its constructor. Every constructor here keeps this order.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/class[@name='ReaderException']/constructor[@name='ReaderException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe ReaderException (string? msg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // A null message is passed as a null Java string. Its local reference is deleted in
            // the finally block even if construction throws.
            var native_msg = JNIEnv.NewString (msg);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_msg);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_msg);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/class[@name='ReaderException']/constructor[@name='ReaderException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public unsafe ReaderException (string? detailMessage, global::Java.Lang.Throwable? throwable) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Handled as in the message-only constructor. The string reference is released in the
            // finally block after Java has received it.
            var native_detailMessage = JNIEnv.NewString (detailMessage);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_detailMessage);
                // The cause is passed by its handle, and a null cause goes to Java as a null
                // reference.
                __args [1] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_detailMessage);
                // Keeps the cause wrapper alive until the Java constructor has returned, since
                // only its raw handle sits in the argument buffer.
                GC.KeepAlive (throwable);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/class[@name='ReaderException']/constructor[@name='ReaderException' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/Throwable;)V", "")]
        public unsafe ReaderException (global::Java.Lang.Throwable? throwable) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // This constructor creates no string, so its finally block only keeps the cause alive.
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Throwable;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Throwable;)V", this, __args);
            } finally {
                GC.KeepAlive (throwable);
            }
        }

        /// <summary>
        /// Static member table for the Java exception class, shared by all constructors and by the
        /// runtime hooks below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("be/bridavan/zseidlib/reader/ReaderException", typeof (ReaderException));
        
        /// <summary>
        /// Exposes the shared table to the Java.Interop base class so its helpers resolve against
        /// this exception class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }
        
        /// <summary>
        /// ThresholdClass and ThresholdType give the Java class and managed type that the runtime
        /// compares with an instance's actual type when choosing how to dispatch calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
        
        /// <summary>
        /// Wraps a Java exception that already exists instead of creating a new one. The transfer
        /// flag decides whether the wrapper takes over that reference.
        /// </summary>
        protected ReaderException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
