/*
 * Wraps a Java reader-control class so that .NET code can construct it and call its methods
 * through JNI, and so that Java can call back into managed overrides. Every managed-to-Java call
 * goes through the shared static _members table, which looks up a Java method by a
 * "name.signature" key and invokes it on this object's Java handle. Calls from Java to managed
 * code arrive at the static n_ methods. Their delegates are built lazily by the Get...Handler
 * methods named in each Register attribute. Array arguments are copied into new Java arrays before
 * a call and copied back afterwards, so writes made on either side appear to the other. Each
 * instance member passes the Java handle that a constructor stores, so construction comes before
 * any other use.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Text;

namespace Com.MivoDex.Reader.Devicecontrol
{
    /// <summary>
    /// Maps this managed type to the Java class named in the attribute. DoNotGenerateAcw stops a
    /// Java wrapper class being emitted for BleCard itself, since its Java class already exists.
    /// Managed subclasses still get their own Java wrapper.
    /// </summary>
    [Register("com/mivoDex/reader/devicecontrol/BleCard", DoNotGenerateAcw = true)]
    public class BleCard : Java.Lang.Object
    {
        // Metadata.xml XPath class reference: path="/api/package[@name='com.mivoDex.reader.devicecontrol']/class[@name='BleCard']"
        internal static IntPtr class_ref
        {
            get
            {
                // Returns the JNI class handle that _members resolved for the Java class named at
                // the bottom of the file. ThresholdClass below returns the same value.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object logic this class's own member table, so inherited
        /// operations resolve methods against this Java class rather than a base class. The
        /// attributes hide it from debugger views and editor completion.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }
        
        /// <summary>
        /// The Java class that the runtime treats as the boundary for method lookup on this type.
        /// It is the same handle as class_ref.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }


        /// <summary>
        /// The managed counterpart of ThresholdClass. The runtime compares an instance's actual
        /// type with it when deciding whether a call can go through normal virtual dispatch or must
        /// call this class's Java implementation directly. Calling directly lets an override that
        /// calls base reach Java instead of looping back into itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }


        /// <summary>
        /// Wraps a Java object that already exists, used when the runtime hands a Java reference to
        /// managed code. transfer states whether this wrapper takes over that reference: with
        /// TransferLocalRef it takes ownership and releases the local reference, and with
        /// DoNotTransfer the caller keeps it.
        /// </summary>
        protected BleCard(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Builds a new Java object from a USB manager, a USB device and a Handler. The base call
        /// passes IntPtr.Zero, so no Java object exists yet and the body decides how to create one.
        /// </summary>
        [Register(".ctor", "(Landroid/hardware/usb/UsbManager;Landroid/hardware/usb/UsbDevice;Landroid/os/Handler;)V", "")]
        public unsafe BleCard(Android.Hardware.Usb.UsbManager mManager, Android.Hardware.Usb.UsbDevice mDev, Android.OS.Handler mHandler)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI constructor signature: three object parameters of the listed Android types,
            // returning void. It selects which Java constructor runs, and its parameter order must
            // match the __args slots filled below.
            const string __id = "(Landroid/hardware/usb/UsbManager;Landroid/hardware/usb/UsbDevice;Landroid/os/Handler;)V";

            // A non-zero Handle at this point means the Java object already exists, for example
            // when Java code constructed a managed subclass and the runtime attached the peer
            // before this body ran. Returning early avoids creating a second Java object for the
            // same wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // The argument block lives on the stack only for this call. Each managed wrapper
                // contributes its raw JNI handle, and a null argument becomes a null Java
                // reference (IntPtr.Zero).
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(mManager == null ? IntPtr.Zero : mManager.Handle);
                __args[1] = new JniArgumentValue(mDev == null ? IntPtr.Zero : mDev.Handle);
                __args[2] = new JniArgumentValue(mHandler == null ? IntPtr.Zero : mHandler.Handle);
                // StartCreateInstance and FinishCreateInstance together create an object of
                // GetType()'s Java class and run the constructor matching __id. For a managed
                // subclass, that is the subclass's own Java type.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                // Storing the handle between the two calls attaches the Java object to this
                // wrapper before construction finishes, so Java calls made from inside the
                // constructor can find the managed peer.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Keeps the argument wrappers reachable until the JNI call has returned. Without
                // this, a collection during the call could release a Java reference whose raw
                // handle is still sitting in __args.
                GC.KeepAlive(mManager);
                GC.KeepAlive(mDev);
                GC.KeepAlive(mHandler);
            }
        }

        /// <summary>
        /// Builds the Java object from two .NET streams. Java receives each stream as an adapter
        /// object, not as the Stream itself.
        /// </summary>
        [Register(".ctor", "(Ljava/io/InputStream;Ljava/io/OutputStream;)V", "")]
        public unsafe BleCard(System.IO.Stream inStream, System.IO.Stream outStream)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Ljava/io/InputStream;Ljava/io/OutputStream;)V";

            if (Handle != IntPtr.Zero)
                return;

            // Each ToLocalJniHandle call wraps the Stream in a Java InputStream or OutputStream
            // adapter and returns a local reference. This constructor owns those references and
            // deletes them in finally.
            IntPtr native_inStream = InputStreamAdapter.ToLocalJniHandle(inStream);
            IntPtr native_outStream = OutputStreamAdapter.ToLocalJniHandle(outStream);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_inStream);
                __args[1] = new JniArgumentValue(native_outStream);
                // Same create, attach, finish sequence as the USB constructor, with the two
                // adapter references as arguments.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Deleting the local references only frees JNI local-reference slots. Under JNI
                // rules, the adapter objects stay alive if the Java object kept its own references
                // to them.
                JNIEnv.DeleteLocalRef(native_inStream);
                JNIEnv.DeleteLocalRef(native_outStream);
                GC.KeepAlive(inStream);
                GC.KeepAlive(outStream);
            }
        }

        /// <summary>
        /// Builds the Java object from a string and an Android Context.
        /// </summary>
        [Register(".ctor", "(Ljava/lang/String;Landroid/content/Context;)V", "")]
        public unsafe BleCard(string address, Android.Content.Context context)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Ljava/lang/String;Landroid/content/Context;)V";

            if (Handle != IntPtr.Zero)
                return;

            // Copies the managed string into a new Java string. Its local reference is deleted in
            // finally, after the constructor has had its chance to use it.
            IntPtr native_address = JNIEnv.NewString(address);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_address);
                __args[1] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_address);
                GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Cached delegate for Java-to-managed calls of GetDkVersion. It stays null until the
        /// handler getter first runs, and later calls reuse it.
        /// </summary>
        static Delegate cb_GetDkVersion;

        /// <summary>
        /// Named as the third Register argument on DkVersion. The runtime calls it when registering
        /// native methods for a managed subclass that overrides the property, so the delegate is
        /// needed only in that case.
        /// </summary>
        static Delegate GetGetDkVersionHandler()
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetDkVersion so that a managed exception is
            // passed back to Java instead of unwinding through native frames.
            if (cb_GetDkVersion == null)
                cb_GetDkVersion = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetDkVersion));
            return cb_GetDkVersion;
        }

        /// <summary>
        /// Entry point that Java calls. It finds the managed wrapper for the Java object without
        /// taking over its reference, then reads the virtual property so a subclass override runs.
        /// It returns the result as a new Java string local reference for Java to consume.
        /// </summary>
        static IntPtr n_GetDkVersion(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.DkVersion);
        }

        public virtual unsafe string DkVersion
        {
            // Calls the Java method GetDkVersion. The lookup key is the Java method name, a dot,
            // then the JNI signature: here no parameters and a java.lang.String result.
            [Register("GetDkVersion", "()Ljava/lang/String;", "GetGetDkVersionHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("GetDkVersion.()Ljava/lang/String;", this, null);
                // TransferLocalRef makes GetString release the returned local reference after
                // converting it to a managed string. A null Java result gives null.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for the getManufacturerName callback; built on first request and reused.
        /// </summary>
        static Delegate cb_getManufacturerName;

        static Delegate GetGetManufacturerNameHandler()
        {
            if (cb_getManufacturerName == null)
                cb_getManufacturerName = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetManufacturerName));
            return cb_getManufacturerName;
        }

        /// <summary>
        /// Java-to-managed entry for getManufacturerName. It returns the override's string as a new
        /// Java string, with the same ownership as n_GetDkVersion.
        /// </summary>
        static IntPtr n_GetManufacturerName(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.ManufacturerName);
        }

        public virtual unsafe string ManufacturerName
        {
            // Same string-return pattern as DkVersion, but the Java name begins in lower case. The
            // key in the call below must match the Java spelling exactly, or the method lookup
            // fails.
            [Register("getManufacturerName", "()Ljava/lang/String;", "GetGetManufacturerNameHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getManufacturerName.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getProductId. _JniMarshal_PP_I takes the JNIEnv pointer and this,
        /// and returns a plain int.
        /// </summary>
        static Delegate cb_getProductId;

        static Delegate GetGetProductIdHandler()
        {
            if (cb_getProductId == null)
                cb_getProductId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetProductId));
            return cb_getProductId;
        }

        /// <summary>
        /// Returns the override's int straight to Java; primitive results need no reference
        /// handling.
        /// </summary>
        static int n_GetProductId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ProductId;
        }

        public virtual unsafe int ProductId
        {
            // Int results come back as a JNI int through InvokeVirtualInt32Method. No local
            // reference is created, so there is nothing to release, unlike the string properties.
            [Register("getProductId", "()I", "GetGetProductIdHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getProductId.()I", this, null);
            }
        }

        /// <summary>
        /// Cached delegate for getProtocol, built on first request.
        /// </summary>
        static Delegate cb_getProtocol;

        static Delegate GetGetProtocolHandler()
        {
            if (cb_getProtocol == null)
                cb_getProtocol = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetProtocol));
            return cb_getProtocol;
        }

        /// <summary>
        /// Java-to-managed entry for getProtocol; passes the override's int straight back.
        /// </summary>
        static int n_GetProtocol(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Protocol;
        }

        public virtual unsafe int Protocol
        {
            // Reads getProtocol on the Java object. The meaning of the integer values is set by
            // the Java class.
            [Register("getProtocol", "()I", "GetGetProtocolHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getProtocol.()I", this, null);
            }
        }

        /// <summary>
        /// Cached delegate for getReaderModle, built on first request.
        /// </summary>
        static Delegate cb_getReaderModle;

        static Delegate GetGetReaderModleHandler()
        {
            if (cb_getReaderModle == null)
                cb_getReaderModle = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetReaderModle));
            return cb_getReaderModle;
        }

        /// <summary>
        /// Java-to-managed entry that returns ReaderModle as a new Java string.
        /// </summary>
        static IntPtr n_GetReaderModle(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.ReaderModle);
        }

        public virtual unsafe string ReaderModle
        {
            // The lookup key uses the name getReaderModle exactly as the Java class declares it.
            // Changing the spelling here would break the method lookup.
            [Register("getReaderModle", "()Ljava/lang/String;", "GetGetReaderModleHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getReaderModle.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getReaderName, built on first request.
        /// </summary>
        static Delegate cb_getReaderName;

        static Delegate GetGetReaderNameHandler()
        {
            if (cb_getReaderName == null)
                cb_getReaderName = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetReaderName));
            return cb_getReaderName;
        }

        /// <summary>
        /// Java-to-managed entry that returns ReaderName as a new Java string.
        /// </summary>
        static IntPtr n_GetReaderName(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.ReaderName);
        }

        public virtual unsafe string ReaderName
        {
            // Same string-return pattern as ManufacturerName, for the Java method getReaderName.
            [Register("getReaderName", "()Ljava/lang/String;", "GetGetReaderNameHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getReaderName.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getVendorId, built on first request.
        /// </summary>
        static Delegate cb_getVendorId;

        static Delegate GetGetVendorIdHandler()
        {
            if (cb_getVendorId == null)
                cb_getVendorId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetVendorId));
            return cb_getVendorId;
        }

        /// <summary>
        /// Java-to-managed entry that returns VendorId as a plain int.
        /// </summary>
        static int n_GetVendorId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.VendorId;
        }

        public virtual unsafe int VendorId
        {
            // Int property with no arguments, read through InvokeVirtualInt32Method like
            // ProductId.
            [Register("getVendorId", "()I", "GetGetVendorIdHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getVendorId.()I", this, null);
            }
        }

        /// <summary>
        /// Cached delegate for FtGetSerialNum. _JniMarshal_PPLL_I reads as the JNIEnv pointer,
        /// this, two reference arguments and an int result, which mirrors the signature ([B[I)I.
        /// </summary>
        static Delegate cb_FtGetSerialNum_arrayBarrayI;

        static Delegate GetFtGetSerialNum_arrayBarrayIHandler()
        {
            if (cb_FtGetSerialNum_arrayBarrayI == null)
                cb_FtGetSerialNum_arrayBarrayI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_I(n_FtGetSerialNum_arrayBarrayI));
            return cb_FtGetSerialNum_arrayBarrayI;
        }

        /// <summary>
        /// Java-to-managed path for array parameters. GetArray copies each Java array into a fresh
        /// managed array, and the override works on those copies. CopyArray then writes the managed
        /// contents back, so the Java caller sees the changes. A null Java array stays null, and
        /// its copy-back is skipped.
        /// </summary>
        static int n_FtGetSerialNum_arrayBarrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_serial, IntPtr native_serialLen)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var serial = (byte[])JNIEnv.GetArray(native_serial, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var serialLen = (int[])JNIEnv.GetArray(native_serialLen, JniHandleOwnership.DoNotTransfer, typeof(int));
            int __ret = __this.FtGetSerialNum(serial, serialLen);
            if (serial != null)
                JNIEnv.CopyArray(serial, native_serial);
            if (serialLen != null)
                JNIEnv.CopyArray(serialLen, native_serialLen);
            return __ret;
        }

        /// <summary>
        /// Managed-to-Java call with in-out arrays. serial and serialLen are copied into new Java
        /// arrays, the Java method works on those copies, and the finally block copies them back.
        /// For example, with serialLen = new int[1], whatever the Java side stores in element 0 is
        /// readable in serialLen[0] after the call returns.
        /// </summary>
        [Register("FtGetSerialNum", "([B[I)I", "GetFtGetSerialNum_arrayBarrayIHandler")]
        public virtual unsafe int FtGetSerialNum(byte[] serial, int[] serialLen)
        {
            // NewArray copies the current contents too, so values the caller puts in serial or
            // serialLen before the call are visible to Java.
            IntPtr native_serial = JNIEnv.NewArray(serial);
            IntPtr native_serialLen = JNIEnv.NewArray(serialLen);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_serial);
                __args[1] = new JniArgumentValue(native_serialLen);
                return _members.InstanceMethods.InvokeVirtualInt32Method("FtGetSerialNum.([B[I)I", this, __args);
            }
            finally
            {
                // Runs even if the Java method throws. Anything Java wrote before failing is still
                // copied back, and each non-null argument's local reference is deleted. A null
                // argument produced no Java array, so the copy and delete are skipped for it.
                if (serial != null)
                {
                    JNIEnv.CopyArray(native_serial, serial);
                    JNIEnv.DeleteLocalRef(native_serial);
                }
                if (serialLen != null)
                {
                    JNIEnv.CopyArray(native_serialLen, serialLen);
                    JNIEnv.DeleteLocalRef(native_serialLen);
                }
                GC.KeepAlive(serial);
                GC.KeepAlive(serialLen);
            }
        }

        /// <summary>
        /// Cached delegate for FtInitDukpt. _JniMarshal_PPLI_I carries one array reference and one
        /// int, matching ([BI)I.
        /// </summary>
        static Delegate cb_FtInitDukpt_arrayBI;

        static Delegate GetFtInitDukpt_arrayBIHandler()
        {
            if (cb_FtInitDukpt_arrayBI == null)
                cb_FtInitDukpt_arrayBI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_I(n_FtInitDukpt_arrayBI));
            return cb_FtInitDukpt_arrayBI;
        }

        /// <summary>
        /// Java-to-managed entry: copies encBuf in, calls the override with nLen unchanged, and
        /// copies encBuf back to Java.
        /// </summary>
        static int n_FtInitDukpt_arrayBI(IntPtr jnienv, IntPtr native__this, IntPtr native_encBuf, int nLen)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var encBuf = (byte[])JNIEnv.GetArray(native_encBuf, JniHandleOwnership.DoNotTransfer, typeof(byte));
            int __ret = __this.FtInitDukpt(encBuf, nLen);
            if (encBuf != null)
                JNIEnv.CopyArray(encBuf, native_encBuf);
            return __ret;
        }

        /// <summary>
        /// Passes encBuf as a Java byte array and nLen as a separate int. nLen is not compared with
        /// encBuf.Length here, so Java receives both exactly as given.
        /// </summary>
        [Register("FtInitDukpt", "([BI)I", "GetFtInitDukpt_arrayBIHandler")]
        public virtual unsafe int FtInitDukpt(byte[] encBuf, int nLen)
        {
            IntPtr native_encBuf = JNIEnv.NewArray(encBuf);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_encBuf);
                __args[1] = new JniArgumentValue(nLen);
                return _members.InstanceMethods.InvokeVirtualInt32Method("FtInitDukpt.([BI)I", this, __args);
            }
            finally
            {
                // encBuf is copied back even though it is the input buffer, so any change the Java
                // side makes to it shows up in the caller's array.
                if (encBuf != null)
                {
                    JNIEnv.CopyArray(native_encBuf, encBuf);
                    JNIEnv.DeleteLocalRef(native_encBuf);
                }
                GC.KeepAlive(encBuf);
            }
        }

        /// <summary>
        /// Cached delegate for FtReadFlash. _JniMarshal_PPLII_I carries one array and two ints,
        /// matching ([BII)I.
        /// </summary>
        static Delegate cb_FtReadFlash_arrayBII;

        static Delegate GetFtReadFlash_arrayBIIHandler()
        {
            if (cb_FtReadFlash_arrayBII == null)
                cb_FtReadFlash_arrayBII = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLII_I(n_FtReadFlash_arrayBII));
            return cb_FtReadFlash_arrayBII;
        }

        /// <summary>
        /// Java-to-managed entry: copies buf in, passes offset and len through to the override,
        /// then copies buf back to Java.
        /// </summary>
        static int n_FtReadFlash_arrayBII(IntPtr jnienv, IntPtr native__this, IntPtr native_buf, int offset, int len)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var buf = (byte[])JNIEnv.GetArray(native_buf, JniHandleOwnership.DoNotTransfer, typeof(byte));
            int __ret = __this.FtReadFlash(buf, offset, len);
            if (buf != null)
                JNIEnv.CopyArray(buf, native_buf);
            return __ret;
        }

        /// <summary>
        /// offset and len travel as separate ints, but the whole of buf is copied to Java and back
        /// regardless of them. A 4096-byte buffer therefore costs two 4096-byte copies even when
        /// len is 16. Only the Java method decides which region it reads into.
        /// </summary>
        [Register("FtReadFlash", "([BII)I", "GetFtReadFlash_arrayBIIHandler")]
        public virtual unsafe int FtReadFlash(byte[] buf, int offset, int len)
        {
            IntPtr native_buf = JNIEnv.NewArray(buf);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_buf);
                __args[1] = new JniArgumentValue(offset);
                __args[2] = new JniArgumentValue(len);
                return _members.InstanceMethods.InvokeVirtualInt32Method("FtReadFlash.([BII)I", this, __args);
            }
            finally
            {
                // The copy-back makes the bytes Java placed in its copy of buf appear in the
                // caller's array. Without it, buf would keep its old contents.
                if (buf != null)
                {
                    JNIEnv.CopyArray(native_buf, buf);
                    JNIEnv.DeleteLocalRef(native_buf);
                }
                GC.KeepAlive(buf);
            }
        }

        /// <summary>
        /// Cached delegate for FtWriteFlash, the same shape as FtReadFlash.
        /// </summary>
        static Delegate cb_FtWriteFlash_arrayBII;

        static Delegate GetFtWriteFlash_arrayBIIHandler()
        {
            if (cb_FtWriteFlash_arrayBII == null)
                cb_FtWriteFlash_arrayBII = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLII_I(n_FtWriteFlash_arrayBII));
            return cb_FtWriteFlash_arrayBII;
        }

        /// <summary>
        /// Java-to-managed entry with the same copy-in, copy-back handling as
        /// n_FtReadFlash_arrayBII.
        /// </summary>
        static int n_FtWriteFlash_arrayBII(IntPtr jnienv, IntPtr native__this, IntPtr native_buf, int offset, int len)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var buf = (byte[])JNIEnv.GetArray(native_buf, JniHandleOwnership.DoNotTransfer, typeof(byte));
            int __ret = __this.FtWriteFlash(buf, offset, len);
            if (buf != null)
                JNIEnv.CopyArray(buf, native_buf);
            return __ret;
        }

        /// <summary>
        /// Same marshalling as FtReadFlash: the whole buf crosses in both directions, and offset
        /// and len are passed through unchecked.
        /// </summary>
        [Register("FtWriteFlash", "([BII)I", "GetFtWriteFlash_arrayBIIHandler")]
        public virtual unsafe int FtWriteFlash(byte[] buf, int offset, int len)
        {
            IntPtr native_buf = JNIEnv.NewArray(buf);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_buf);
                __args[1] = new JniArgumentValue(offset);
                __args[2] = new JniArgumentValue(len);
                return _members.InstanceMethods.InvokeVirtualInt32Method("FtWriteFlash.([BII)I", this, __args);
            }
            finally
            {
                if (buf != null)
                {
                    JNIEnv.CopyArray(native_buf, buf);
                    JNIEnv.DeleteLocalRef(native_buf);
                }
                GC.KeepAlive(buf);
            }
        }

        /// <summary>
        /// Cached delegate for GetKeySn. Its shape, ([B[I)I, is the same as FtGetSerialNum's.
        /// </summary>
        static Delegate cb_GetKeySn_arrayBarrayI;

        static Delegate GetGetKeySn_arrayBarrayIHandler()
        {
            if (cb_GetKeySn_arrayBarrayI == null)
                cb_GetKeySn_arrayBarrayI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_I(n_GetKeySn_arrayBarrayI));
            return cb_GetKeySn_arrayBarrayI;
        }

        /// <summary>
        /// Java-to-managed entry: copies buffer and bufferLen in, calls the override, and copies
        /// both back.
        /// </summary>
        static int n_GetKeySn_arrayBarrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_buffer, IntPtr native_bufferLen)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var buffer = (byte[])JNIEnv.GetArray(native_buffer, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var bufferLen = (int[])JNIEnv.GetArray(native_bufferLen, JniHandleOwnership.DoNotTransfer, typeof(int));
            int __ret = __this.GetKeySn(buffer, bufferLen);
            if (buffer != null)
                JNIEnv.CopyArray(buffer, native_buffer);
            if (bufferLen != null)
                JNIEnv.CopyArray(bufferLen, native_bufferLen);
            return __ret;
        }

        /// <summary>
        /// Buffer plus one-element length array, marshalled exactly like FtGetSerialNum. Both
        /// arrays are copied back after the Java call.
        /// </summary>
        [Register("GetKeySn", "([B[I)I", "GetGetKeySn_arrayBarrayIHandler")]
        public virtual unsafe int GetKeySn(byte[] buffer, int[] bufferLen)
        {
            IntPtr native_buffer = JNIEnv.NewArray(buffer);
            IntPtr native_bufferLen = JNIEnv.NewArray(bufferLen);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_buffer);
                __args[1] = new JniArgumentValue(native_bufferLen);
                return _members.InstanceMethods.InvokeVirtualInt32Method("GetKeySn.([B[I)I", this, __args);
            }
            finally
            {
                // Copy-back and local-reference release for each non-null array, done after the
                // call whether it returned or threw.
                if (buffer != null)
                {
                    JNIEnv.CopyArray(native_buffer, buffer);
                    JNIEnv.DeleteLocalRef(native_buffer);
                }
                if (bufferLen != null)
                {
                    JNIEnv.CopyArray(native_bufferLen, bufferLen);
                    JNIEnv.DeleteLocalRef(native_bufferLen);
                }
                GC.KeepAlive(buffer);
                GC.KeepAlive(bufferLen);
            }
        }

        /// <summary>
        /// Cached delegate for PowerOff, which takes no arguments and returns an int.
        /// </summary>
        static Delegate cb_PowerOff;

        static Delegate GetPowerOffHandler()
        {
            if (cb_PowerOff == null)
                cb_PowerOff = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_PowerOff));
            return cb_PowerOff;
        }

        /// <summary>
        /// Java-to-managed entry that returns PowerOff's int result.
        /// </summary>
        static int n_PowerOff(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.PowerOff();
        }

        /// <summary>
        /// Parameterless Java methods are invoked with null in place of an argument block. The int
        /// result comes back as Java returned it.
        /// </summary>
        [Register("PowerOff", "()I", "GetPowerOffHandler")]
        public virtual unsafe int PowerOff()
        {
            return _members.InstanceMethods.InvokeVirtualInt32Method("PowerOff.()I", this, null);
        }

        /// <summary>
        /// Cached delegate for PowerOn, which has the same shape as PowerOff.
        /// </summary>
        static Delegate cb_PowerOn;

        static Delegate GetPowerOnHandler()
        {
            if (cb_PowerOn == null)
                cb_PowerOn = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_PowerOn));
            return cb_PowerOn;
        }

        /// <summary>
        /// Java-to-managed entry that returns PowerOn's int result.
        /// </summary>
        static int n_PowerOn(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.PowerOn();
        }

        /// <summary>
        /// Calls the Java method PowerOn with no arguments and returns its int result.
        /// </summary>
        [Register("PowerOn", "()I", "GetPowerOnHandler")]
        public virtual unsafe int PowerOn()
        {
            return _members.InstanceMethods.InvokeVirtualInt32Method("PowerOn.()I", this, null);
        }

        /// <summary>
        /// Cached delegate for SetEncrypt. _JniMarshal_PPZZZ_I carries three JNI booleans and
        /// returns an int.
        /// </summary>
        static Delegate cb_SetEncrypt_ZZZ;

        static Delegate GetSetEncrypt_ZZZHandler()
        {
            if (cb_SetEncrypt_ZZZ == null)
                cb_SetEncrypt_ZZZ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZZZ_I(n_SetEncrypt_ZZZ));
            return cb_SetEncrypt_ZZZ;
        }

        /// <summary>
        /// Java-to-managed entry that hands the three flags to the override in the same order.
        /// </summary>
        static int n_SetEncrypt_ZZZ(IntPtr jnienv, IntPtr native__this, bool bEncrypt, bool bEncFunc, bool bEncType)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SetEncrypt(bEncrypt, bEncFunc, bEncType);
        }

        [Register("SetEncrypt", "(ZZZ)I", "GetSetEncrypt_ZZZHandler")]
        public virtual unsafe int SetEncrypt(bool bEncrypt, bool bEncFunc, bool bEncType)
        {
            // Each bool becomes a JNI boolean in the order of the (ZZZ) signature. Because all
            // three share a type, putting two in the wrong slots would still compile and would set
            // the wrong flag on the Java side.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(bEncrypt);
            __args[1] = new JniArgumentValue(bEncFunc);
            __args[2] = new JniArgumentValue(bEncType);
            return _members.InstanceMethods.InvokeVirtualInt32Method("SetEncrypt.(ZZZ)I", this, __args);
        }

        /// <summary>
        /// Cached delegate for cardClose. _JniMarshal_PP_V marks a void result, unlike close
        /// further down, which returns an int.
        /// </summary>
        static Delegate cb_cardClose;

        static Delegate GetCardCloseHandler()
        {
            if (cb_cardClose == null)
                cb_cardClose = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_CardClose));
            return cb_cardClose;
        }

        /// <summary>
        /// Java-to-managed entry for cardClose; nothing is returned to Java.
        /// </summary>
        static void n_CardClose(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CardClose();
        }

        /// <summary>
        /// Calls the void Java method cardClose. It is a different Java method from close below,
        /// which is bound to Close.
        /// </summary>
        [Register("cardClose", "()V", "GetCardCloseHandler")]
        public virtual unsafe void CardClose()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("cardClose.()V", this, null);
        }

        /// <summary>
        /// Cached delegate for checkCardStatues. _JniMarshal_PPI_I carries one int argument and
        /// returns an int.
        /// </summary>
        static Delegate cb_checkCardStatues_I;

        static Delegate GetCheckCardStatues_IHandler()
        {
            if (cb_checkCardStatues_I == null)
                cb_checkCardStatues_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_I(n_CheckCardStatues_I));
            return cb_checkCardStatues_I;
        }

        /// <summary>
        /// Java-to-managed entry that passes timeout through to the override.
        /// </summary>
        static int n_CheckCardStatues_I(IntPtr jnienv, IntPtr native__this, int timeout)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CheckCardStatues(timeout);
        }

        /// <summary>
        /// timeout goes to Java as a JNI int. Its unit and the meaning of the result are defined by
        /// the Java method.
        /// </summary>
        [Register("checkCardStatues", "(I)I", "GetCheckCardStatues_IHandler")]
        public virtual unsafe int CheckCardStatues(int timeout)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(timeout);
            return _members.InstanceMethods.InvokeVirtualInt32Method("checkCardStatues.(I)I", this, __args);
        }

        /// <summary>
        /// Cached delegate for close, built on first request.
        /// </summary>
        static Delegate cb_close;

        static Delegate GetCloseHandler()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_Close));
            return cb_close;
        }

        /// <summary>
        /// Java-to-managed entry that returns Close's int result.
        /// </summary>
        static int n_Close(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Close();
        }

        /// <summary>
        /// Calls the Java method close and returns its int result. Compare CardClose above, which
        /// is bound to cardClose.
        /// </summary>
        [Register("close", "()I", "GetCloseHandler")]
        public virtual unsafe int Close()
        {
            return _members.InstanceMethods.InvokeVirtualInt32Method("close.()I", this, null);
        }

        /// <summary>
        /// Cached delegate for cmdReadFlash, the same shape as FtReadFlash.
        /// </summary>
        static Delegate cb_cmdReadFlash_arrayBII;

        static Delegate GetCmdReadFlash_arrayBIIHandler()
        {
            if (cb_cmdReadFlash_arrayBII == null)
                cb_cmdReadFlash_arrayBII = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLII_I(n_CmdReadFlash_arrayBII));
            return cb_cmdReadFlash_arrayBII;
        }

        /// <summary>
        /// Java-to-managed entry: copies recvBuf in, calls the override, and copies recvBuf back so
        /// Java sees what it filled.
        /// </summary>
        static int n_CmdReadFlash_arrayBII(IntPtr jnienv, IntPtr native__this, IntPtr native_recvBuf, int offset, int len)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var recvBuf = (byte[])JNIEnv.GetArray(native_recvBuf, JniHandleOwnership.DoNotTransfer, typeof(byte));
            int __ret = __this.CmdReadFlash(recvBuf, offset, len);
            if (recvBuf != null)
                JNIEnv.CopyArray(recvBuf, native_recvBuf);
            return __ret;
        }

        /// <summary>
        /// Marshalled like FtReadFlash. The whole of recvBuf is copied in and back, and offset and
        /// len pass through unchanged.
        /// </summary>
        [Register("cmdReadFlash", "([BII)I", "GetCmdReadFlash_arrayBIIHandler")]
        public virtual unsafe int CmdReadFlash(byte[] recvBuf, int offset, int len)
        {
            IntPtr native_recvBuf = JNIEnv.NewArray(recvBuf);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_recvBuf);
                __args[1] = new JniArgumentValue(offset);
                __args[2] = new JniArgumentValue(len);
                return _members.InstanceMethods.InvokeVirtualInt32Method("cmdReadFlash.([BII)I", this, __args);
            }
            finally
            {
                if (recvBuf != null)
                {
                    JNIEnv.CopyArray(native_recvBuf, recvBuf);
                    JNIEnv.DeleteLocalRef(native_recvBuf);
                }
                GC.KeepAlive(recvBuf);
            }
        }

        /// <summary>
        /// Cached delegate for cmdWriteFlash, built on first request.
        /// </summary>
        static Delegate cb_cmdWriteFlash_arrayBII;

        static Delegate GetCmdWriteFlash_arrayBIIHandler()
        {
            if (cb_cmdWriteFlash_arrayBII == null)
                cb_cmdWriteFlash_arrayBII = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLII_I(n_CmdWriteFlash_arrayBII));
            return cb_cmdWriteFlash_arrayBII;
        }

        /// <summary>
        /// Java-to-managed entry with the same array handling as n_CmdReadFlash_arrayBII.
        /// </summary>
        static int n_CmdWriteFlash_arrayBII(IntPtr jnienv, IntPtr native__this, IntPtr native_writebuf, int offset, int len)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var writebuf = (byte[])JNIEnv.GetArray(native_writebuf, JniHandleOwnership.DoNotTransfer, typeof(byte));
            int __ret = __this.CmdWriteFlash(writebuf, offset, len);
            if (writebuf != null)
                JNIEnv.CopyArray(writebuf, native_writebuf);
            return __ret;
        }

        /// <summary>
        /// Marshalled like FtWriteFlash. writebuf is copied back after the call as well.
        /// </summary>
        [Register("cmdWriteFlash", "([BII)I", "GetCmdWriteFlash_arrayBIIHandler")]
        public virtual unsafe int CmdWriteFlash(byte[] writebuf, int offset, int len)
        {
            IntPtr native_writebuf = JNIEnv.NewArray(writebuf);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_writebuf);
                __args[1] = new JniArgumentValue(offset);
                __args[2] = new JniArgumentValue(len);
                return _members.InstanceMethods.InvokeVirtualInt32Method("cmdWriteFlash.([BII)I", this, __args);
            }
            finally
            {
                if (writebuf != null)
                {
                    JNIEnv.CopyArray(native_writebuf, writebuf);
                    JNIEnv.DeleteLocalRef(native_writebuf);
                }
                GC.KeepAlive(writebuf);
            }
        }

        static Delegate cb_eraseUserID_arrayBI;

        static Delegate GetEraseUserID_arrayBIHandler()
        {
            if (cb_eraseUserID_arrayBI == null)
                cb_eraseUserID_arrayBI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_I(n_EraseUserID_arrayBI));
            return cb_eraseUserID_arrayBI;
        }

        /// <summary>
        /// Java-to-managed entry that passes sendLeng unchanged and copies sendBuf back afterwards.
        /// </summary>
        static int n_EraseUserID_arrayBI(IntPtr jnienv, IntPtr native__this, IntPtr native_sendBuf, int sendLeng)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sendBuf = (byte[])JNIEnv.GetArray(native_sendBuf, JniHandleOwnership.DoNotTransfer, typeof(byte));
            int __ret = __this.EraseUserID(sendBuf, sendLeng);
            if (sendBuf != null)
                JNIEnv.CopyArray(sendBuf, native_sendBuf);
            return __ret;
        }

        /// <summary>
        /// sendBuf is copied to Java, and copied back after the call, so the caller's array
        /// reflects any Java-side writes. sendLeng is passed as given.
        /// </summary>
        [Register("eraseUserID", "([BI)I", "GetEraseUserID_arrayBIHandler")]
        public virtual unsafe int EraseUserID(byte[] sendBuf, int sendLeng)
        {
            IntPtr native_sendBuf = JNIEnv.NewArray(sendBuf);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_sendBuf);
                __args[1] = new JniArgumentValue(sendLeng);
                return _members.InstanceMethods.InvokeVirtualInt32Method("eraseUserID.([BI)I", this, __args);
            }
            finally
            {
                if (sendBuf != null)
                {
                    JNIEnv.CopyArray(native_sendBuf, sendBuf);
                    JNIEnv.DeleteLocalRef(native_sendBuf);
                }
                GC.KeepAlive(sendBuf);
            }
        }

        /// <summary>
        /// Cached delegate for genUserID, the same shape as eraseUserID.
        /// </summary>
        static Delegate cb_genUserID_arrayBI;

        static Delegate GetGenUserID_arrayBIHandler()
        {
            if (cb_genUserID_arrayBI == null)
                cb_genUserID_arrayBI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_I(n_GenUserID_arrayBI));
            return cb_genUserID_arrayBI;
        }

        /// <summary>
        /// Java-to-managed entry with the same handling as n_EraseUserID_arrayBI.
        /// </summary>
        static int n_GenUserID_arrayBI(IntPtr jnienv, IntPtr native__this, IntPtr native_sendBuf, int sendLeng)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sendBuf = (byte[])JNIEnv.GetArray(native_sendBuf, JniHandleOwnership.DoNotTransfer, typeof(byte));
            int __ret = __this.GenUserID(sendBuf, sendLeng);
            if (sendBuf != null)
                JNIEnv.CopyArray(sendBuf, native_sendBuf);
            return __ret;
        }

        /// <summary>
        /// Same array-plus-length marshalling as EraseUserID, calling the Java method genUserID.
        /// </summary>
        [Register("genUserID", "([BI)I", "GetGenUserID_arrayBIHandler")]
        public virtual unsafe int GenUserID(byte[] sendBuf, int sendLeng)
        {
            IntPtr native_sendBuf = JNIEnv.NewArray(sendBuf);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_sendBuf);
                __args[1] = new JniArgumentValue(sendLeng);
                return _members.InstanceMethods.InvokeVirtualInt32Method("genUserID.([BI)I", this, __args);
            }
            finally
            {
                if (sendBuf != null)
                {
                    JNIEnv.CopyArray(native_sendBuf, sendBuf);
                    JNIEnv.DeleteLocalRef(native_sendBuf);
                }
                GC.KeepAlive(sendBuf);
            }
        }

        /// <summary>
        /// Cached delegate for getAtr. _JniMarshal_PP_L returns a reference, here a Java byte
        /// array.
        /// </summary>
        static Delegate cb_getAtr;

        static Delegate GetGetAtrHandler()
        {
            if (cb_getAtr == null)
                cb_getAtr = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAtr));
            return cb_getAtr;
        }

        /// <summary>
        /// A byte[] from the override is copied into a new Java array and returned to Java as a
        /// local reference.
        /// </summary>
        static IntPtr n_GetAtr(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(__this.GetAtr());
        }

        /// <summary>
        /// Returns a new managed copy of the Java byte array. Changing it does not affect the Java
        /// object.
        /// </summary>
        [Register("getAtr", "()[B", "GetGetAtrHandler")]
        public virtual unsafe byte[] GetAtr()
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getAtr.()[B", this, null);
            // TransferLocalRef releases the returned local reference once its bytes are copied. A
            // null Java result gives null.
            return (byte[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        /// <summary>
        /// Cached delegate for getHardID, shaped ([B[I)I.
        /// </summary>
        static Delegate cb_getHardID_arrayBarrayI;

        static Delegate GetGetHardID_arrayBarrayIHandler()
        {
            if (cb_getHardID_arrayBarrayI == null)
                cb_getHardID_arrayBarrayI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_I(n_GetHardID_arrayBarrayI));
            return cb_getHardID_arrayBarrayI;
        }

        /// <summary>
        /// Java-to-managed entry: both arrays are copied into managed arrays, passed to the
        /// override, and copied back.
        /// </summary>
        static int n_GetHardID_arrayBarrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_recvBuf, IntPtr native_recvBufLen)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var recvBuf = (byte[])JNIEnv.GetArray(native_recvBuf, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var recvBufLen = (int[])JNIEnv.GetArray(native_recvBufLen, JniHandleOwnership.DoNotTransfer, typeof(int));
            int __ret = __this.GetHardID(recvBuf, recvBufLen);
            if (recvBuf != null)
                JNIEnv.CopyArray(recvBuf, native_recvBuf);
            if (recvBufLen != null)
                JNIEnv.CopyArray(recvBufLen, native_recvBufLen);
            return __ret;
        }

        /// <summary>
        /// Buffer plus one-element length array, marshalled like FtGetSerialNum. After the call,
        /// recvBuf and recvBufLen hold whatever Java wrote into its copies.
        /// </summary>
        [Register("getHardID", "([B[I)I", "GetGetHardID_arrayBarrayIHandler")]
        public virtual unsafe int GetHardID(byte[] recvBuf, int[] recvBufLen)
        {
            IntPtr native_recvBuf = JNIEnv.NewArray(recvBuf);
            IntPtr native_recvBufLen = JNIEnv.NewArray(recvBufLen);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_recvBuf);
                __args[1] = new JniArgumentValue(native_recvBufLen);
                return _members.InstanceMethods.InvokeVirtualInt32Method("getHardID.([B[I)I", this, __args);
            }
            finally
            {
                if (recvBuf != null)
                {
                    JNIEnv.CopyArray(native_recvBuf, recvBuf);
                    JNIEnv.DeleteLocalRef(native_recvBuf);
                }
                if (recvBufLen != null)
                {
                    JNIEnv.CopyArray(native_recvBufLen, recvBufLen);
                    JNIEnv.DeleteLocalRef(native_recvBufLen);
                }
                GC.KeepAlive(recvBuf);
                GC.KeepAlive(recvBufLen);
            }
        }

        /// <summary>
        /// Cached delegate for getUserID, shaped ([B[I)I.
        /// </summary>
        static Delegate cb_getUserID_arrayBarrayI;

        static Delegate GetGetUserID_arrayBarrayIHandler()
        {
            if (cb_getUserID_arrayBarrayI == null)
                cb_getUserID_arrayBarrayI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_I(n_GetUserID_arrayBarrayI));
            return cb_getUserID_arrayBarrayI;
        }

        /// <summary>
        /// Java-to-managed entry with the same two-array handling as n_GetHardID_arrayBarrayI.
        /// </summary>
        static int n_GetUserID_arrayBarrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_recvBuf, IntPtr native_recvBufLen)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var recvBuf = (byte[])JNIEnv.GetArray(native_recvBuf, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var recvBufLen = (int[])JNIEnv.GetArray(native_recvBufLen, JniHandleOwnership.DoNotTransfer, typeof(int));
            int __ret = __this.GetUserID(recvBuf, recvBufLen);
            if (recvBuf != null)
                JNIEnv.CopyArray(recvBuf, native_recvBuf);
            if (recvBufLen != null)
                JNIEnv.CopyArray(recvBufLen, native_recvBufLen);
            return __ret;
        }

        /// <summary>
        /// Same in-out array marshalling as GetHardID, calling the Java method getUserID.
        /// </summary>
        [Register("getUserID", "([B[I)I", "GetGetUserID_arrayBarrayIHandler")]
        public virtual unsafe int GetUserID(byte[] recvBuf, int[] recvBufLen)
        {
            IntPtr native_recvBuf = JNIEnv.NewArray(recvBuf);
            IntPtr native_recvBufLen = JNIEnv.NewArray(recvBufLen);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_recvBuf);
                __args[1] = new JniArgumentValue(native_recvBufLen);
                return _members.InstanceMethods.InvokeVirtualInt32Method("getUserID.([B[I)I", this, __args);
            }
            finally
            {
                if (recvBuf != null)
                {
                    JNIEnv.CopyArray(native_recvBuf, recvBuf);
                    JNIEnv.DeleteLocalRef(native_recvBuf);
                }
                if (recvBufLen != null)
                {
                    JNIEnv.CopyArray(native_recvBufLen, recvBufLen);
                    JNIEnv.DeleteLocalRef(native_recvBufLen);
                }
                GC.KeepAlive(recvBuf);
                GC.KeepAlive(recvBufLen);
            }
        }

        /// <summary>
        /// Cached delegate for getVersion, shaped ([B[I)I.
        /// </summary>
        static Delegate cb_getVersion_arrayBarrayI;

        static Delegate GetGetVersion_arrayBarrayIHandler()
        {
            if (cb_getVersion_arrayBarrayI == null)
                cb_getVersion_arrayBarrayI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_I(n_GetVersion_arrayBarrayI));
            return cb_getVersion_arrayBarrayI;
        }

        /// <summary>
        /// Java-to-managed entry with the same two-array handling as n_GetHardID_arrayBarrayI.
        /// </summary>
        static int n_GetVersion_arrayBarrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_recvBuf, IntPtr native_recvBufLen)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var recvBuf = (byte[])JNIEnv.GetArray(native_recvBuf, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var recvBufLen = (int[])JNIEnv.GetArray(native_recvBufLen, JniHandleOwnership.DoNotTransfer, typeof(int));
            int __ret = __this.GetVersion(recvBuf, recvBufLen);
            if (recvBuf != null)
                JNIEnv.CopyArray(recvBuf, native_recvBuf);
            if (recvBufLen != null)
                JNIEnv.CopyArray(recvBufLen, native_recvBufLen);
            return __ret;
        }

        /// <summary>
        /// Same in-out array marshalling as GetHardID. This is the Java method getVersion, not the
        /// DkVersion string property.
        /// </summary>
        [Register("getVersion", "([B[I)I", "GetGetVersion_arrayBarrayIHandler")]
        public virtual unsafe int GetVersion(byte[] recvBuf, int[] recvBufLen)
        {
            IntPtr native_recvBuf = JNIEnv.NewArray(recvBuf);
            IntPtr native_recvBufLen = JNIEnv.NewArray(recvBufLen);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_recvBuf);
                __args[1] = new JniArgumentValue(native_recvBufLen);
                return _members.InstanceMethods.InvokeVirtualInt32Method("getVersion.([B[I)I", this, __args);
            }
            finally
            {
                if (recvBuf != null)
                {
                    JNIEnv.CopyArray(native_recvBuf, recvBuf);
                    JNIEnv.DeleteLocalRef(native_recvBuf);
                }
                if (recvBufLen != null)
                {
                    JNIEnv.CopyArray(native_recvBufLen, recvBufLen);
                    JNIEnv.DeleteLocalRef(native_recvBufLen);
                }
                GC.KeepAlive(recvBuf);
                GC.KeepAlive(recvBufLen);
            }
        }

        /// <summary>
        /// Cached delegate for getcardStatus, built on first request.
        /// </summary>
        static Delegate cb_getcardStatus;

        static Delegate GetGetcardStatusHandler()
        {
            if (cb_getcardStatus == null)
                cb_getcardStatus = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetcardStatus));
            return cb_getcardStatus;
        }

        /// <summary>
        /// Java-to-managed entry that returns GetcardStatus's int result.
        /// </summary>
        static int n_GetcardStatus(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetcardStatus();
        }

        /// <summary>
        /// Calls getcardStatus with no arguments and returns its int result. Compare
        /// CheckCardStatues, which takes a timeout.
        /// </summary>
        [Register("getcardStatus", "()I", "GetGetcardStatusHandler")]
        public virtual unsafe int GetcardStatus()
        {
            return _members.InstanceMethods.InvokeVirtualInt32Method("getcardStatus.()I", this, null);
        }

        /// <summary>
        /// Cached delegate for open, built on first request.
        /// </summary>
        static Delegate cb_open;

        static Delegate GetOpenHandler()
        {
            if (cb_open == null)
                cb_open = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_Open));
            return cb_open;
        }

        /// <summary>
        /// Java-to-managed entry that returns Open's int result.
        /// </summary>
        static int n_Open(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Open();
        }

        /// <summary>
        /// Calls the Java method open with no arguments and returns its int result.
        /// </summary>
        [Register("open", "()I", "GetOpenHandler")]
        public virtual unsafe int Open()
        {
            return _members.InstanceMethods.InvokeVirtualInt32Method("open.()I", this, null);
        }

        /// <summary>
        /// Cached delegate for registerCardStatusMonitoring. _JniMarshal_PPL_I carries one object
        /// reference and returns an int.
        /// </summary>
        static Delegate cb_registerCardStatusMonitoring_Landroid_os_Handler_;

        static Delegate GetRegisterCardStatusMonitoring_Landroid_os_Handler_Handler()
        {
            if (cb_registerCardStatusMonitoring_Landroid_os_Handler_ == null)
                cb_registerCardStatusMonitoring_Landroid_os_Handler_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_I(n_RegisterCardStatusMonitoring_Landroid_os_Handler_));
            return cb_registerCardStatusMonitoring_Landroid_os_Handler_;
        }

        /// <summary>
        /// Java-to-managed entry that turns the Java Handler into a managed object before calling
        /// the override.
        /// </summary>
        static int n_RegisterCardStatusMonitoring_Landroid_os_Handler_(IntPtr jnienv, IntPtr native__this, IntPtr native_Handler)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // This GetObject overload resolves the Java Handler to its managed wrapper, creating
            // one if none exists yet. DoNotTransfer leaves the reference with its Java owner.
            var handler = Java.Lang.Object.GetObject<Android.OS.Handler>(native_Handler, JniHandleOwnership.DoNotTransfer);
            return __this.RegisterCardStatusMonitoring(handler);
        }

        /// <summary>
        /// Passes an Android Handler to the Java object. The parameter named Handler is the Handler
        /// instance, and Handler.Handle is its JNI reference. A null Handler is sent as a null
        /// reference.
        /// </summary>
        [Register("registerCardStatusMonitoring", "(Landroid/os/Handler;)I", "GetRegisterCardStatusMonitoring_Landroid_os_Handler_Handler")]
        public virtual unsafe int RegisterCardStatusMonitoring(Android.OS.Handler Handler)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(Handler == null ? IntPtr.Zero : Handler.Handle);
                return _members.InstanceMethods.InvokeVirtualInt32Method("registerCardStatusMonitoring.(Landroid/os/Handler;)I", this, __args);
            }
            finally
            {
                // Keeps the Handler wrapper alive until the Java call returns, because only its
                // raw handle is held in __args.
                GC.KeepAlive(Handler);
            }
        }

        /// <summary>
        /// Cached delegate for transApdu. _JniMarshal_PPILLL_I carries an int followed by three
        /// references, mirroring (I[B[I[B)I.
        /// </summary>
        static Delegate cb_transApdu_IarrayBarrayIarrayB;

        static Delegate GetTransApdu_IarrayBarrayIarrayBHandler()
        {
            if (cb_transApdu_IarrayBarrayIarrayB == null)
                cb_transApdu_IarrayBarrayIarrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPILLL_I(n_TransApdu_IarrayBarrayIarrayB));
            return cb_transApdu_IarrayBarrayIarrayB;
        }

        /// <summary>
        /// Java-to-managed entry: copies the three Java arrays in and passes sendLen unchanged.
        /// After the override returns, all three arrays are copied back to Java, sendBuf included.
        /// </summary>
        static int n_TransApdu_IarrayBarrayIarrayB(IntPtr jnienv, IntPtr native__this, int sendLen, IntPtr native_sendBuf, IntPtr native_recvLen, IntPtr native_recvBuf)
        {
            var __this = Java.Lang.Object.GetObject<BleCard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sendBuf = (byte[])JNIEnv.GetArray(native_sendBuf, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var recvLen = (int[])JNIEnv.GetArray(native_recvLen, JniHandleOwnership.DoNotTransfer, typeof(int));
            var recvBuf = (byte[])JNIEnv.GetArray(native_recvBuf, JniHandleOwnership.DoNotTransfer, typeof(byte));
            int __ret = __this.TransApdu(sendLen, sendBuf, recvLen, recvBuf);
            if (sendBuf != null)
                JNIEnv.CopyArray(sendBuf, native_sendBuf);
            if (recvLen != null)
                JNIEnv.CopyArray(recvLen, native_recvLen);
            if (recvBuf != null)
                JNIEnv.CopyArray(recvBuf, native_recvBuf);
            return __ret;
        }

        /// <summary>
        /// Sends a buffer to the Java method and receives into another. sendLen travels separately
        /// from sendBuf.Length and is passed as given. recvLen is an in-out int array and recvBuf a
        /// caller-allocated buffer. For example, with recvLen = new int[1], the count Java leaves
        /// in element 0 is readable in recvLen[0] after the call.
        /// </summary>
        [Register("transApdu", "(I[B[I[B)I", "GetTransApdu_IarrayBarrayIarrayBHandler")]
        public virtual unsafe int TransApdu(int sendLen, byte[] sendBuf, int[] recvLen, byte[] recvBuf)
        {
            // Three separate Java arrays are created from the current managed contents, in the
            // same order as the signature's array parameters.
            IntPtr native_sendBuf = JNIEnv.NewArray(sendBuf);
            IntPtr native_recvLen = JNIEnv.NewArray(recvLen);
            IntPtr native_recvBuf = JNIEnv.NewArray(recvBuf);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                // The slot order must follow (I[B[I[B): the int first, then sendBuf, recvLen and
                // recvBuf. Putting two arrays in swapped slots would still pass type checks, since
                // two of them are byte arrays.
                __args[0] = new JniArgumentValue(sendLen);
                __args[1] = new JniArgumentValue(native_sendBuf);
                __args[2] = new JniArgumentValue(native_recvLen);
                __args[3] = new JniArgumentValue(native_recvBuf);
                return _members.InstanceMethods.InvokeVirtualInt32Method("transApdu.(I[B[I[B)I", this, __args);
            }
            finally
            {
                // Copies all three arrays back and deletes their local references, even if the
                // call threw. A null array skips both steps.
                if (sendBuf != null)
                {
                    JNIEnv.CopyArray(native_sendBuf, sendBuf);
                    JNIEnv.DeleteLocalRef(native_sendBuf);
                }
                if (recvLen != null)
                {
                    JNIEnv.CopyArray(native_recvLen, recvLen);
                    JNIEnv.DeleteLocalRef(native_recvLen);
                }
                if (recvBuf != null)
                {
                    JNIEnv.CopyArray(native_recvBuf, recvBuf);
                    JNIEnv.DeleteLocalRef(native_recvBuf);
                }
                GC.KeepAlive(sendBuf);
                GC.KeepAlive(recvLen);
                GC.KeepAlive(recvBuf);
            }
        }

        /// <summary>
        /// One member table for the whole class, keyed by the Java class name and the BleCard type.
        /// It resolves each "name.signature" key, such as "getVendorId.()I", to a method on first
        /// use and reuses it after that. Being static readonly, it is initialized with the type,
        /// before any member above uses it.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/mivoDex/reader/devicecontrol/BleCard", typeof (BleCard));
    }
}
