/*
 * Lets C# code call a Java smart-card-reader default class and lets Java call back into managed
 * overrides of its methods. Each Java method is bound by a pair of members. One is a public
 * virtual member that calls the Java method through the shared static _members table, using a
 * "name.signature" id. The other is a static n_ callback, reached through a lazily cached delegate
 * that the Register attribute names, which finds the managed peer for a Java handle and runs the
 * virtual member so a managed override is used. Strings and byte arrays are copied across as JNI
 * local references, and each local reference is freed or handed over once it has been used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Panasonic.Toughpad.Android.Contract
{
    /// <summary>
    /// Wraps <c>com.panasonic.toughpad.android.contract.ISmartCardReader.Default</c>.
    /// </summary>
    [global::Android.Runtime.Register("com/panasonic/toughpad/android/contract/ISmartCardReader$Default", DoNotGenerateAcw = true)]
    public class SmartCardReaderDefault : global::Java.Lang.Object, ISmartCardReader
    {
        /// <summary>
        /// Cached delegate for the isCardPresent callback; it stays null until the handler getter
        /// first runs. There is no lock, so concurrent first calls may each build a delegate and
        /// the last assignment wins.
        /// </summary>
        static global::System.Delegate? cb_isCardPresent;

        /// <summary>
        /// Named by the Register attribute on IsCardPresent, so the runtime can fetch it when Java
        /// calls isCardPresent on a managed subclass; it wraps n_IsCardPresent once and reuses it
        /// afterwards.
        /// </summary>
        static global::System.Delegate GetIsCardPresentHandler()
        {
            if (cb_isCardPresent == null)
                cb_isCardPresent = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z) n_IsCardPresent);
            return cb_isCardPresent;
        }

        /// <summary>
        /// Java-to-managed entry point: it maps the Java this handle to its managed peer without
        /// taking ownership (DoNotTransfer), because the handle belongs to the Java caller. It then
        /// reads the virtual property, so any managed override supplies the result.
        /// </summary>
        static bool n_IsCardPresent(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Panasonic.Toughpad.Android.Contract.SmartCardReaderDefault>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;

            bool __result = __this.IsCardPresent;
            return __result;
        }

        public virtual unsafe bool IsCardPresent
        {
            [global::Android.Runtime.Register("isCardPresent", "()Z", "GetIsCardPresentHandler")]
            get {
                // The id joins the Java method name and its JNI signature; "()Z" means no
                // arguments and a boolean return, and _members uses the id to look up the method.
                const string __id = "isCardPresent.()Z";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Same lazy cache as cb_isCardPresent, for the isEnabled callback.
        /// </summary>
        static global::System.Delegate? cb_isEnabled;

        static global::System.Delegate GetIsEnabledHandler()
        {
            if (cb_isEnabled == null)
                cb_isEnabled = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z) n_IsEnabled);
            return cb_isEnabled;
        }

        /// <summary>
        /// Same peer lookup as n_IsCardPresent; the boolean returns to Java as is, with no
        /// conversion.
        /// </summary>
        static bool n_IsEnabled(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Panasonic.Toughpad.Android.Contract.SmartCardReaderDefault>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;

            bool __result = __this.IsEnabled;
            return __result;
        }

        public virtual unsafe bool IsEnabled
        {
            [global::Android.Runtime.Register("isEnabled", "()Z", "GetIsEnabledHandler")]
            get {
                const string __id = "isEnabled.()Z";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Lazy cache for the getProtocol callback; its delegate type differs from the boolean ones
        /// because the callback returns a reference handle.
        /// </summary>
        static global::System.Delegate? cb_getProtocol;

        static global::System.Delegate GetGetProtocolHandler()
        {
            if (cb_getProtocol == null)
                cb_getProtocol = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetProtocol);
            return cb_getProtocol;
        }

        /// <summary>
        /// Converts the managed string result into a new Java string and returns its handle to the
        /// Java caller.
        /// </summary>
        static nint n_GetProtocol(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Panasonic.Toughpad.Android.Contract.SmartCardReaderDefault>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;

            string? __result = __this.Protocol;
            return global::Android.Runtime.JNIEnv.NewString (__result);
        }

        public virtual unsafe string? Protocol
        {
            [global::Android.Runtime.Register("getProtocol", "()Ljava/lang/String;", "GetGetProtocolHandler")]
            get {
                const string __id = "getProtocol.()Ljava/lang/String;";
                try {
                    // The Java string comes back as a local reference; TransferLocalRef lets
                    // GetString copy the text and then release that reference, so none is left
                    // behind.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static global::System.Delegate? cb_getReaderName;

        static global::System.Delegate GetGetReaderNameHandler()
        {
            if (cb_getReaderName == null)
                cb_getReaderName = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetReaderName);
            return cb_getReaderName;
        }

        /// <summary>
        /// Mirrors n_GetProtocol: the managed ReaderName result is turned into a new Java string
        /// for the caller.
        /// </summary>
        static nint n_GetReaderName(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Panasonic.Toughpad.Android.Contract.SmartCardReaderDefault>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;

            string? __result = __this.ReaderName;
            return global::Android.Runtime.JNIEnv.NewString (__result);
        }

        public virtual unsafe string? ReaderName
        {
            [global::Android.Runtime.Register("getReaderName", "()Ljava/lang/String;", "GetGetReaderNameHandler")]
            get {
                const string __id = "getReaderName.()Ljava/lang/String;";
                try {
                    // Same ownership hand-off as in Protocol: GetString takes over the returned
                    // local reference and frees it after copying.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static global::System.Delegate? cb_asBinder;

        static global::System.Delegate GetAsBinderHandler()
        {
            if (cb_asBinder == null)
                cb_asBinder = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_AsBinder);
            return cb_asBinder;
        }

        /// <summary>
        /// Passes Java a local handle for the binder that the managed AsBinder returns.
        /// </summary>
        static nint n_AsBinder(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Panasonic.Toughpad.Android.Contract.SmartCardReaderDefault>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;

            global::Android.OS.IBinder? __result = __this.AsBinder();
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__result);
        }

        [global::Android.Runtime.Register("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
        public virtual unsafe global::Android.OS.IBinder? AsBinder()
        {
            const string __id = "asBinder.()Landroid/os/IBinder;";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetObject wraps the returned reference as a managed IBinder and, through
                // TransferLocalRef, takes ownership of the local reference.
                return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static global::System.Delegate? cb_beginExclusive;

        static global::System.Delegate GetBeginExclusiveHandler()
        {
            if (cb_beginExclusive == null)
                cb_beginExclusive = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_BeginExclusive);
            return cb_beginExclusive;
        }

        /// <summary>
        /// Void callback: there is no result to marshal, so it only finds the peer and runs
        /// BeginExclusive.
        /// </summary>
        static void n_BeginExclusive(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Panasonic.Toughpad.Android.Contract.SmartCardReaderDefault>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;

            __this.BeginExclusive();
        }

        [global::Android.Runtime.Register("beginExclusive", "()V", "GetBeginExclusiveHandler")]
        public virtual unsafe void BeginExclusive()
        {
            const string __id = "beginExclusive.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        static global::System.Delegate? cb_connect_Ljava_lang_String_;

        static global::System.Delegate GetConnect_Ljava_lang_String_Handler()
        {
            if (cb_connect_Ljava_lang_String_ == null)
                cb_connect_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_Connect_Ljava_lang_String_);
            return cb_connect_Ljava_lang_String_;
        }

        /// <summary>
        /// The protocol argument belongs to the Java caller, so it is read with DoNotTransfer. The
        /// managed byte[] result is copied into a new Java array for the return value.
        /// </summary>
        static nint n_Connect_Ljava_lang_String_(nint jnienv, nint native__this, nint native_protocol)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Panasonic.Toughpad.Android.Contract.SmartCardReaderDefault>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var protocol = global::Android.Runtime.JNIEnv.GetString(native_protocol, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;

            byte[]? __result = __this.Connect(protocol);
            return global::Android.Runtime.JNIEnv.NewArray(__result);
        }

        [global::Android.Runtime.Register("connect", "(Ljava/lang/String;)[B", "GetConnect_Ljava_lang_String_Handler")]
        public virtual unsafe byte[]? Connect(string? protocol)
        {
            const string __id = "connect.(Ljava/lang/String;)[B";
            // The Java string is created before the try so that the finally block can always
            // delete it.
            var native_protocol = global::Android.Runtime.JNIEnv.NewString (protocol);
            try {
                // One stack slot holds the single argument; a slot stays valid only for the
                // duration of this call.
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_protocol);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Copies the returned Java byte[] into a new managed array and releases the local
                // reference.
                return (byte[]?)global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            } finally {
                // Frees the argument's local reference even if the call throws, so repeated calls
                // do not leave local references behind.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_protocol);
            }
        }

        static global::System.Delegate? cb_disable;

        static global::System.Delegate GetDisableHandler()
        {
            if (cb_disable == null)
                cb_disable = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_Disable);
            return cb_disable;
        }

        /// <summary>
        /// Same void-callback shape as n_BeginExclusive, running the virtual Disable.
        /// </summary>
        static void n_Disable(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Panasonic.Toughpad.Android.Contract.SmartCardReaderDefault>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;

            __this.Disable();
        }

        [global::Android.Runtime.Register("disable", "()V", "GetDisableHandler")]
        public virtual unsafe void Disable()
        {
            const string __id = "disable.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        static global::System.Delegate? cb_disconnect_Z;

        static global::System.Delegate GetDisconnect_ZHandler()
        {
            if (cb_disconnect_Z == null)
                cb_disconnect_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V) n_Disconnect_Z);
            return cb_disconnect_Z;
        }

        /// <summary>
        /// The reset flag arrives as a plain bool and is passed straight to the virtual Disconnect.
        /// </summary>
        static void n_Disconnect_Z(nint jnienv, nint native__this, bool reset)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Panasonic.Toughpad.Android.Contract.SmartCardReaderDefault>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;

            __this.Disconnect(reset);
        }

        [global::Android.Runtime.Register("disconnect", "(Z)V", "GetDisconnect_ZHandler")]
        public virtual unsafe void Disconnect(bool reset)
        {
            const string __id = "disconnect.(Z)V";
            try {
                // A bool needs no JNI object, so nothing has to be freed afterwards, unlike the
                // string in Connect.
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (reset);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        static global::System.Delegate? cb_enable;

        static global::System.Delegate GetEnableHandler()
        {
            if (cb_enable == null)
                cb_enable = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_Enable);
            return cb_enable;
        }

        /// <summary>
        /// Void callback for enable; same pattern as n_Disable.
        /// </summary>
        static void n_Enable(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Panasonic.Toughpad.Android.Contract.SmartCardReaderDefault>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;

            __this.Enable();
        }

        [global::Android.Runtime.Register("enable", "()V", "GetEnableHandler")]
        public virtual unsafe void Enable()
        {
            const string __id = "enable.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        static global::System.Delegate? cb_endExclusive;

        static global::System.Delegate GetEndExclusiveHandler()
        {
            if (cb_endExclusive == null)
                cb_endExclusive = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_EndExclusive);
            return cb_endExclusive;
        }

        /// <summary>
        /// Void callback for endExclusive; same pattern as n_BeginExclusive.
        /// </summary>
        static void n_EndExclusive(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Panasonic.Toughpad.Android.Contract.SmartCardReaderDefault>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;

            __this.EndExclusive();
        }

        [global::Android.Runtime.Register("endExclusive", "()V", "GetEndExclusiveHandler")]
        public virtual unsafe void EndExclusive()
        {
            const string __id = "endExclusive.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        static global::System.Delegate? cb_transmit_arrayB;

        static global::System.Delegate GetTransmit_arrayBHandler()
        {
            if (cb_transmit_arrayB == null)
                cb_transmit_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_Transmit_arrayB);
            return cb_transmit_arrayB;
        }

        /// <summary>
        /// The Java byte[] is copied into a managed array before the managed Transmit runs.
        /// </summary>
        static nint n_Transmit_arrayB(nint jnienv, nint native__this, nint native_apdu)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Panasonic.Toughpad.Android.Contract.SmartCardReaderDefault>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var apdu = (byte[]?)global::Android.Runtime.JNIEnv.GetArray(native_apdu, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof(byte));

            byte[]? __result = __this.Transmit(apdu);
            var __ret = global::Android.Runtime.JNIEnv.NewArray(__result);
            // Copies the managed apdu back into the caller's Java array, so in-place writes by a
            // managed override reach Java. For example, if the override sets apdu[0] to 5, the
            // Java array then holds 5 at index 0 too.
            if (apdu != null)
                global::Android.Runtime.JNIEnv.CopyArray(apdu, native_apdu);
            return __ret;
        }

        [global::Android.Runtime.Register("transmit", "([B)[B", "GetTransmit_arrayBHandler")]
        public virtual unsafe byte[]? Transmit(byte[]? apdu)
        {
            const string __id = "transmit.([B)[B";
            // Copies apdu into a new Java byte[], because Java cannot use the managed array
            // directly.
            var native_apdu = global::Android.Runtime.JNIEnv.NewArray (apdu);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_apdu);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The response array is copied into managed memory and its local reference is
                // handed to GetArray to release.
                return (byte[]?)global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            } finally {
                // Copies the Java array back into apdu, so any changes the Java method made to its
                // argument appear in the caller's array. The local reference is then deleted; this
                // whole step is skipped when apdu is null.
                if (apdu != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_apdu, apdu);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_apdu);
                }

                // Keeps apdu reachable until the copy-back above has finished.
                global::System.GC.KeepAlive (apdu);
            }
        }

        /// <summary>
        /// Shared per-type table that resolves the Java class by its JNI name and caches method
        /// lookups by id. Every call, callback target and constructor in the class goes through it.
        /// </summary>
        static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/panasonic/toughpad/android/contract/ISmartCardReader$Default", typeof (SmartCardReaderDefault));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override Java.Interop.JniPeerMembers JniPeerMembers {
            // Returns the same static table, so the base Java.Lang.Object works from the class and
            // method lookups this type uses.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override nint ThresholdClass {
            // Handle of the Java class for this binding. It is read from _members, like
            // ThresholdType below, so both describe the same pairing of Java class and managed
            // type.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            // The attribute keeps the public constructors of the returned type available when
            // reflection-based trimming runs, since that type may be built by reflection.
            [global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers (global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicConstructors)]
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Exposes the raw Java class handle to other code in the assembly.
        /// </summary>
        internal static nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Wraps an existing Java object. The transfer value tells the base class whether this
        /// wrapper now owns javaReference or must leave it to its creator.
        /// </summary>
        protected SmartCardReaderDefault (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object. The base receives a zero handle at first, so that the Java
        /// instance can be created below.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe SmartCardReaderDefault () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle may already be set by the time this body runs; in that case no second Java
            // object is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Passes GetType() so that a managed subclass gets a Java object of its own
                // matching type rather than the base Java class.
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // The new local reference is handed to this object, which takes ownership of it.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // The Java constructor runs in a second step, after the handle has been attached
                // to this object.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
    }
}
