/*
 * Exposes a Java Bluetooth device-connection class to .NET and lets .NET subclasses override its
 * methods. A managed call converts its arguments to JNI references, invokes the Java member
 * through the shared _members table, then copies array contents back and frees the local
 * references it made. The reverse path runs when Java calls a registered method. A lazily cached
 * delegate leads to an n_ method, which finds the managed object, converts the arguments, calls
 * the virtual member and copies arrays back into the Java arrays. The instance members work
 * against the Java object bound by a constructor's SetHandle call.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.MivoDex.Readerdk.Deviceconnect
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.mivoDex.readerdk.deviceconnect']/class[@name='AndroidBlueToothDeviceConnect']"
    [global::Android.Runtime.Register("com/mivoDex/readerdk/deviceconnect/AndroidBlueToothDeviceConnect", DoNotGenerateAcw = true)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2076:RequiresUnreferencedCodeOnStaticConstructor", Justification = "It looks like there's no way to annotate the marshal methods so that they'll be preserved.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL3053:RequiresAssemblyFiles", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/9100 in .NET 8.")]
    public class AndroidBlueToothDeviceConnect : global::Java.Lang.Object, global::Com.MivoDex.Readerdk.Deviceconnect.IDeviceConnect
    {

        // Metadata.xml XPath field reference: path="/api/package[@name='com.mivoDex.readerdk.deviceconnect']/class[@name='AndroidBlueToothDeviceConnect']/field[@name='mBLE']"
        [Register("mBLE")]
        public global::Com.MivoDex.Readerdk.Deviceconnect.BluetoothLeClass MBLE {
            // Looks up the Java field mBLE by name and signature on each read and wraps the
            // returned local reference. TransferLocalRef hands that reference to the wrapper, so
            // no separate delete is needed here.
            get {
                const string __id = "mBLE.Lcom/mivoDex/readerdk/deviceconnect/BluetoothLeClass;";
                var __v = _members.InstanceFields.GetObjectValue(__id, this);
                return global::Java.Lang.Object.GetObject<global::Com.MivoDex.Readerdk.Deviceconnect.BluetoothLeClass>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Stores value into the Java field. The temporary local reference made for value is
            // deleted in finally, whether or not the store succeeds. The field holds the object on
            // the Java side, so deleting the local reference does not clear it.
            set {
                const string __id = "mBLE.Lcom/mivoDex/readerdk/deviceconnect/BluetoothLeClass;";
            IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
            try {
                _members.InstanceFields.SetValue(__id, this, new JniObjectReference (native_value));
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
            }
        }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists. transfer says how this
        /// wrapper treats javaReference.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is already marked.")]
        protected AndroidBlueToothDeviceConnect(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// JNI class handle for the Java type, resolved through _members.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the shared member table, so base-class calls resolve fields and methods against
        /// this Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Both threshold members report this binding's own Java class and managed type, taken from
        /// _members.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Creates a new Java instance over two .NET streams.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is already marked.")]
        [global::Android.Runtime.Register(".ctor", "(Ljava/io/InputStream;Ljava/io/OutputStream;)V", "")]
        public unsafe AndroidBlueToothDeviceConnect(global::System.IO.Stream mInStream, global::System.IO.Stream mOutStream) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already bound to this wrapper. The body
            // then returns at once, so a second Java object is never created for it.
            if (Handle != IntPtr.Zero)
                return;

            // Each stream is wrapped as a Java InputStream or OutputStream and passed as a local
            // reference. Both references are deleted in finally.
            IntPtr native_mInStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (mInStream);
            IntPtr native_mOutStream = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (mOutStream);
            try
            {
                // Arguments sit on the stack in Java signature order, InputStream first, then
                // OutputStream, and must match __id.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_mInStream);
                __args[1] = new JniArgumentValue(native_mOutStream);
                const string __id = "(Ljava/io/InputStream;Ljava/io/OutputStream;)V";
                // StartCreateInstance allocates the Java object for the runtime type, which may be
                // a managed subclass. SetHandle binds it to this wrapper before
                // FinishCreateInstance runs the Java constructor, so a callback made during that
                // constructor can find this object.
                var __o = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
			{
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mInStream);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mOutStream);
                // GC.KeepAlive keeps both streams reachable until the Java constructor has
                // returned.
                GC.KeepAlive (mInStream);
                GC.KeepAlive (mOutStream);
            }
        }

        /// <summary>
        /// Creates a new Java instance from an address string and an Android context. It uses the
        /// same start, bind and finish order as the stream constructor.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is already marked.")]
        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;Landroid/content/Context;)V", "")]
        public unsafe AndroidBlueToothDeviceConnect(string address, global::Android.Content.Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The address becomes a new Java string local reference, which is freed in finally.
            IntPtr native_address = global::Android.Runtime.JNIEnv.NewString (address);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_address);
                // context is passed by its existing handle without a new reference, which is why it is
                // kept alive below. A null context becomes a Java null.
                __args[1] = new JniArgumentValue((context == null) ? IntPtr.Zero : context.Handle);
                const string __id = "(Ljava/lang/String;Landroid/content/Context;)V";
                var __o = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
			{
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_address);
                GC.KeepAlive (context);
            }
        }
        #pragma warning disable 0169

        /// <summary>
        /// Cached delegate for the Java-to-managed Dprint callback. It is built on first request
        /// and reused afterwards.
        /// </summary>
        static Delegate? cb_Dprint_Ljava_lang_String_Ljava_lang_String_;
        /// <summary>
        /// Named in Dprint's Register attribute. It supplies the function Java invokes when a
        /// managed subclass overrides Dprint, and creates it only once.
        /// </summary>
        static Delegate GetDprint_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_Dprint_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_Dprint_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_Dprint_Ljava_lang_String_Ljava_lang_String_);
            return cb_Dprint_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point for calls from Java. It finds the managed wrapper for native__this without
        /// taking ownership, converts both Java strings, and dispatches to the virtual Dprint so
        /// that an override runs.
        /// </summary>
        static void n_Dprint_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_msg)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidBlueToothDeviceConnect>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var tag = global::Android.Runtime.JNIEnv.GetString(native_tag, JniHandleOwnership.DoNotTransfer);
            var msg = global::Android.Runtime.JNIEnv.GetString(native_msg, JniHandleOwnership.DoNotTransfer);
            __this.Dprint(tag, msg);
        }

        #pragma warning restore 0169

        /// <summary>
        /// Member table for the Java class. Every field, constructor and method access in this type
        /// resolves its JNI id through it by name and signature string.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoDex/readerdk/deviceconnect/AndroidBlueToothDeviceConnect", typeof (AndroidBlueToothDeviceConnect));

                // Metadata.xml XPath field reference: path="/api/package[@name='com.mivoDex.readerdk.deviceconnect']/class[@name='AndroidBlueToothDeviceConnect']/field[@name='Tag']"
        public static class InterfaceConsts {
            /// <summary>
            /// Compile-time constant registered under the Java field name Tag. C# copies a const
            /// into each caller at build time rather than reading it from Java.
            /// </summary>
            [Register ("Tag")]
            public const string Tag = "fei_tian_device";
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mivoDex.readerdk.deviceconnect']/class[@name='AndroidBlueToothDeviceConnect']/method[@name='Dprint' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("Dprint", "(Ljava/lang/String;Ljava/lang/String;)V", "GetDprint_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void Dprint (string? tag, string? msg)
        {
            // Both strings become new Java local references before the call. They are deleted in
            // finally, even when the Java method throws.
            IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
            IntPtr native_msg = global::Android.Runtime.JNIEnv.NewString (msg);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_tag);
                __args [1] = new JniArgumentValue (native_msg);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("Dprint.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_msg);
            }
        }

        #pragma warning disable 0169

        /// <summary>
        /// Cached delegate for the IDeviceIctl callback, created on first use like the Dprint one.
        /// </summary>
        static Delegate? cb_IDeviceIctl_Ljava_lang_String_Ljava_lang_Object_;

        static Delegate GetIDeviceIctl_Ljava_lang_String_Ljava_lang_Object_Handler()
        {
            if (cb_IDeviceIctl_Ljava_lang_String_Ljava_lang_Object_ == null)
                cb_IDeviceIctl_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_I)n_IDeviceIctl_Ljava_lang_String_Ljava_lang_Object_);
            return cb_IDeviceIctl_Ljava_lang_String_Ljava_lang_Object_;
        }

        /// <summary>
        /// Converts Tag to a managed string and obj to a Java.Lang.Object wrapper, taking ownership
        /// of neither Java reference. It then returns the override's int result to Java unchanged.
        /// </summary>
        static int n_IDeviceIctl_Ljava_lang_String_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_Tag, IntPtr native_obj)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidBlueToothDeviceConnect>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var Tag = global::Android.Runtime.JNIEnv.GetString(native_Tag, JniHandleOwnership.DoNotTransfer);
            var obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_obj, JniHandleOwnership.DoNotTransfer);
            int __ret = __this.IDeviceIctl(Tag, obj);
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mivoDex.readerdk.deviceconnect']/class[@name='AndroidBlueToothDeviceConnect']/method[@name='IDeviceIctl' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
        [global::Android.Runtime.Register ("IDeviceIctl", "(Ljava/lang/String;Ljava/lang/Object;)I", "GetIDeviceIctl_Ljava_lang_String_Ljava_lang_Object_Handler")]
        public virtual unsafe int IDeviceIctl (string? Tag, global::Java.Lang.Object? obj)
        {
            // Only Tag needs a new local reference. obj is passed by its existing handle, with
            // null becoming a Java null, and it is kept alive until the call returns.
            IntPtr native_Tag = global::Android.Runtime.JNIEnv.NewString (Tag);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_Tag);
                __args [1] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : obj.Handle);
                // The Java method's int result is returned as is; this wrapper gives its values no
                // meaning.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("IDeviceIctl.(Ljava/lang/String;Ljava/lang/Object;)I", this, __args);
                return __rm;
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_Tag);
                GC.KeepAlive (obj);
            }
        }

        #pragma warning restore 0169

        #pragma warning disable 0169

        /// <summary>
        /// Cached delegate for the IDeviceRead callback.
        /// </summary>
        static Delegate? cb_IDeviceRead_arrayBarrayI;

        static Delegate GetIDeviceRead_arrayBarrayIHandler()
        {
            if (cb_IDeviceRead_arrayBarrayI == null)
                cb_IDeviceRead_arrayBarrayI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_I)n_IDeviceRead_arrayBarrayI);
            return cb_IDeviceRead_arrayBarrayI;
        }

        /// <summary>
        /// Copies the Java arrays into new managed arrays before the override runs. Afterwards it
        /// copies the managed contents back, so whatever the override writes into readDataBuff or
        /// readLen reaches the Java caller. Without the copy-back, those writes would stay in the
        /// managed copies and be lost.
        /// </summary>
        static int n_IDeviceRead_arrayBarrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_readDataBuff, IntPtr native_readLen)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidBlueToothDeviceConnect>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var readDataBuff = (byte[]?)global::Android.Runtime.JNIEnv.GetArray(native_readDataBuff, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var readLen = (int[]?)global::Android.Runtime.JNIEnv.GetArray(native_readLen, JniHandleOwnership.DoNotTransfer, typeof(int));
            int __ret = __this.IDeviceRead(readDataBuff, readLen);
            if (readDataBuff != null)
                global::Android.Runtime.JNIEnv.CopyArray(readDataBuff, native_readDataBuff);
            if (readLen != null)
                global::Android.Runtime.JNIEnv.CopyArray(readLen, native_readLen);
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mivoDex.readerdk.deviceconnect']/class[@name='AndroidBlueToothDeviceConnect']/method[@name='IDeviceRead' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int[]']]"
        [global::Android.Runtime.Register ("IDeviceRead", "([B[I)I", "GetIDeviceRead_arrayBarrayIHandler")]
        public virtual unsafe int IDeviceRead (byte[]? readDataBuff, int[]? readLen)
        {
            // NewArray gives Java a copy of each managed array, not the array itself. Changes Java
            // makes reach the caller only through the copy-back in finally.
            IntPtr native_readDataBuff = global::Android.Runtime.JNIEnv.NewArray (readDataBuff);
            IntPtr native_readLen = global::Android.Runtime.JNIEnv.NewArray (readLen);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_readDataBuff);
                __args [1] = new JniArgumentValue (native_readLen);
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("IDeviceRead.([B[I)I", this, __args);
                return __rm;
            } finally {
                // Copy-back happens in finally, so even when the Java call throws, the managed
                // arrays receive whatever Java had written. For example, if Java stores 5 in
                // readLen[0], the caller's readLen[0] is 5 after return. A null argument skips
                // both the copy and the delete.
                if (readDataBuff != null) {
                    global::Android.Runtime.JNIEnv.CopyArray(native_readDataBuff, readDataBuff);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_readDataBuff);
                }
                if (readLen != null) {
                    global::Android.Runtime.JNIEnv.CopyArray(native_readLen, readLen);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_readLen);
                }
                // Keeps both managed arrays reachable until the copy-back has finished.
                GC.KeepAlive (readDataBuff);
                GC.KeepAlive (readLen);
            }
        }

        #pragma warning restore 0169

        #pragma warning disable 0169

        /// <summary>
        /// Cached delegate for the IDeviceTransmit callback.
        /// </summary>
        static Delegate? cb_IDeviceTransmit_arrayBIarrayBarrayI;

        static Delegate GetIDeviceTransmit_arrayBIarrayBarrayIHandler()
        {
            if (cb_IDeviceTransmit_arrayBIarrayBarrayI == null)
                cb_IDeviceTransmit_arrayBIarrayBarrayI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLILL_I)n_IDeviceTransmit_arrayBIarrayBarrayI);
            return cb_IDeviceTransmit_arrayBIarrayBarrayI;
        }

        /// <summary>
        /// writeLen arrives as a plain int. All three arrays, writeDataBuff included, are copied to
        /// managed arrays and copied back after the override, so the override can change any of
        /// them.
        /// </summary>
        static int n_IDeviceTransmit_arrayBIarrayBarrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_writeDataBuff, int writeLen, IntPtr native_readDataBuff, IntPtr native_readLen)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidBlueToothDeviceConnect>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var writeDataBuff = (byte[]?)global::Android.Runtime.JNIEnv.GetArray(native_writeDataBuff, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var readDataBuff = (byte[]?)global::Android.Runtime.JNIEnv.GetArray(native_readDataBuff, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var readLen = (int[]?)global::Android.Runtime.JNIEnv.GetArray(native_readLen, JniHandleOwnership.DoNotTransfer, typeof(int));
            int __ret = __this.IDeviceTransmit(writeDataBuff, writeLen, readDataBuff, readLen);
            if (writeDataBuff != null)
                global::Android.Runtime.JNIEnv.CopyArray(writeDataBuff, native_writeDataBuff);
            if (readDataBuff != null)
                global::Android.Runtime.JNIEnv.CopyArray(readDataBuff, native_readDataBuff);
            if (readLen != null)
                global::Android.Runtime.JNIEnv.CopyArray(readLen, native_readLen);
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mivoDex.readerdk.deviceconnect']/class[@name='AndroidBlueToothDeviceConnect']/method[@name='IDeviceTransmit' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='int[]']]"
        [global::Android.Runtime.Register ("IDeviceTransmit", "([BI[B[I)I", "GetIDeviceTransmit_arrayBIarrayBarrayIHandler")]
        public virtual unsafe int IDeviceTransmit (byte[]? writeDataBuff, int writeLen, byte[]? readDataBuff, int[]? readLen)
        {
            // One Java array is made per array argument, each a copy. writeLen goes by value and
            // is not checked against writeDataBuff's length here.
            IntPtr native_writeDataBuff = global::Android.Runtime.JNIEnv.NewArray (writeDataBuff);
            IntPtr native_readDataBuff = global::Android.Runtime.JNIEnv.NewArray (readDataBuff);
            IntPtr native_readLen = global::Android.Runtime.JNIEnv.NewArray (readLen);
            try {
                // Argument order must match the signature ([BI[B[I)I: write buffer, write length,
                // read buffer, then the read length array.
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_writeDataBuff);
                __args [1] = new JniArgumentValue (writeLen);
                __args [2] = new JniArgumentValue (native_readDataBuff);
                __args [3] = new JniArgumentValue (native_readLen);
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("IDeviceTransmit.([BI[B[I)I", this, __args);
                return __rm;
            } finally {
                // Each non-null array is copied back and its local reference deleted in finally.
                // The caller therefore sees Java's changes to writeDataBuff as well as to
                // readDataBuff and readLen.
                if (writeDataBuff != null) {
                    global::Android.Runtime.JNIEnv.CopyArray(native_writeDataBuff, writeDataBuff);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_writeDataBuff);
                }
                if (readDataBuff != null) {
                    global::Android.Runtime.JNIEnv.CopyArray(native_readDataBuff, readDataBuff);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_readDataBuff);
                }
                if (readLen != null) {
                    global::Android.Runtime.JNIEnv.CopyArray(native_readLen, readLen);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_readLen);
                }
                GC.KeepAlive (writeDataBuff);
                GC.KeepAlive (readDataBuff);
                GC.KeepAlive (readLen);
            }
        }

        #pragma warning restore 0169

        #pragma warning disable 0169

        /// <summary>
        /// Cached delegate for the IDeviceWrite callback.
        /// </summary>
        static Delegate? cb_IDeviceWrite_arrayBI;

        static Delegate GetIDeviceWrite_arrayBIHandler()
        {
            if (cb_IDeviceWrite_arrayBI == null)
                cb_IDeviceWrite_arrayBI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_I)n_IDeviceWrite_arrayBI);
            return cb_IDeviceWrite_arrayBI;
        }

        /// <summary>
        /// The buffer is copied back to Java after the override, so changes the override makes to
        /// writeDataBuff are visible to the Java caller.
        /// </summary>
        static int n_IDeviceWrite_arrayBI(IntPtr jnienv, IntPtr native__this, IntPtr native_writeDataBuff, int writeLen)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidBlueToothDeviceConnect>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var writeDataBuff = (byte[]?)global::Android.Runtime.JNIEnv.GetArray(native_writeDataBuff, JniHandleOwnership.DoNotTransfer, typeof(byte));
            int __ret = __this.IDeviceWrite(writeDataBuff, writeLen);
            if (writeDataBuff != null)
                global::Android.Runtime.JNIEnv.CopyArray(writeDataBuff, native_writeDataBuff);
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mivoDex.readerdk.deviceconnect']/class[@name='AndroidBlueToothDeviceConnect']/method[@name='IDeviceWrite' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register ("IDeviceWrite", "([BI)I", "GetIDeviceWrite_arrayBIHandler")]
        public virtual unsafe int IDeviceWrite (byte[]? writeDataBuff, int writeLen)
        {
            // writeDataBuff is copied into a new Java array. writeLen is passed unchanged, so any
            // limit on it is left to the Java side.
            IntPtr native_writeDataBuff = global::Android.Runtime.JNIEnv.NewArray (writeDataBuff);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_writeDataBuff);
                __args [1] = new JniArgumentValue (writeLen);
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("IDeviceWrite.([BI)I", this, __args);
                return __rm;
            } finally {
                // Even a write buffer is copied back, so any change Java makes to its contents
                // overwrites the caller's array.
                if (writeDataBuff != null) {
                    global::Android.Runtime.JNIEnv.CopyArray(native_writeDataBuff, writeDataBuff);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_writeDataBuff);
                }
                GC.KeepAlive (writeDataBuff);
            }
        }

        #pragma warning restore 0169

        #pragma warning disable 0169

        /// <summary>
        /// Cached delegate for the releaseReource callback.
        /// </summary>
        static Delegate? cb_releaseReource;

        static Delegate GetReleaseReourceHandler()
        {
            if (cb_releaseReource == null)
                cb_releaseReource = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ReleaseReource);
            return cb_releaseReource;
        }

        /// <summary>
        /// Takes no arguments, so it only finds the managed wrapper and calls the virtual
        /// ReleaseReource.
        /// </summary>
        static void n_ReleaseReource(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<AndroidBlueToothDeviceConnect>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ReleaseReource();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mivoDex.readerdk.deviceconnect']/class[@name='AndroidBlueToothDeviceConnect']/method[@name='releaseReource' and count(parameter)=0]"
        [global::Android.Runtime.Register ("releaseReource", "()V", "GetReleaseReourceHandler")]
        public virtual unsafe void ReleaseReource ()
        {
            // Passes null for the argument pointer because the Java signature ()V has no
            // parameters.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("releaseReource.()V", this, null);
        }

        #pragma warning restore 0169
    }
}
