/*
 * Wraps a Java USB device-connection object so managed code can create it, read its properties and
 * call its device methods through JNI. Each Java method has two paths. A public virtual member
 * calls into Java by JNI signature through the shared _members table. A static n_ callback with a
 * lazily cached delegate, named in the Register attribute, routes Java calls back into a managed
 * override. Array arguments are copied into fresh Java arrays before a call and copied back
 * afterwards, so data the callee writes into read buffers or length arrays reaches the caller's
 * managed arrays. Every member dispatches on this instance's Java handle, so construction must
 * complete before any other call.
 */
#nullable restore
using Android.Hardware.Usb;
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.MivoDex.Readerdk.Deviceconnect
{
    /// <summary>
    /// Binds this type to the existing Java class; DoNotGenerateAcw tells the Android build that
    /// the Java class already exists, so no Android callable wrapper is produced for it.
    /// </summary>
    [global::Android.Runtime.Register ("com/mivoDex/readerdk/deviceconnect/AndroidUsbDeviceConnect", DoNotGenerateAcw=true)]
    public class AndroidUsbDeviceConnect : global::Java.Lang.Object, global::Com.MivoDex.Readerdk.Deviceconnect.IDeviceConnect
    {
        /// <summary>
        /// A compile-time copy of the Java static field's value, so reading it costs no JNI call;
        /// editing it here does not change the Java side.
        /// </summary>
        [Register ("USB_ENDPOINT_XFER_INT")]
        public const int UsbEndpointXferInt = 3;

        /// <summary>
        /// Exposes a Java string constant as a compile-time value, so callers can use it without a
        /// JNI lookup.
        /// </summary>
        public static class InterfaceConsts
        {
            [Register ("Tag")]
            public const string Tag = "fei_tian_device";
        }

        /// <summary>
        /// Reads and writes the Java instance field directly, with no Java getter or setter
        /// involved, so any logic the Java class attaches to the connection is skipped.
        /// </summary>
        [Register ("mConnection")]
        public global::Android.Hardware.Usb.UsbDeviceConnection? MConnection {
            get {
                // The id is the field name plus its JNI type descriptor; it must match the Java
                // declaration exactly, or the field lookup fails at runtime.
                const string __id = "mConnection.Landroid/hardware/usb/UsbDeviceConnection;";
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                // Takes ownership of the local reference returned by the field read, and returns
                // the existing managed peer or a new wrapper; a null field yields null.
                return global::Java.Lang.Object.GetObject<Android.Hardware.Usb.UsbDeviceConnection> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string __id = "mConnection.Landroid/hardware/usb/UsbDeviceConnection;";
                // Creates a local JNI reference for the value, or zero for null, which stores a
                // Java null; the finally block deletes it so repeated sets do not pile up local
                // references.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Caches the JNI class together with the method and field ids, looked up by the id strings
        /// used below; one table is shared by all instances and every call in this class goes
        /// through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoDex/readerdk/deviceconnect/AndroidUsbDeviceConnect", typeof (AndroidUsbDeviceConnect));

        /// <summary>
        /// Raw JNI handle of the Java class, taken from the shared peer table.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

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
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether the
        /// wrapper takes over the given reference, and no new Java object is created.
        /// </summary>
        protected AndroidUsbDeviceConnect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through its constructor taking a UsbManager and a UsbDevice.
        /// </summary>
        [Register (".ctor", "(Landroid/hardware/usb/UsbManager;Landroid/hardware/usb/UsbDevice;)V", "")]
        public unsafe AndroidUsbDeviceConnect (global::Android.Hardware.Usb.UsbManager? mManager, global::Android.Hardware.Usb.UsbDevice? mDev) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroid/hardware/usb/UsbManager;Landroid/hardware/usb/UsbDevice;)V";

            // A nonzero handle means the Java side already created this object, for example when
            // Java instantiates a managed subclass, so returning here avoids making a second Java
            // instance.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null manager or device is passed to the Java constructor as a Java null
                // reference.
                __args [0] = new JniArgumentValue (mManager == null ? IntPtr.Zero : mManager.Handle);
                __args [1] = new JniArgumentValue (mDev == null ? IntPtr.Zero : mDev.Handle);
                // Passing GetType() lets a managed subclass be created as its own Java type. The
                // handle is set before FinishCreateInstance runs the constructor, so callbacks
                // made during construction find this managed peer.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Keeps both arguments reachable until the Java constructor has returned, so their
                // handles stay valid for the whole call.
                global::System.GC.KeepAlive (mManager);
                global::System.GC.KeepAlive (mDev);
            }
        }

        /// <summary>
        /// Delegate cache for the Java-to-managed callback; it is built on the first request and
        /// reused afterwards.
        /// </summary>
        static Delegate? cb_getManufacturerName;
        static Delegate GetGetManufacturerNameHandler ()
        {
            if (cb_getManufacturerName == null)
                cb_getManufacturerName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetManufacturerName));
            return cb_getManufacturerName;
        }

        /// <summary>
        /// Entry point for Java calls to getManufacturerName on a managed subclass. It finds the
        /// managed peer without taking over the caller's reference and returns a new Java string,
        /// which is null when the property is null.
        /// </summary>
        static IntPtr n_GetManufacturerName (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidUsbDeviceConnect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.ManufacturerName);
        }

        public virtual unsafe string? ManufacturerName {
            // The third Register argument names the handler method the runtime uses to hook a
            // managed override of this getter into Java.
            [Register ("getManufacturerName", "()Ljava/lang/String;", "GetGetManufacturerNameHandler")]
            get {
                const string __id = "getManufacturerName.()Ljava/lang/String;";
                // For a managed subclass, the runtime makes this call non-virtually against this
                // Java class, so an override that calls base reaches the Java implementation
                // instead of looping back through the n_ callback.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Takes over the returned local reference and converts it to a managed string; a
                // Java null becomes null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getProductId;
        static Delegate GetGetProductIdHandler ()
        {
            if (cb_getProductId == null)
                cb_getProductId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetProductId));
            return cb_getProductId;
        }

        /// <summary>
        /// Hands a managed ProductId override's int back to a Java caller unchanged.
        /// </summary>
        static int n_GetProductId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidUsbDeviceConnect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ProductId;
        }

        public virtual unsafe int ProductId {
            [Register ("getProductId", "()I", "GetGetProductIdHandler")]
            get {
                const string __id = "getProductId.()I";
                // Returns the Java method's int as is, with no range check or mapping.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        static Delegate? cb_getReaderName;
        static Delegate GetGetReaderNameHandler ()
        {
            if (cb_getReaderName == null)
                cb_getReaderName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetReaderName));
            return cb_getReaderName;
        }

        /// <summary>
        /// Hands a managed ReaderName override's value back to Java as a new Java string, or null.
        /// </summary>
        static IntPtr n_GetReaderName (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidUsbDeviceConnect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.ReaderName);
        }

        public virtual unsafe string? ReaderName {
            [Register ("getReaderName", "()Ljava/lang/String;", "GetGetReaderNameHandler")]
            get {
                const string __id = "getReaderName.()Ljava/lang/String;";
                // Same pattern as ManufacturerName: invoke, then convert the returned reference
                // and take ownership of it.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getVendorId;
        static Delegate GetGetVendorIdHandler ()
        {
            if (cb_getVendorId == null)
                cb_getVendorId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetVendorId));
            return cb_getVendorId;
        }

        /// <summary>
        /// Hands a managed VendorId override's int back to a Java caller unchanged.
        /// </summary>
        static int n_GetVendorId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidUsbDeviceConnect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.VendorId;
        }

        public virtual unsafe int VendorId {
            [Register ("getVendorId", "()I", "GetGetVendorIdHandler")]
            get {
                const string __id = "getVendorId.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        static Delegate? cb_IDeviceIctl_Ljava_lang_String_Ljava_lang_Object_;
        static Delegate GetIDeviceIctl_Ljava_lang_String_Ljava_lang_Object_Handler ()
        {
            if (cb_IDeviceIctl_Ljava_lang_String_Ljava_lang_Object_ == null)
                cb_IDeviceIctl_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_I (n_IDeviceIctl_Ljava_lang_String_Ljava_lang_Object_));
            return cb_IDeviceIctl_Ljava_lang_String_Ljava_lang_Object_;
        }

        /// <summary>
        /// Java-side entry for IDeviceIctl on a managed subclass; the tag is copied into a managed
        /// string and obj is wrapped without taking ownership, because the Java caller still owns
        /// both references.
        /// </summary>
        static int n_IDeviceIctl_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_Tag, IntPtr native_obj)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidUsbDeviceConnect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var Tag = JNIEnv.GetString (native_Tag, JniHandleOwnership.DoNotTransfer);
            var obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
            return __this.IDeviceIctl (Tag, obj);
        }

        [Register ("IDeviceIctl", "(Ljava/lang/String;Ljava/lang/Object;)I", "GetIDeviceIctl_Ljava_lang_String_Ljava_lang_Object_Handler")]
        public virtual unsafe int IDeviceIctl (string? Tag, global::Java.Lang.Object? obj)
        {
            const string __id = "IDeviceIctl.(Ljava/lang/String;Ljava/lang/Object;)I";
            // Makes a local Java string for the tag, zero when Tag is null; the finally block
            // deletes it however the call ends.
            IntPtr native_Tag = JNIEnv.NewString (Tag);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_Tag);
                // A null obj is passed to Java as a Java null reference.
                __args [1] = new JniArgumentValue (obj == null ? IntPtr.Zero : obj.Handle);
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_Tag);
                global::System.GC.KeepAlive (obj);
            }
        }

        static Delegate? cb_IDeviceRead_arrayBarrayI;
        static Delegate GetIDeviceRead_arrayBarrayIHandler ()
        {
            if (cb_IDeviceRead_arrayBarrayI == null)
                cb_IDeviceRead_arrayBarrayI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_I (n_IDeviceRead_arrayBarrayI));
            return cb_IDeviceRead_arrayBarrayI;
        }

        /// <summary>
        /// Entry point for Java calls on a managed override. Both Java arrays are copied into
        /// managed arrays, the override runs, and the arrays are copied back. For example, if the
        /// override sets readLen[0] to 5, the Java caller's int[] then holds 5.
        /// </summary>
        static int n_IDeviceRead_arrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_readDataBuff, IntPtr native_readLen)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidUsbDeviceConnect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var readDataBuff = (byte[]?) JNIEnv.GetArray (native_readDataBuff, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var readLen = (int[]?) JNIEnv.GetArray (native_readLen, JniHandleOwnership.DoNotTransfer, typeof (int));
            // Any exception in the override skips the copy-back below, so the Java arrays keep
            // their earlier contents.
            int __ret = __this.IDeviceRead (readDataBuff, readLen);
            if (readDataBuff != null)
                JNIEnv.CopyArray (readDataBuff, native_readDataBuff);
            if (readLen != null)
                JNIEnv.CopyArray (readLen, native_readLen);
            return __ret;
        }

        [Register ("IDeviceRead", "([B[I)I", "GetIDeviceRead_arrayBarrayIHandler")]
        public virtual unsafe int IDeviceRead (byte[]? readDataBuff, int[]? readLen)
        {
            const string __id = "IDeviceRead.([B[I)I";
            // Copies the managed buffer into a new Java array, which gives zero for null; Java
            // works on that copy, not on the managed array.
            IntPtr native_readDataBuff = JNIEnv.NewArray (readDataBuff);
            IntPtr native_readLen = JNIEnv.NewArray (readLen);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_readDataBuff);
                __args [1] = new JniArgumentValue (native_readLen);
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
            } finally {
                // Runs in finally, so whatever Java wrote before returning or throwing is copied
                // back into the caller's arrays. For example, a 64-byte buffer with 10 bytes
                // filled and readLen[0] set to 10 arrives back that way. Null arguments are
                // skipped.
                if (readDataBuff != null) {
                    JNIEnv.CopyArray (native_readDataBuff, readDataBuff);
                    JNIEnv.DeleteLocalRef (native_readDataBuff);
                }
                if (readLen != null) {
                    JNIEnv.CopyArray (native_readLen, readLen);
                    JNIEnv.DeleteLocalRef (native_readLen);
                }
                global::System.GC.KeepAlive (readDataBuff);
                // Keeps the managed arrays alive until the copy-back has finished.
                global::System.GC.KeepAlive (readLen);
            }
        }

        static Delegate? cb_IDeviceTransmit_arrayBIarrayBarrayI;
        static Delegate GetIDeviceTransmit_arrayBIarrayBarrayIHandler ()
        {
            if (cb_IDeviceTransmit_arrayBIarrayBarrayI == null)
                cb_IDeviceTransmit_arrayBIarrayBarrayI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLILL_I (n_IDeviceTransmit_arrayBIarrayBarrayI));
            return cb_IDeviceTransmit_arrayBIarrayBarrayI;
        }

        /// <summary>
        /// Same copy-in, run, copy-out pattern as n_IDeviceRead. The write buffer is copied back
        /// too, so changes the override makes to it are visible to Java.
        /// </summary>
        static int n_IDeviceTransmit_arrayBIarrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_writeDataBuff, int writeLen, IntPtr native_readDataBuff, IntPtr native_readLen)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidUsbDeviceConnect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var writeDataBuff = (byte[]?) JNIEnv.GetArray (native_writeDataBuff, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var readDataBuff = (byte[]?) JNIEnv.GetArray (native_readDataBuff, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var readLen = (int[]?) JNIEnv.GetArray (native_readLen, JniHandleOwnership.DoNotTransfer, typeof (int));
            int __ret = __this.IDeviceTransmit (writeDataBuff, writeLen, readDataBuff, readLen);
            if (writeDataBuff != null)
                JNIEnv.CopyArray (writeDataBuff, native_writeDataBuff);
            if (readDataBuff != null)
                JNIEnv.CopyArray (readDataBuff, native_readDataBuff);
            if (readLen != null)
                JNIEnv.CopyArray (readLen, native_readLen);
            return __ret;
        }

        [Register ("IDeviceTransmit", "([BI[B[I)I", "GetIDeviceTransmit_arrayBIarrayBarrayIHandler")]
        public virtual unsafe int IDeviceTransmit (byte[]? writeDataBuff, int writeLen, byte[]? readDataBuff, int[]? readLen)
        {
            const string __id = "IDeviceTransmit.([BI[B[I)I";
            // Each of the three arrays becomes its own Java copy; a null argument becomes a Java
            // null reference.
            IntPtr native_writeDataBuff = JNIEnv.NewArray (writeDataBuff);
            IntPtr native_readDataBuff = JNIEnv.NewArray (readDataBuff);
            IntPtr native_readLen = JNIEnv.NewArray (readLen);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_writeDataBuff);
                // writeLen is passed separately from the array and is not checked here against
                // writeDataBuff's length; the Java method decides what to do with it.
                __args [1] = new JniArgumentValue (writeLen);
                __args [2] = new JniArgumentValue (native_readDataBuff);
                __args [3] = new JniArgumentValue (native_readLen);
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
            } finally {
                // The write buffer is copied back after the call as well, so any change the Java
                // method makes to it shows up in the managed array.
                if (writeDataBuff != null) {
                    JNIEnv.CopyArray (native_writeDataBuff, writeDataBuff);
                    JNIEnv.DeleteLocalRef (native_writeDataBuff);
                }
                if (readDataBuff != null) {
                    JNIEnv.CopyArray (native_readDataBuff, readDataBuff);
                    JNIEnv.DeleteLocalRef (native_readDataBuff);
                }
                // readLen is copied back last. Its element holds whatever count the Java method
                // stored, so callers read the result length from here.
                if (readLen != null) {
                    JNIEnv.CopyArray (native_readLen, readLen);
                    JNIEnv.DeleteLocalRef (native_readLen);
                }
                global::System.GC.KeepAlive (writeDataBuff);
                global::System.GC.KeepAlive (readDataBuff);
                global::System.GC.KeepAlive (readLen);
            }
        }

        static Delegate? cb_IDeviceWrite_arrayBI;
        static Delegate GetIDeviceWrite_arrayBIHandler ()
        {
            if (cb_IDeviceWrite_arrayBI == null)
                cb_IDeviceWrite_arrayBI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLI_I (n_IDeviceWrite_arrayBI));
            return cb_IDeviceWrite_arrayBI;
        }

        /// <summary>
        /// Java-side entry for a managed IDeviceWrite override; the buffer is copied back
        /// afterwards so Java sees any edits the override made.
        /// </summary>
        static int n_IDeviceWrite_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_writeDataBuff, int writeLen)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidUsbDeviceConnect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var writeDataBuff = (byte[]?) JNIEnv.GetArray (native_writeDataBuff, JniHandleOwnership.DoNotTransfer, typeof (byte));
            int __ret = __this.IDeviceWrite (writeDataBuff, writeLen);
            if (writeDataBuff != null)
                JNIEnv.CopyArray (writeDataBuff, native_writeDataBuff);
            return __ret;
        }

        [Register ("IDeviceWrite", "([BI)I", "GetIDeviceWrite_arrayBIHandler")]
        public virtual unsafe int IDeviceWrite (byte[]? writeDataBuff, int writeLen)
        {
            const string __id = "IDeviceWrite.([BI)I";
            IntPtr native_writeDataBuff = JNIEnv.NewArray (writeDataBuff);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_writeDataBuff);
                // writeLen travels as a plain int next to the copied array and is not checked
                // against its length here.
                __args [1] = new JniArgumentValue (writeLen);
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
            } finally {
                // Copy-back and reference cleanup run only when a buffer was given; a null buffer
                // created no Java array to release.
                if (writeDataBuff != null) {
                    JNIEnv.CopyArray (native_writeDataBuff, writeDataBuff);
                    JNIEnv.DeleteLocalRef (native_writeDataBuff);
                }
                global::System.GC.KeepAlive (writeDataBuff);
            }
        }

        static Delegate? cb_checkCardStatues_I;
        static Delegate GetCheckCardStatues_IHandler ()
        {
            if (cb_checkCardStatues_I == null)
                cb_checkCardStatues_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_CheckCardStatues_I));
            return cb_checkCardStatues_I;
        }

        /// <summary>
        /// Passes the Java caller's timeout to the managed override unchanged and returns its int
        /// to Java.
        /// </summary>
        static int n_CheckCardStatues_I (IntPtr jnienv, IntPtr native__this, int timeout)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidUsbDeviceConnect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.CheckCardStatues (timeout);
        }

        [Register ("checkCardStatues", "(I)I", "GetCheckCardStatues_IHandler")]
        public virtual unsafe int CheckCardStatues (int timeout)
        {
            const string __id = "checkCardStatues.(I)I";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The timeout goes to Java unchanged; no unit conversion or validation happens here.
            __args [0] = new JniArgumentValue (timeout);
            return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
        }

        static Delegate? cb_close;
        static Delegate GetCloseHandler ()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_Close));
            return cb_close;
        }

        static int n_Close (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidUsbDeviceConnect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns the managed Close override's result code to the Java caller.
            return __this.Close ();
        }

        [Register ("close", "()I", "GetCloseHandler")]
        public virtual unsafe int Close ()
        {
            const string __id = "close.()I";
            // The int status comes straight from the Java method; this class does not interpret
            // it.
            return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
        }

        static Delegate? cb_open;
        static Delegate GetOpenHandler ()
        {
            if (cb_open == null)
                cb_open = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_Open));
            return cb_open;
        }

        static int n_Open (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidUsbDeviceConnect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns the managed Open override's result code to the Java caller.
            return __this.Open ();
        }

        [Register ("open", "()I", "GetOpenHandler")]
        public virtual unsafe int Open ()
        {
            const string __id = "open.()I";
            // The int status comes straight from the Java method and is not mapped or checked
            // here.
            return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
        }

        static Delegate? cb_releaseReource;
        static Delegate GetReleaseReourceHandler ()
        {
            if (cb_releaseReource == null)
                cb_releaseReource = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ReleaseReource));
            return cb_releaseReource;
        }

        /// <summary>
        /// Void callback, so the override returns nothing and there is no value to convert.
        /// </summary>
        static void n_ReleaseReource (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidUsbDeviceConnect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ReleaseReource ();
        }

        [Register ("releaseReource", "()V", "GetReleaseReourceHandler")]
        public virtual unsafe void ReleaseReource ()
        {
            const string __id = "releaseReource.()V";
            // Calls the Java void method with no arguments; an exception thrown in Java surfaces
            // as a managed exception.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }
    }
}
