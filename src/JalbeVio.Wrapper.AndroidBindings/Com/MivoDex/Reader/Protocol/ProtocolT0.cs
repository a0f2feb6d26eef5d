/*
 * Wraps a second Java protocol class with the same four int-returning methods and the same
 * constructor taking a CardCmd. Managed calls marshal strings and arrays into JNI values and
 * invoke the Java method by name and descriptor. Afterwards they copy every Java array back into
 * the matching managed array and free the local references. When Java calls a method that a
 * managed subclass overrides, the static n_ callbacks wrap the incoming handles, run the override,
 * and push array changes back to Java.
 */
using System;
using Com.MivoDex.Reader.Devicecontrol;
using Android.Runtime;
using Java.Interop;

namespace Com.MivoDex.Reader.Protocol
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoDex.reader.protocol']/class[@name='ProtocolT0']"
	[global::Android.Runtime.Register("com/mivoDex/reader/protocol/ProtocolT0", DoNotGenerateAcw = true)]
	public class ProtocolT0 : global::Java.Lang.Object, global::Com.MivoDex.Reader.Protocol.IProto
	{
		/// <summary>
		/// Exposes Tag as a managed constant, mapped by Register to the Java member of that name.
		/// </summary>
		public static class InterfaceConsts {
			[Register ("Tag")]
			public const string Tag = "MelleDorApdu";
		}

		/// <summary>
		/// Single static peer table for the Java class named here; constructor, handle lookups and
		/// all four method calls depend on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoDex/reader/protocol/ProtocolT0", typeof (ProtocolT0));

		/// <summary>
		/// JNI handle of the bound Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's peer table so its calls resolve against this Java
		/// class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType report the Java class and managed type this wrapper
			// binds, both read from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists; transfer decides who owns the passed reference.
		/// </summary>
		protected ProtocolT0 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivoDex.reader.protocol']/class[@name='ProtocolT0']/constructor[@name='ProtocolT0' and count(parameter)=1 and parameter[1][@type='com.mivoDex.reader.devicecontrol.CardCmd']]"
		[Register (".ctor", "(Lcom/mivoDex/reader/devicecontrol/CardCmd;)V", "")]
		public unsafe ProtocolT0 (global::Com.MivoDex.Reader.Devicecontrol.CardCmd cmd) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a handle is already bound to this wrapper, so one
			// managed object never owns two Java instances.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes a null cmd to Java as a null reference.
				__args [0] = new JniArgumentValue ((cmd == null) ? IntPtr.Zero : cmd.Handle);
				// Start creates the Java object, SetHandle attaches its local reference to this
				// wrapper as owner, and Finish completes construction; this order must be kept.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/mivoDex/reader/devicecontrol/CardCmd;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/mivoDex/reader/devicecontrol/CardCmd;)V", this, __args);
			} finally {
				// Prevents cmd from being collected while the Java constructor still uses its
				// handle.
				GC.KeepAlive (cmd);
			}
		}

		/// <summary>
		/// Lazily built delegate for protoIctl, kept for reuse after the first request.
		/// </summary>
		static Delegate? cb_protoIctl_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Referenced by name from the Register attribute on ProtoIctl, so renaming it breaks
		/// registration of the override callback.
		/// </summary>
		static Delegate GetProtoIctl_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_protoIctl_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_protoIctl_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_ProtoIctl_Ljava_lang_String_Ljava_lang_String_);
			return cb_protoIctl_Ljava_lang_String_Ljava_lang_String_;
		}

		static int n_ProtoIctl_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_Tag, IntPtr native_value)
		{
			// Java keeps ownership of these references, hence DoNotTransfer for the object and
			// both strings.
			var __this = global::Java.Lang.Object.GetObject<Com.MivoDex.Reader.Protocol.ProtocolT0> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var Tag = Android.Runtime.JNIEnv.GetString (native_Tag, JniHandleOwnership.DoNotTransfer)!;
			var value = Android.Runtime.JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ProtoIctl (Tag, value);
			return __ret;
		}

		[Register ("protoIctl", "(Ljava/lang/String;Ljava/lang/String;)I", "GetProtoIctl_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual int ProtoIctl (string? Tag, string? value)
		{
			// Creates two Java string local references that finally deletes, even when the call
			// throws.
			var native_Tag = JNIEnv.NewString (Tag);
			var native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_Tag);
				__args [1] = new JniArgumentValue (native_value);
				// Dispatch goes through the Java virtual method, so a Java subclass's version runs
				// if there is one.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("protoIctl.(Ljava/lang/String;Ljava/lang/String;)I", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_Tag);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_protoRecv_arrayBarrayI;
		static Delegate GetProtoRecv_arrayBarrayIHandler ()
		{
			if (cb_protoRecv_arrayBarrayI == null)
				cb_protoRecv_arrayBarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_ProtoRecv_arrayBarrayI);
			return cb_protoRecv_arrayBarrayI;
		}

		/// <summary>
		/// Callback for protoRecv: builds managed copies of both Java arrays, runs ProtoRecv on
		/// them, then writes each non-null copy back so Java sees what the override filled in.
		/// </summary>
		static int n_ProtoRecv_arrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_recvDataBuff, IntPtr native_recvLen)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.MivoDex.Reader.Protocol.ProtocolT0> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var recvDataBuff = (byte[]?) JNIEnv.GetArray (native_recvDataBuff, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var recvLen = (int[]?) JNIEnv.GetArray (native_recvLen, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __ret = __this.ProtoRecv (recvDataBuff, recvLen);
			if (recvDataBuff != null)
				JNIEnv.CopyArray (recvDataBuff, native_recvDataBuff);
			if (recvLen != null)
				JNIEnv.CopyArray (recvLen, native_recvLen);
			return __ret;
		}

		[Register ("protoRecv", "([B[I)I", "GetProtoRecv_arrayBarrayIHandler")]
		public unsafe virtual int ProtoRecv (byte[]? recvDataBuff, int[]? recvLen)
		{
			// Converts the managed arrays into new Java arrays for the call.
			IntPtr native_recvDataBuff = JNIEnv.NewArray (recvDataBuff);
			IntPtr native_recvLen = JNIEnv.NewArray (recvLen);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_recvDataBuff);
				__args [1] = new JniArgumentValue (native_recvLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("protoRecv.([B[I)I", this, __args);
				return __rm;
			} finally {
				if (recvDataBuff != null) {
					// After the call, Java's contents overwrite the managed arrays. Example: if
					// Java puts 12 bytes into the buffer and 12 into recvLen[0], the caller reads
					// both from its own arrays.
					JNIEnv.CopyArray (native_recvDataBuff, recvDataBuff);
					JNIEnv.DeleteLocalRef (native_recvDataBuff);
				}
				if (recvLen != null) {
					JNIEnv.CopyArray (native_recvLen, recvLen);
					JNIEnv.DeleteLocalRef (native_recvLen);
				}
				// Keeps both managed arrays alive until the copy-back completes.
				GC.KeepAlive (recvDataBuff);
				GC.KeepAlive (recvLen);
			}
		}

		static Delegate? cb_protoSend_arrayBI;
		static Delegate GetProtoSend_arrayBIHandler ()
		{
			if (cb_protoSend_arrayBI == null)
				cb_protoSend_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_ProtoSend_arrayBI);
			return cb_protoSend_arrayBI;
		}

		/// <summary>
		/// Marshals only the byte array; sendLen is an int and needs no conversion or copy-back.
		/// </summary>
		static int n_ProtoSend_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_sendDataBuff, int sendLen)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.MivoDex.Reader.Protocol.ProtocolT0> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var sendDataBuff = (byte[]?) JNIEnv.GetArray (native_sendDataBuff, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ProtoSend (sendDataBuff, sendLen);
			if (sendDataBuff != null)
				JNIEnv.CopyArray (sendDataBuff, native_sendDataBuff);
			return __ret;
		}

		[Register ("protoSend", "([BI)I", "GetProtoSend_arrayBIHandler")]
		public unsafe virtual int ProtoSend (byte[]? sendDataBuff, int sendLen)
		{
			IntPtr native_sendDataBuff = JNIEnv.NewArray (sendDataBuff);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_sendDataBuff);
				// The length is passed unchanged, with no check against the buffer size in this
				// method.
				__args [1] = new JniArgumentValue (sendLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("protoSend.([BI)I", this, __args);
				return __rm;
			} finally {
				if (sendDataBuff != null) {
					// Buffer contents come back from Java too, so any change Java makes to the
					// input is visible to the caller.
					JNIEnv.CopyArray (native_sendDataBuff, sendDataBuff);
					JNIEnv.DeleteLocalRef (native_sendDataBuff);
				}
				GC.KeepAlive (sendDataBuff);
			}
		}

		static Delegate? cb_protoTransmit_arrayBIarrayBarrayI;
		static Delegate GetProtoTransmit_arrayBIarrayBarrayIHandler ()
		{
			if (cb_protoTransmit_arrayBIarrayBarrayI == null)
				cb_protoTransmit_arrayBIarrayBarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILL_I) n_ProtoTransmit_arrayBIarrayBarrayI);
			return cb_protoTransmit_arrayBIarrayBarrayI;
		}

		/// <summary>
		/// Four values arrive from Java; the three arrays become managed copies, the override runs,
		/// and each non-null copy is written back to its Java array.
		/// </summary>
		static int n_ProtoTransmit_arrayBIarrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_sendDataBuff, int sendLen, IntPtr native_recvDataBuff, IntPtr native_recvLen)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.MivoDex.Reader.Protocol.ProtocolT0> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var sendDataBuff = (byte[]?) JNIEnv.GetArray (native_sendDataBuff, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var recvDataBuff = (byte[]?) JNIEnv.GetArray (native_recvDataBuff, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var recvLen = (int[]?) JNIEnv.GetArray (native_recvLen, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __ret = __this.ProtoTransmit (sendDataBuff, sendLen, recvDataBuff, recvLen);
			if (sendDataBuff != null)
				JNIEnv.CopyArray (sendDataBuff, native_sendDataBuff);
			if (recvDataBuff != null)
				JNIEnv.CopyArray (recvDataBuff, native_recvDataBuff);
			if (recvLen != null)
				JNIEnv.CopyArray (recvLen, native_recvLen);
			return __ret;
		}

		[Register ("protoTransmit", "([BI[B[I)I", "GetProtoTransmit_arrayBIarrayBarrayIHandler")]
		public unsafe virtual int ProtoTransmit (byte[]? sendDataBuff, int sendLen, byte[]? recvDataBuff, int[]? recvLen)
		{
			// A null managed array gives no Java array to copy back, which is why finally checks
			// each argument for null.
			IntPtr native_sendDataBuff = JNIEnv.NewArray (sendDataBuff);
			IntPtr native_recvDataBuff = JNIEnv.NewArray (recvDataBuff);
			IntPtr native_recvLen = JNIEnv.NewArray (recvLen);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_sendDataBuff);
				__args [1] = new JniArgumentValue (sendLen);
				__args [2] = new JniArgumentValue (native_recvDataBuff);
				__args [3] = new JniArgumentValue (native_recvLen);
				// Argument slots follow the descriptor ([BI[B[I)I: send buffer, send length,
				// receive buffer, receive length array.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("protoTransmit.([BI[B[I)I", this, __args);
				return __rm;
			} finally {
				if (sendDataBuff != null) {
					JNIEnv.CopyArray (native_sendDataBuff, sendDataBuff);
					JNIEnv.DeleteLocalRef (native_sendDataBuff);
				}
				if (recvDataBuff != null) {
					JNIEnv.CopyArray (native_recvDataBuff, recvDataBuff);
					JNIEnv.DeleteLocalRef (native_recvDataBuff);
				}
				if (recvLen != null) {
					JNIEnv.CopyArray (native_recvLen, recvLen);
					JNIEnv.DeleteLocalRef (native_recvLen);
				}
				// All three managed arrays stay reachable until their copy-back is done.
				GC.KeepAlive (sendDataBuff);
				GC.KeepAlive (recvDataBuff);
				GC.KeepAlive (recvLen);
			}
		}

	}
}
