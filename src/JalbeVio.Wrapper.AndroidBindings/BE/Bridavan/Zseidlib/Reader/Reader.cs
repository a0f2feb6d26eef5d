/*
 * Wraps a Java card-reader object so managed code can construct it, query card status and reader
 * identity strings, switch power, start and stop scanning, close it, and exchange command byte
 * arrays. Each public member forwards through the static member table to the Java field,
 * constructor or method named in its Register attribute. Each Java method also has a callback
 * pair: a lazily cached delegate and an n_ method. Java calls the n_ method when a managed
 * subclass overrides the member; it finds the managed peer for the Java object and runs the
 * override. Strings and byte arrays are converted across the boundary on every call, and local JNI
 * references made along the way are released in finally blocks.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BE.Bridavan.Zseidlib.Reader
{
    [Register ("be/bridavan/zseidlib/reader/Reader", DoNotGenerateAcw=true)]
    public partial class Reader : global::Android.OS.Handler
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/class[@name='Reader']/field[@name='bReaderConnected']"
        [Register ("bReaderConnected")]
        public bool BReaderConnected {
            // Reads the Java instance field on every access, with no managed caching, so the value
            // tracks whatever the Java side last stored. The lookup key joins the field name with
            // its JNI type code, where Z means boolean.
            get {
                return _members.InstanceFields.GetBooleanValue ("bReaderConnected.Z", this);
            }
            // Writes straight into the Java field. Nothing on the managed side is notified, and
            // Java code sees the change only when it next reads the field.
            set {
                _members.InstanceFields.SetValue ("bReaderConnected.Z", this, value);
            }
        }
        
        /// <summary>
        /// JNI handle of the Java reader class, taken from the shared member table and visible only
        /// within this assembly.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }
        
        // Metadata.xml XPath constructor reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/class[@name='Reader']/constructor[@name='Reader' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='be.bridavan.zseidlib.reader.ReaderDelegate'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
        [global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lbe/bridavan/zseidlib/reader/ReaderDelegate;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe Reader (global::Android.Content.Context? context, global::BE.Bridavan.Zseidlib.Reader.IReaderDelegate? @delegate, string? preferredReader, string? oemVersion) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java peer is already bound, so a second Java reader is not
            // created behind the same wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // Both strings become JNI local references before the try block, and a null string is
            // passed on as a null reference. The finally block deletes both references whether or
            // not construction succeeds.
            var native_preferredReader = JNIEnv.NewString (preferredReader);
            var native_oemVersion = JNIEnv.NewString (oemVersion);
            try {
                // Arguments sit in a stack buffer in the order of the Java signature: context,
                // delegate, preferred reader, OEM version. For example, passing only a context
                // gives handles [context, 0, 0, 0].
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
                // The delegate interface is cast to Java.Lang.Object to reach its handle. An
                // implementation that does not derive from Java.Lang.Object throws
                // InvalidCastException here, still inside the try block, so the string references
                // are released.
                __args [1] = new JniArgumentValue ((@delegate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @delegate).Handle);
                __args [2] = new JniArgumentValue (native_preferredReader);
                __args [3] = new JniArgumentValue (native_oemVersion);
                // GetType() lets a managed subclass create its own Java class. SetHandle claims
                // the returned local reference before FinishCreateInstance runs the Java
                // constructor, so this wrapper is already bound if that constructor calls back
                // into managed overrides.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lbe/bridavan/zseidlib/reader/ReaderDelegate;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lbe/bridavan/zseidlib/reader/ReaderDelegate;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_preferredReader);
                JNIEnv.DeleteLocalRef (native_oemVersion);
                // KeepAlive holds the context and delegate wrappers until the Java call has
                // finished. Until then only their raw handles sit in the argument buffer.
                GC.KeepAlive (context);
                GC.KeepAlive (@delegate);
            }
        }
        /// <summary>
        /// Cached callback delegate held in a static field, so the same instance stays referenced
        /// for as long as Java may call it.
        /// </summary>
        static Delegate? cb_getCardStatus;
        static Delegate GetGetCardStatusHandler ()
        {
            // Only the first request builds the JNI-wrapped delegate, and later requests return
            // the cached one. Every Java method below uses the same lazy pattern.
            if (cb_getCardStatus == null)
                cb_getCardStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCardStatus);
            return cb_getCardStatus;
        }
        
        /// <summary>
        /// Entry point Java uses when a managed subclass overrides getCardStatus. It looks up the
        /// managed peer without taking ownership of the reference and reads CardStatus, so the
        /// override runs.
        /// </summary>
        static int n_GetCardStatus (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.CardStatus;
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/class[@name='Reader']/method[@name='getCardStatus' and count(parameter)=0]"
        public virtual unsafe int CardStatus {
            // The Register attribute names the Java getter and its signature ()I, meaning no
            // arguments and an int result. It also names the handler above that supplies the
            // callback.
            [Register ("getCardStatus", "()I", "GetGetCardStatusHandler")]
            get {
                // The shared table calls getCardStatus virtually only when the instance's type is
                // this class; otherwise it calls nonvirtually. This keeps a managed override that
                // calls the base member from looping back into itself.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getCardStatus.()I", this, null);
            }
        }
        
        static Delegate? cb_getManufacturerName;
        static Delegate GetGetManufacturerNameHandler ()
        {
            if (cb_getManufacturerName == null)
                cb_getManufacturerName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetManufacturerName);
            return cb_getManufacturerName;
        }
        
        static IntPtr n_GetManufacturerName (IntPtr jnienv, IntPtr native__this)
        {
            // Turns the override's managed string into a new Java string for Java to receive; a
            // null result goes back as a null reference.
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ManufacturerName);
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/class[@name='Reader']/method[@name='getManufacturerName' and count(parameter)=0]"
        public virtual unsafe string? ManufacturerName {
            [Register ("getManufacturerName", "()Ljava/lang/String;", "GetGetManufacturerNameHandler")]
            get {
                // TransferLocalRef converts the Java string to a managed one and releases its
                // local reference; a null Java result gives null. ReaderModel and ReaderName below
                // follow the same path.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getManufacturerName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        
        static Delegate? cb_getReaderModel;
        static Delegate GetGetReaderModelHandler ()
        {
            if (cb_getReaderModel == null)
                cb_getReaderModel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReaderModel);
            return cb_getReaderModel;
        }
        
        static IntPtr n_GetReaderModel (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ReaderModel);
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/class[@name='Reader']/method[@name='getReaderModel' and count(parameter)=0]"
        public virtual unsafe string? ReaderModel {
            [Register ("getReaderModel", "()Ljava/lang/String;", "GetGetReaderModelHandler")]
            get {
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getReaderModel.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        
        static Delegate? cb_getReaderName;
        static Delegate GetGetReaderNameHandler ()
        {
            if (cb_getReaderName == null)
                cb_getReaderName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReaderName);
            return cb_getReaderName;
        }
        
        static IntPtr n_GetReaderName (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ReaderName);
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/class[@name='Reader']/method[@name='getReaderName' and count(parameter)=0]"
        public virtual unsafe string? ReaderName {
            [Register ("getReaderName", "()Ljava/lang/String;", "GetGetReaderNameHandler")]
            get {
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getReaderName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        
        static Delegate? cb_PowerOff;
        static Delegate GetPowerOffHandler ()
        {
            if (cb_PowerOff == null)
                cb_PowerOff = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_PowerOff);
            return cb_PowerOff;
        }
        
        static int n_PowerOff (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PowerOff ();
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/class[@name='Reader']/method[@name='PowerOff' and count(parameter)=0]"
        [Register ("PowerOff", "()I", "GetPowerOffHandler")]
        public virtual unsafe int PowerOff ()
        {
            // Returns the Java int unchanged; the wrapper attaches no meaning to its value, and
            // PowerOn below does the same.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("PowerOff.()I", this, null);
        }
        
        static Delegate? cb_PowerOn;
        static Delegate GetPowerOnHandler ()
        {
            if (cb_PowerOn == null)
                cb_PowerOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_PowerOn);
            return cb_PowerOn;
        }
        
        static int n_PowerOn (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PowerOn ();
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/class[@name='Reader']/method[@name='PowerOn' and count(parameter)=0]"
        [Register ("PowerOn", "()I", "GetPowerOnHandler")]
        public virtual unsafe int PowerOn ()
        {
            return _members.InstanceMethods.InvokeVirtualInt32Method ("PowerOn.()I", this, null);
        }
        
        static Delegate? cb_readerClose;
        static Delegate GetReaderCloseHandler ()
        {
            if (cb_readerClose == null)
                cb_readerClose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ReaderClose);
            return cb_readerClose;
        }
        
        static void n_ReaderClose (IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ReaderClose ();
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/class[@name='Reader']/method[@name='readerClose' and count(parameter)=0]"
        [Register ("readerClose", "()V", "GetReaderCloseHandler")]
        public virtual unsafe void ReaderClose ()
        {
            // readerClose takes and returns nothing, so no values cross the boundary beyond the
            // object handle.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("readerClose.()V", this, null);
        }
        
        static Delegate? cb_startScanning;
        static Delegate GetStartScanningHandler ()
        {
            if (cb_startScanning == null)
                cb_startScanning = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartScanning);
            return cb_startScanning;
        }
        
        static void n_StartScanning (IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.StartScanning ();
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/class[@name='Reader']/method[@name='startScanning' and count(parameter)=0]"
        [Register ("startScanning", "()V", "GetStartScanningHandler")]
        public virtual unsafe void StartScanning ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("startScanning.()V", this, null);
        }
        
        static Delegate? cb_stopScanning;
#pragma warning disable 0169
        /// <summary>
        /// This callback pair carries obsolete marks to match the deprecated StopScanning below.
        /// The handler is still supplied, so Java can still reach a managed override.
        /// </summary>
        [global::System.Obsolete]
        static Delegate GetStopScanningHandler ()
        {
            if (cb_stopScanning == null)
                cb_stopScanning = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopScanning);
            return cb_stopScanning;
        }
        
        [global::System.Obsolete]
        static void n_StopScanning (IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.StopScanning ();
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/class[@name='Reader']/method[@name='stopScanning' and count(parameter)=0]"
        [Obsolete ("deprecated")]
        [Register ("stopScanning", "()V", "GetStopScanningHandler")]
        public virtual unsafe void StopScanning ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("stopScanning.()V", this, null);
        }
#pragma warning restore 0169
        
        static Delegate? cb_transApdu_arrayB;
        static Delegate GetTransApdu_arrayBHandler ()
        {
            if (cb_transApdu_arrayB == null)
                cb_transApdu_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_TransApdu_arrayB);
            return cb_transApdu_arrayB;
        }
        
        /// <summary>
        /// Reverse direction of TransApdu: the Java array is copied into a new managed array and
        /// passed to the managed override. The override's result becomes a new Java array returned
        /// to Java.
        /// </summary>
        static IntPtr n_TransApdu_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_tx_buffer)
        {
            global::BE.Bridavan.Zseidlib.Reader.Reader __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Reader.Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // DoNotTransfer leaves the Java caller's array reference alone; a null Java array
            // becomes a null managed array.
            byte[]? tx_buffer = (byte[]?) JNIEnv.GetArray (native_tx_buffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
            IntPtr __ret = JNIEnv.NewArray (__this.TransApdu (tx_buffer));
            // Bytes the override wrote into tx_buffer are copied back into the Java array, so Java
            // sees in-place edits. A null input skips the copy.
            if (tx_buffer != null)
                JNIEnv.CopyArray (tx_buffer, native_tx_buffer);
            return __ret;
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/class[@name='Reader']/method[@name='transApdu' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register ("transApdu", "([B)[B", "GetTransApdu_arrayBHandler")]
        public virtual unsafe byte[]? TransApdu (byte[]? tx_buffer)
        {
            // The managed buffer is copied into a new Java byte array; for example, a 5-byte
            // command becomes a Java byte[5] holding the same 5 bytes.
            IntPtr native_tx_buffer = JNIEnv.NewArray (tx_buffer);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_tx_buffer);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("transApdu.([B)[B", this, __args);
                // The Java reply is copied into a new managed array and its local reference
                // released; a null reply gives null.
                return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                // The finally block copies the Java array's current contents back into tx_buffer,
                // so changes the Java method made to its input appear in the caller's array. Only
                // then is the local reference deleted, and this happens whether the call returned
                // or threw.
                if (tx_buffer != null) {
                    JNIEnv.CopyArray (native_tx_buffer, tx_buffer);
                    JNIEnv.DeleteLocalRef (native_tx_buffer);
                }
            // Keeps tx_buffer reachable until the copy-back has finished.
            GC.KeepAlive (tx_buffer);
            }
        }
        
        /// <summary>
        /// Static member table for the Java reader class. The field accessors, the constructor and
        /// every method above resolve their JNI IDs through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("be/bridavan/zseidlib/reader/Reader", typeof (Reader));
        
        /// <summary>
        /// Exposes the shared table to the base class so its helpers resolve against this Java
        /// class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }
        
        /// <summary>
        /// ThresholdClass and ThresholdType are what the runtime compares with an instance's actual
        /// type when it picks virtual or nonvirtual dispatch for the calls above.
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
        /// Used when the runtime wraps a Java reader that already exists instead of creating one.
        /// It is protected so subclasses can pass it through.
        /// </summary>
        protected Reader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
