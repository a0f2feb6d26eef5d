/*
 * Wraps a Java protocol class so managed code can call its four int-returning methods by JNI
 * signature, and so Java calls to those methods reach managed subclasses that override them. Every
 * outbound call copies managed arguments into new JNI local references and invokes the Java method
 * virtually through the shared static _members. It then copies arrays back into the caller's
 * managed arrays and deletes the local references. Inbound calls go through a lazily created,
 * cached delegate to a static marshaller, which finds the managed peer, copies Java arrays into
 * managed ones, runs the override and writes the arrays back.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.MivoDex.Reader.Protocol {
	[global::Android.Runtime.Register ("com/mivoDex/reader/protocol/ProtocolT1", DoNotGenerateAcw=true)]
	public class ProtocolT1 : global::Java.Lang.Object, global::Com.MivoDex.Reader.Protocol.IProto {
		/// <summary>
		/// The JNI class name is case-sensitive and must match the Java library's package path
		/// exactly, including "mivoDex".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoDex/reader/protocol/ProtocolT1", typeof (ProtocolT1));

		/// <summary>
		/// Returns the JNI class handle from the shared peer members; ThresholdClass returns the
		/// same handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new Java object; transfer decides
		/// whether this wrapper takes ownership of that reference.
		/// </summary>
		protected ProtocolT1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivoDex.reader.protocol']/class[@name='ProtocolT1']/constructor[@name='ProtocolT1' and count(parameter)=1 and parameter[1][@type='com.mivoDex.reader.devicecontrol.CardCmd']]"
		[Register (".ctor", "(Lcom/mivoDex/reader/devicecontrol/CardCmd;)V", "")]
		public unsafe ProtocolT1 (global::Com.MivoDex.Reader.Devicecontrol.CardCmd cmd) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of a constructor taking one CardCmd and returning void; the same
			// string is passed to both the start and finish steps so they resolve the same
			// constructor.
			const string __id = "(Lcom/mivoDex/reader/devicecontrol/CardCmd;)V";
			// A non-zero handle means a Java object is already bound to this wrapper, so creating
			// a second one here would replace it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null cmd is passed as a null JNI reference rather than throwing.
				__args [0] = new JniArgumentValue ((cmd is null) ? IntPtr.Zero : cmd.Handle);
				// GetType() lets a managed subclass create an instance of its own Java class;
				// SetHandle with TransferLocalRef makes the wrapper own the returned local
				// reference before FinishCreateInstance runs the constructor.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps cmd reachable until the call is over, because only its raw handle was
				// passed to Java.
				global::System.GC.KeepAlive (cmd);
			}
		}

		/// <summary>
		/// Built on the first request for the handler and reused for every later Java call to
		/// protoIctl.
		/// </summary>
		static Delegate? cb_protoIctl_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetProtoIctl_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_protoIctl_Ljava_lang_String_Ljava_lang_String_ is null)
				cb_protoIctl_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_ProtoIctl_Ljava_lang_String_Ljava_lang_String_);
			return cb_protoIctl_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls protoIctl on an object backed by a managed subclass. DoNotTransfer
		/// leaves the incoming references owned by the Java caller, so nothing is deleted here. A
		/// null Java string becomes a null managed string; the null-forgiving operator only
		/// silences the nullability warning.
		/// </summary>
		static int n_ProtoIctl_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_Tag, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Protocol.ProtocolT1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? Tag = global::Android.Runtime.JNIEnv.GetString (native_Tag, JniHandleOwnership.DoNotTransfer);
			string? value = global::Android.Runtime.JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ProtoIctl (Tag!, value);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Creates a Java string for each argument, invokes protoIctl virtually so a Java override
		/// runs, and returns its int result unchanged.
		/// </summary>
		[Register ("protoIctl", "(Ljava/lang/String;Ljava/lang/String;)I", "GetProtoIctl_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe int ProtoIctl (string? Tag, string? value)
		{
			IntPtr native_Tag = global::Android.Runtime.JNIEnv.NewString (Tag);
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_Tag);
				__args [1] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("protoIctl.(Ljava/lang/String;Ljava/lang/String;)I", this, __args);
				return __rm;
			} finally {
				// Runs in finally, so both local references are freed even when the Java method
				// throws.
				JNIEnv.DeleteLocalRef (native_Tag);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_protoRecv_arrayBarrayI;
#pragma warning disable 0169
		static Delegate GetProtoRecv_arrayBarrayIHandler ()
		{
			if (cb_protoRecv_arrayBarrayI is null)
				cb_protoRecv_arrayBarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_ProtoRecv_arrayBarrayI);
			return cb_protoRecv_arrayBarrayI;
		}

		/// <summary>
		/// Copies both Java arrays into new managed arrays before the call, then copies the managed
		/// contents back, so values an override writes into either buffer reach the Java caller.
		/// </summary>
		static int n_ProtoRecv_arrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_recvDataBuff, IntPtr native_recvLen)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Protocol.ProtocolT1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? recvDataBuff = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_recvDataBuff, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? recvLen = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_recvLen, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __ret = __this.ProtoRecv (recvDataBuff!, recvLen!);
			if (recvDataBuff is not null)
				global::Android.Runtime.JNIEnv.CopyArray (recvDataBuff, native_recvDataBuff);
			if (recvLen is not null)
				global::Android.Runtime.JNIEnv.CopyArray (recvLen, native_recvLen);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Arguments are copied into new Java arrays. For example, a managed int[1] for recvLen
		/// becomes a new Java int[1], and whatever the Java method stores there is copied into the
		/// same managed array after the call.
		/// </summary>
		[Register ("protoRecv", "([B[I)I", "GetProtoRecv_arrayBarrayIHandler")]
		public virtual unsafe int ProtoRecv (byte[]? recvDataBuff, int[]? recvLen)
		{
			IntPtr native_recvDataBuff = global::Android.Runtime.JNIEnv.NewArray (recvDataBuff);
			IntPtr native_recvLen = global::Android.Runtime.JNIEnv.NewArray (recvLen);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_recvDataBuff);
				__args [1] = new JniArgumentValue (native_recvLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("protoRecv.([B[I)I", this, __args);
				return __rm;
			} finally {
				// The copy-back is in finally, so values the Java method wrote before throwing
				// still reach the managed arrays. A null array gets no copy and no delete.
				if (recvDataBuff is not null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_recvDataBuff, recvDataBuff);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_recvDataBuff);
				}
				if (recvLen is not null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_recvLen, recvLen);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_recvLen);
				}
				global::System.GC.KeepAlive (recvDataBuff);
				global::System.GC.KeepAlive (recvLen);
			}
		}

		static Delegate? cb_protoSend_arrayBI;
#pragma warning disable 0169
		static Delegate GetProtoSend_arrayBIHandler ()
		{
			if (cb_protoSend_arrayBI is null)
				cb_protoSend_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_ProtoSend_arrayBI);
			return cb_protoSend_arrayBI;
		}

		/// <summary>
		/// sendLen arrives as a plain int and is passed on as is; the send buffer is still copied
		/// back after the override runs.
		/// </summary>
		static int n_ProtoSend_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_sendDataBuff, int sendLen)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Protocol.ProtocolT1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? sendDataBuff = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_sendDataBuff, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ProtoSend (sendDataBuff!, sendLen);
			if (sendDataBuff is not null)
				global::Android.Runtime.JNIEnv.CopyArray (sendDataBuff, native_sendDataBuff);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// sendLen goes to Java as a separate value and is not checked here against the length of
		/// sendDataBuff.
		/// </summary>
		[Register ("protoSend", "([BI)I", "GetProtoSend_arrayBIHandler")]
		public virtual unsafe int ProtoSend (byte[]? sendDataBuff, int sendLen)
		{
			IntPtr native_sendDataBuff = global::Android.Runtime.JNIEnv.NewArray (sendDataBuff);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_sendDataBuff);
				__args [1] = new JniArgumentValue (sendLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("protoSend.([BI)I", this, __args);
				return __rm;
			} finally {
				if (sendDataBuff is not null) {
					// The send buffer is copied back as well, so any change the Java method makes
					// to it shows in the caller's array.
					global::Android.Runtime.JNIEnv.CopyArray (native_sendDataBuff, sendDataBuff);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sendDataBuff);
				}
				global::System.GC.KeepAlive (sendDataBuff);
			}
		}

		static Delegate? cb_protoTransmit_arrayBIarrayBarrayI;
#pragma warning disable 0169
		static Delegate GetProtoTransmit_arrayBIarrayBarrayIHandler ()
		{
			if (cb_protoTransmit_arrayBIarrayBarrayI is null)
				cb_protoTransmit_arrayBIarrayBarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILL_I) n_ProtoTransmit_arrayBIarrayBarrayI);
			return cb_protoTransmit_arrayBIarrayBarrayI;
		}

		/// <summary>
		/// All three arrays are copied in before the override and copied out after it, in the same
		/// order as the parameters.
		/// </summary>
		static int n_ProtoTransmit_arrayBIarrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_sendDataBuff, int sendDataLen, IntPtr native_recvDataBuff, IntPtr native_recvLen)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Protocol.ProtocolT1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? sendDataBuff = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_sendDataBuff, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? recvDataBuff = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_recvDataBuff, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? recvLen = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_recvLen, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __ret = __this.ProtoTransmit (sendDataBuff!, sendDataLen, recvDataBuff!, recvLen!);
			if (sendDataBuff is not null)
				global::Android.Runtime.JNIEnv.CopyArray (sendDataBuff, native_sendDataBuff);
			if (recvDataBuff is not null)
				global::Android.Runtime.JNIEnv.CopyArray (recvDataBuff, native_recvDataBuff);
			if (recvLen is not null)
				global::Android.Runtime.JNIEnv.CopyArray (recvLen, native_recvLen);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Combines the send and receive shapes in one call: one buffer and length going out, plus
		/// a receive buffer and a length array that Java can write into.
		/// </summary>
		[Register ("protoTransmit", "([BI[B[I)I", "GetProtoTransmit_arrayBIarrayBarrayIHandler")]
		public virtual unsafe int ProtoTransmit (byte[]? sendDataBuff, int sendDataLen, byte[]? recvDataBuff, int[]? recvLen)
		{
			IntPtr native_sendDataBuff = global::Android.Runtime.JNIEnv.NewArray (sendDataBuff);
			IntPtr native_recvDataBuff = global::Android.Runtime.JNIEnv.NewArray (recvDataBuff);
			IntPtr native_recvLen = global::Android.Runtime.JNIEnv.NewArray (recvLen);
			try {
				// The argument order must match the JNI signature exactly: byte array, int, byte
				// array, int array.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_sendDataBuff);
				__args [1] = new JniArgumentValue (sendDataLen);
				__args [2] = new JniArgumentValue (native_recvDataBuff);
				__args [3] = new JniArgumentValue (native_recvLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("protoTransmit.([BI[B[I)I", this, __args);
				return __rm;
			} finally {
				// Each of the three arrays gets its own null check, so any of them may be null
				// without affecting the copy-back of the others.
				if (sendDataBuff is not null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_sendDataBuff, sendDataBuff);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sendDataBuff);
				}
				if (recvDataBuff is not null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_recvDataBuff, recvDataBuff);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_recvDataBuff);
				}
				if (recvLen is not null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_recvLen, recvLen);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_recvLen);
				}
				global::System.GC.KeepAlive (sendDataBuff);
				global::System.GC.KeepAlive (recvDataBuff);
				global::System.GC.KeepAlive (recvLen);
			}
		}

		/// <summary>
		/// Holds the value Java exposes as the field Tag; as a C# const it is built into calling
		/// code at compile time rather than read from Java.
		/// </summary>
		public static class InterfaceConsts {

			[Register ("Tag")]
			public const string Tag = "MelleDorApdu";
		}
	}

}
