/*
 * Exposes the Java class CardCmd to C# through JNI. Each public member forwards to the Java method
 * named in its Register attribute, and each static n_ method carries a call the other way, from
 * Java into a managed override. Both directions share the cached peer data in _members, which
 * resolves Java method IDs from the name-and-signature strings held in the __id constants.
 * Outgoing calls copy each non-null array argument into a new Java array, invoke the method, then
 * copy that array back and free it, so array parameters act as in-out buffers and int[] parameters
 * can carry values back. Incoming callbacks do the reverse: they wrap the Java arrays in managed
 * copies and write them back after the override returns.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;

namespace Com.MivoDex.Reader.Devicecontrol {
	/// <summary>
	/// DoNotGenerateAcw=true tells the build not to create a Java wrapper class for this type,
	/// because it maps onto the existing Java class at the JNI path given here; that path must
	/// match the Java class exactly or class lookup fails at run time.
	/// </summary>
	[global::Android.Runtime.Register ("com/mivoDex/reader/devicecontrol/CardCmd", DoNotGenerateAcw=true)]
	public class CardCmd : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every member of this class: it holds the Java class reference and caches the
		/// JNI method IDs looked up by the __id strings, so each Java method is resolved once and
		/// reused. Passing typeof(CardCmd) ties the cache to this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoDex/reader/devicecontrol/CardCmd", typeof (CardCmd));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same cached peer type as
		/// ThresholdClass; other types in the assembly can use it without going through an
		/// instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning the shared _members lets the base Java.Lang.Object machinery use this class's
		/// method cache rather than its own when it works with this instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle the runtime compares against when it decides whether a call on this
		/// instance can go straight to the Java method or must be treated as a call on a managed
		/// subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass; when the object's runtime type differs from
		/// it, the instance belongs to a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java CardCmd already exists and only needs a managed wrapper, for example
		/// when Java passes one into managed code. The transfer value decides whether the wrapper
		/// takes over the given reference or leaves it with the caller; no Java constructor runs
		/// here.
		/// </summary>
		protected CardCmd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Maps to the Java constructor that takes one IDeviceConnect argument. The descriptor
		/// reads as: one object parameter of that interface type, void return. The empty third
		/// argument means no managed override of this constructor is supported.
		/// </summary>
		[Register (".ctor", "(Lcom/mivoDex/readerdk/deviceconnect/IDeviceConnect;)V", "")]
		public unsafe CardCmd (global::Com.MivoDex.Readerdk.Deviceconnect.IDeviceConnect? deviceConnect) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Also used as the cache key in _members, so it must stay identical to the descriptor
			// in the Register attribute above.
			const string __id = "(Lcom/mivoDex/readerdk/deviceconnect/IDeviceConnect;)V";

			// A handle can already be set when Java itself created the object and the runtime is
			// attaching this managed instance to it; running the Java constructor again would make
			// a second Java object, so the method stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot per constructor parameter; the stack memory lives only until this
				// method returns, which is long enough because the call below completes before
				// then.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null deviceConnect is sent as a null Java reference. A non-null one is cast to
				// Java.Lang.Object to reach its handle, so an IDeviceConnect implementation that
				// does not derive from Java.Lang.Object throws InvalidCastException here.
				__args [0] = new JniArgumentValue ((deviceConnect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) deviceConnect).Handle);
				// GetType() rather than typeof(CardCmd) is passed so that, for a managed subclass,
				// the Java object is created from that subclass's own Java class and its overrides
				// are reachable from Java.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// TransferLocalRef hands the local reference from the constructor call to this
				// object, which keeps its own reference from then on and releases the local one;
				// the handle must be set before FinishCreateInstance runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction for the managed-subclass case; both Start and Finish must
				// use the same __id and arguments.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the managed deviceConnect wrapper reachable until the Java constructor has
				// returned, so its handle cannot be released by a collection while Java is still
				// reading it.
				global::System.GC.KeepAlive (deviceConnect);
			}
		}

		/// <summary>
		/// Holds the delegate Java uses to call n_GetIfsc; it stays null until the handler is first
		/// requested and is reused afterwards.
		/// </summary>
		static Delegate? cb_getIfsc;
#pragma warning disable 0169
		/// <summary>
		/// Nothing in this file calls this method: its name is written as a string in the Register
		/// attribute on the Ifsc getter, and the runtime finds it by that name when a managed
		/// subclass overrides Ifsc. Renaming it means changing that string too.
		/// </summary>
		static Delegate GetGetIfscHandler ()
		{
			// Created on first request only; the marshal delegate type's suffix follows the JNI
			// shape, here two pointers (environment and this) in and an int out.
			if (cb_getIfsc is null)
				cb_getIfsc = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetIfsc);
			return cb_getIfsc;
		}

		/// <summary>
		/// Entry point when Java calls getIfsc on an object whose managed type overrides Ifsc. It
		/// looks up the managed wrapper for the Java object and returns the property value as the
		/// Java int result.
		/// </summary>
		static int n_GetIfsc (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the calling Java frame; the wrapper
			// must not free it. The trailing ! assumes a wrapper is always found for this
			// reference.
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Ifsc;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only on the C# side because only a getter is bound; each read is a fresh call into
		/// Java, so the value is not cached here and can change between reads.
		/// </summary>
		public virtual unsafe int Ifsc {
			[Register ("getIfsc", "()I", "GetGetIfscHandler")]
			get {
				const string __id = "getIfsc.()I";
				try {
					// Passes null because getIfsc takes no arguments. In a managed override,
					// base.Ifsc still reaches the Java getter instead of looping back into the
					// override, because the call type is chosen from ThresholdType.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getProtocol, built on first request, following the same pattern as
		/// cb_getIfsc.
		/// </summary>
		static Delegate? cb_getProtocol;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the Register attribute on Protocol; keep the two strings in step.
		/// </summary>
		static Delegate GetGetProtocolHandler ()
		{
			if (cb_getProtocol is null)
				cb_getProtocol = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetProtocol);
			return cb_getProtocol;
		}

		/// <summary>
		/// Java-to-managed path for getProtocol: finds the wrapper and returns its Protocol value
		/// unchanged.
		/// </summary>
		static int n_GetProtocol (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Protocol;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read calls the Java getter; the value is passed through as the Java int, with no
		/// range check or mapping on this side.
		/// </summary>
		public virtual unsafe int Protocol {
			[Register ("getProtocol", "()I", "GetGetProtocolHandler")]
			get {
				const string __id = "getProtocol.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the AnalysisAtr callback; the _arrayBI suffix follows the JNI parameter
		/// list of a byte array and an int.
		/// </summary>
		static Delegate? cb_AnalysisAtr_arrayBI;
#pragma warning disable 0169
		static Delegate GetAnalysisAtr_arrayBIHandler ()
		{
			if (cb_AnalysisAtr_arrayBI is null)
				cb_AnalysisAtr_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_AnalysisAtr_arrayBI);
			return cb_AnalysisAtr_arrayBI;
		}

		/// <summary>
		/// Java passes its byte array as a reference; the body turns it into a managed copy, runs
		/// the override, and copies any changes back into the Java array so the Java caller sees
		/// them. The copy-back only happens when the override returns normally.
		/// </summary>
		static int n_AnalysisAtr_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_atr, int atrLen)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray builds a managed byte[] from the Java array; a null Java array gives a null
			// managed array, which is why the copy-back below is guarded.
			byte[]? atr = (byte[]?) JNIEnv.GetArray (native_atr, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// atrLen is handed over as Java sent it; it is a separate value from atr.Length and
			// nothing here checks the two against each other.
			int __result = __this.AnalysisAtr (atr, atrLen);
			if (atr != null)
				JNIEnv.CopyArray (atr, native_atr);
			return __result;
		}
#pragma warning restore 0169

		[Register ("AnalysisAtr", "([BI)I", "GetAnalysisAtr_arrayBIHandler")]
		public virtual unsafe int AnalysisAtr (byte[]? atr, int atrLen)
		{
			const string __id = "AnalysisAtr.([BI)I";
			// Creates a new Java byte array holding a copy of atr, or a null reference when atr is
			// null; this local reference must be freed once the call is done.
			IntPtr native_atr = JNIEnv.NewArray (atr);
			try {
				// Two slots, one per Java parameter, in the order of the descriptor: the array
				// reference first, then the length.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_atr);
				// atrLen is passed exactly as given; nothing here compares it with atr.Length, so
				// a mismatch reaches the Java method unchanged.
				__args [1] = new JniArgumentValue (atrLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Runs even when the Java call throws. Copying back first lets any bytes the Java
				// method wrote into its array reach the caller's atr, then the local reference is
				// released. With a null atr there is no array to copy or free.
				if (atr != null) {
					JNIEnv.CopyArray (native_atr, atr);
					JNIEnv.DeleteLocalRef (native_atr);
				}
				// Keeps atr alive until the call and copy-back are both finished.
				global::System.GC.KeepAlive (atr);
			}
		}

		/// <summary>
		/// Delegate for the upper-case BuildApdu callback; its field name differs only in case from
		/// cb_buildApdu_BarrayBIII further down, and the two must stay distinct.
		/// </summary>
		static Delegate? cb_BuildApdu_arrayBIII;
#pragma warning disable 0169
		static Delegate GetBuildApdu_arrayBIIIHandler ()
		{
			if (cb_BuildApdu_arrayBIII is null)
				cb_BuildApdu_arrayBIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIII_V) n_BuildApdu_arrayBIII);
			return cb_BuildApdu_arrayBIII;
		}

		/// <summary>
		/// Void counterpart of the array callbacks: the override's return value is ignored, and
		/// only the changes it made to apduData travel back to Java.
		/// </summary>
		static void n_BuildApdu_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_apduData, int apduDataLen, int rxLen, int bBWI)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? apduData = (byte[]?) JNIEnv.GetArray (native_apduData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.BuildApdu (apduData, apduDataLen, rxLen, bBWI);
			if (apduData != null)
				JNIEnv.CopyArray (apduData, native_apduData);
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to the Java method spelled BuildApdu with descriptor ([BIII)V: byte[] then three
		/// ints, no result. The lower-case buildApdu below is a separate Java method that is also
		/// shown in C# as BuildApdu, told apart by its leading sbyte parameter.
		/// </summary>
		[Register ("BuildApdu", "([BIII)V", "GetBuildApdu_arrayBIIIHandler")]
		public virtual unsafe void BuildApdu (byte[]? apduData, int apduDataLen, int rxLen, int bBWI)
		{
			const string __id = "BuildApdu.([BIII)V";
			// A null apduData becomes a null Java reference, and the finally block then has
			// nothing to copy back or free.
			IntPtr native_apduData = JNIEnv.NewArray (apduData);
			try {
				// Four slots matching the descriptor: array, apduDataLen, rxLen, bBWI, in that
				// order; reordering them would pass the values into the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_apduData);
				__args [1] = new JniArgumentValue (apduDataLen);
				__args [2] = new JniArgumentValue (rxLen);
				__args [3] = new JniArgumentValue (bBWI);
				// The void variant of the invoke is used because the descriptor ends in V; the
				// Java method can only report anything back through apduData.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Writes any changes from the Java side into the caller's apduData before the
				// local reference is released.
				if (apduData != null) {
					JNIEnv.CopyArray (native_apduData, apduData);
					JNIEnv.DeleteLocalRef (native_apduData);
				}
				global::System.GC.KeepAlive (apduData);
			}
		}

		/// <summary>
		/// Delegate for CmdRecv; the suffix records its two array parameters, a byte[] and an
		/// int[].
		/// </summary>
		static Delegate? cb_CmdRecv_arrayBarrayI;
#pragma warning disable 0169
		static Delegate GetCmdRecv_arrayBarrayIHandler ()
		{
			if (cb_CmdRecv_arrayBarrayI is null)
				cb_CmdRecv_arrayBarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_CmdRecv_arrayBarrayI);
			return cb_CmdRecv_arrayBarrayI;
		}

		/// <summary>
		/// Both arrays are wrapped as managed copies, the override runs, then each non-null array
		/// is copied back, so the Java caller sees what the override wrote into readDataBuff and
		/// readLen.
		/// </summary>
		static int n_CmdRecv_arrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_readDataBuff, IntPtr native_readLen)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? readDataBuff = (byte[]?) JNIEnv.GetArray (native_readDataBuff, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// readLen is an int array, not an int, so a value written into it can travel back to
			// the Java caller.
			int[]? readLen = (int[]?) JNIEnv.GetArray (native_readLen, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __result = __this.CmdRecv (readDataBuff, readLen);
			if (readDataBuff != null)
				JNIEnv.CopyArray (readDataBuff, native_readDataBuff);
			if (readLen != null)
				JNIEnv.CopyArray (readLen, native_readLen);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ([B[I)I: byte[] and int[] in, int out. The int[] lets the Java method hand a
		/// value back to C#, because its contents are copied into readLen after the call.
		/// </summary>
		[Register ("CmdRecv", "([B[I)I", "GetCmdRecv_arrayBarrayIHandler")]
		public virtual unsafe int CmdRecv (byte[]? readDataBuff, int[]? readLen)
		{
			const string __id = "CmdRecv.([B[I)I";
			// Each array gets its own Java copy, and each is freed separately below.
			IntPtr native_readDataBuff = JNIEnv.NewArray (readDataBuff);
			// A caller wanting a value back through readLen must pass a non-null array; with null,
			// the Java method gets a null reference and nothing comes back.
			IntPtr native_readLen = JNIEnv.NewArray (readLen);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_readDataBuff);
				__args [1] = new JniArgumentValue (native_readLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// readDataBuff and readLen are each copied back and freed on their own, so either
				// one may be null without affecting the other.
				if (readDataBuff != null) {
					JNIEnv.CopyArray (native_readDataBuff, readDataBuff);
					JNIEnv.DeleteLocalRef (native_readDataBuff);
				}
				if (readLen != null) {
					JNIEnv.CopyArray (native_readLen, readLen);
					JNIEnv.DeleteLocalRef (native_readLen);
				}
				// Both arrays are kept alive until after their copy-back.
				global::System.GC.KeepAlive (readDataBuff);
				global::System.GC.KeepAlive (readLen);
			}
		}

		/// <summary>
		/// Delegate for the argument-free CmdSend callback.
		/// </summary>
		static Delegate? cb_CmdSend;
#pragma warning disable 0169
		static Delegate GetCmdSendHandler ()
		{
			if (cb_CmdSend is null)
				cb_CmdSend = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_CmdSend);
			return cb_CmdSend;
		}

		/// <summary>
		/// Java-to-managed path for CmdSend: no arguments to convert, and the override's int result
		/// is returned as is.
		/// </summary>
		static int n_CmdSend (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CmdSend ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()I: no parameters, int result. Anything this method works on has to come
		/// from earlier calls on the same Java object, since nothing is passed in.
		/// </summary>
		[Register ("CmdSend", "()I", "GetCmdSendHandler")]
		public virtual unsafe int CmdSend ()
		{
			const string __id = "CmdSend.()I";
			try {
				// Null argument pointer because the Java method takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for FtDukptInit, with the same byte[] and int shape as AnalysisAtr.
		/// </summary>
		static Delegate? cb_FtDukptInit_arrayBI;
#pragma warning disable 0169
		static Delegate GetFtDukptInit_arrayBIHandler ()
		{
			if (cb_FtDukptInit_arrayBI is null)
				cb_FtDukptInit_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_FtDukptInit_arrayBI);
			return cb_FtDukptInit_arrayBI;
		}

		/// <summary>
		/// The override receives a managed copy of encBuf; whatever it writes there is copied into
		/// the Java array after it returns normally.
		/// </summary>
		static int n_FtDukptInit_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_encBuf, int nLen)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? encBuf = (byte[]?) JNIEnv.GetArray (native_encBuf, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __result = __this.FtDukptInit (encBuf, nLen);
			if (encBuf != null)
				JNIEnv.CopyArray (encBuf, native_encBuf);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ([BI)I: byte[] and int in, int out. nLen is a separate count and is not
		/// checked against encBuf.Length here.
		/// </summary>
		[Register ("FtDukptInit", "([BI)I", "GetFtDukptInit_arrayBIHandler")]
		public virtual unsafe int FtDukptInit (byte[]? encBuf, int nLen)
		{
			const string __id = "FtDukptInit.([BI)I";
			// The Java array is a copy, so changes the Java method makes only reach encBuf through
			// the copy-back in finally.
			IntPtr native_encBuf = JNIEnv.NewArray (encBuf);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_encBuf);
				__args [1] = new JniArgumentValue (nLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Copy-back, then release, in that order: the array must still exist to be copied
				// from.
				if (encBuf != null) {
					JNIEnv.CopyArray (native_encBuf, encBuf);
					JNIEnv.DeleteLocalRef (native_encBuf);
				}
				global::System.GC.KeepAlive (encBuf);
			}
		}

		/// <summary>
		/// Delegate for FtGetSerialNum, taking a byte[] and an int[].
		/// </summary>
		static Delegate? cb_FtGetSerialNum_arrayBarrayI;
#pragma warning disable 0169
		static Delegate GetFtGetSerialNum_arrayBarrayIHandler ()
		{
			if (cb_FtGetSerialNum_arrayBarrayI is null)
				cb_FtGetSerialNum_arrayBarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_FtGetSerialNum_arrayBarrayI);
			return cb_FtGetSerialNum_arrayBarrayI;
		}

		/// <summary>
		/// Same in-out handling as CmdRecv: both arrays are converted, the override runs, and each
		/// non-null array is written back.
		/// </summary>
		static int n_FtGetSerialNum_arrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_serial, IntPtr native_serialLen)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? serial = (byte[]?) JNIEnv.GetArray (native_serial, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? serialLen = (int[]?) JNIEnv.GetArray (native_serialLen, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __result = __this.FtGetSerialNum (serial, serialLen);
			if (serial != null)
				JNIEnv.CopyArray (serial, native_serial);
			if (serialLen != null)
				JNIEnv.CopyArray (serialLen, native_serialLen);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ([B[I)I. serial is sent to the Java method as a buffer and serialLen as an
		/// int array; both come back filled with whatever the Java method put in them.
		/// </summary>
		[Register ("FtGetSerialNum", "([B[I)I", "GetFtGetSerialNum_arrayBarrayIHandler")]
		public virtual unsafe int FtGetSerialNum (byte[]? serial, int[]? serialLen)
		{
			const string __id = "FtGetSerialNum.([B[I)I";
			// The Java array starts with the contents of serial, so the Java method sees the
			// caller's existing bytes as well as being able to write new ones.
			IntPtr native_serial = JNIEnv.NewArray (serial);
			IntPtr native_serialLen = JNIEnv.NewArray (serialLen);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_serial);
				__args [1] = new JniArgumentValue (native_serialLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Each array is handled independently: null ones are skipped, non-null ones are
				// copied back and freed.
				if (serial != null) {
					JNIEnv.CopyArray (native_serial, serial);
					JNIEnv.DeleteLocalRef (native_serial);
				}
				if (serialLen != null) {
					JNIEnv.CopyArray (native_serialLen, serialLen);
					JNIEnv.DeleteLocalRef (native_serialLen);
				}
				global::System.GC.KeepAlive (serial);
				global::System.GC.KeepAlive (serialLen);
			}
		}

		/// <summary>
		/// Delegate for Transmit, the one callback with three arrays and an int.
		/// </summary>
		static Delegate? cb_Transmit_arrayBIarrayBarrayI;
#pragma warning disable 0169
		static Delegate GetTransmit_arrayBIarrayBarrayIHandler ()
		{
			if (cb_Transmit_arrayBIarrayBarrayI is null)
				cb_Transmit_arrayBIarrayBarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILL_I) n_Transmit_arrayBIarrayBarrayI);
			return cb_Transmit_arrayBIarrayBarrayI;
		}

		/// <summary>
		/// All three arrays, including writeDataBuff, are copied back after the override runs, so a
		/// change to the outgoing buffer also reaches the Java caller.
		/// </summary>
		static int n_Transmit_arrayBIarrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_writeDataBuff, int writeLen, IntPtr native_readDataBuff, IntPtr native_readLen)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? writeDataBuff = (byte[]?) JNIEnv.GetArray (native_writeDataBuff, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? readDataBuff = (byte[]?) JNIEnv.GetArray (native_readDataBuff, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? readLen = (int[]?) JNIEnv.GetArray (native_readLen, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __result = __this.Transmit (writeDataBuff, writeLen, readDataBuff, readLen);
			if (writeDataBuff != null)
				JNIEnv.CopyArray (writeDataBuff, native_writeDataBuff);
			if (readDataBuff != null)
				JNIEnv.CopyArray (readDataBuff, native_readDataBuff);
			if (readLen != null)
				JNIEnv.CopyArray (readLen, native_readLen);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ([BI[B[I)I: byte[] writeDataBuff, int writeLen, byte[] readDataBuff, int[]
		/// readLen, int result. Four slots are needed below, one per parameter.
		/// </summary>
		[Register ("Transmit", "([BI[B[I)I", "GetTransmit_arrayBIarrayBarrayIHandler")]
		public virtual unsafe int Transmit (byte[]? writeDataBuff, int writeLen, byte[]? readDataBuff, int[]? readLen)
		{
			const string __id = "Transmit.([BI[B[I)I";
			// Three separate Java arrays are made, one per array argument, each freed on its own
			// in finally.
			IntPtr native_writeDataBuff = JNIEnv.NewArray (writeDataBuff);
			IntPtr native_readDataBuff = JNIEnv.NewArray (readDataBuff);
			IntPtr native_readLen = JNIEnv.NewArray (readLen);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_writeDataBuff);
				// writeLen sits between the two arrays in the Java parameter list, so its slot
				// index is 1; readDataBuff is index 2 and readLen index 3.
				__args [1] = new JniArgumentValue (writeLen);
				__args [2] = new JniArgumentValue (native_readDataBuff);
				__args [3] = new JniArgumentValue (native_readLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Even writeDataBuff is copied back, so if the Java method changes its input
				// buffer those changes show up in the caller's array too.
				if (writeDataBuff != null) {
					JNIEnv.CopyArray (native_writeDataBuff, writeDataBuff);
					JNIEnv.DeleteLocalRef (native_writeDataBuff);
				}
				if (readDataBuff != null) {
					JNIEnv.CopyArray (native_readDataBuff, readDataBuff);
					JNIEnv.DeleteLocalRef (native_readDataBuff);
				}
				if (readLen != null) {
					JNIEnv.CopyArray (native_readLen, readLen);
					JNIEnv.DeleteLocalRef (native_readLen);
				}
				// Each of the three arrays is kept alive until its copy-back has run.
				global::System.GC.KeepAlive (writeDataBuff);
				global::System.GC.KeepAlive (readDataBuff);
				global::System.GC.KeepAlive (readLen);
			}
		}

		/// <summary>
		/// Callback delegate for the lower-case Java buildApdu overload; its field name differs
		/// from cb_BuildApdu_arrayBIII only in case.
		/// </summary>
		static Delegate? cb_buildApdu_BarrayBIII;
#pragma warning disable 0169
		static Delegate GetBuildApdu_BarrayBIIIHandler ()
		{
			if (cb_buildApdu_BarrayBIII is null)
				cb_buildApdu_BarrayBIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLIII_V) n_BuildApdu_BarrayBIII);
			return cb_buildApdu_BarrayBIII;
		}

		/// <summary>
		/// Java's byte arrives as sbyte, so cmd can be negative; it is passed on to the override
		/// without conversion.
		/// </summary>
		static void n_BuildApdu_BarrayBIII (IntPtr jnienv, IntPtr native__this, sbyte cmd, IntPtr native_data, int dataLen, int rxLen, int bBWI)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.BuildApdu (cmd, data, dataLen, rxLen, bBWI);
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (B[BIII)V: a single Java byte, byte[], three ints, no result. Java bytes are
		/// signed, so a value such as 0x90 must be written unchecked((sbyte)0x90), which is -112.
		/// </summary>
		[Register ("buildApdu", "(B[BIII)V", "GetBuildApdu_BarrayBIIIHandler")]
		public virtual unsafe void BuildApdu (sbyte cmd, byte[]? data, int dataLen, int rxLen, int bBWI)
		{
			const string __id = "buildApdu.(B[BIII)V";
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// cmd is a plain value, not a reference, so it needs no copy-back or release; only
				// data does.
				__args [0] = new JniArgumentValue (cmd);
				__args [1] = new JniArgumentValue (native_data);
				__args [2] = new JniArgumentValue (dataLen);
				__args [3] = new JniArgumentValue (rxLen);
				__args [4] = new JniArgumentValue (bBWI);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the data array can carry changes back; cmd and the ints are passed by
				// value.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Delegate for checkRet, whose two parameters are Java bytes.
		/// </summary>
		static Delegate? cb_checkRet_BB;
#pragma warning disable 0169
		static Delegate GetCheckRet_BBHandler ()
		{
			if (cb_checkRet_BB is null)
				cb_checkRet_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_I) n_CheckRet_BB);
			return cb_checkRet_BB;
		}

		/// <summary>
		/// Both bytes arrive as sbyte and go to the override unchanged; no array work is needed, so
		/// nothing is copied back.
		/// </summary>
		static int n_CheckRet_BB (IntPtr jnienv, IntPtr native__this, sbyte sw1, sbyte sw2)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CheckRet (sw1, sw2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (BB)I: two Java bytes in, int out. Because the parameters are sbyte, byte
		/// values from 0x80 up must be cast, e.g. unchecked((sbyte)0xFF) is -1.
		/// </summary>
		[Register ("checkRet", "(BB)I", "GetCheckRet_BBHandler")]
		public virtual unsafe int CheckRet (sbyte sw1, sbyte sw2)
		{
			const string __id = "checkRet.(BB)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (sw1);
				__args [1] = new JniArgumentValue (sw2);
				// Plain values only, so there is nothing to release afterwards, and the empty
				// finally does no work.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the close callback, taking and returning nothing.
		/// </summary>
		static Delegate? cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close is null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Java-to-managed path for close: finds the wrapper and calls the override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java close method on this object. The managed wrapper and its Java handle stay
		/// in place afterwards; this call does not dispose them.
		/// </summary>
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				// The void invoke is used because the descriptor ()V has no result.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for cmdGetCardStatus, built on first request.
		/// </summary>
		static Delegate? cb_cmdGetCardStatus;
#pragma warning disable 0169
		static Delegate GetCmdGetCardStatusHandler ()
		{
			if (cb_cmdGetCardStatus is null)
				cb_cmdGetCardStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_CmdGetCardStatus);
			return cb_cmdGetCardStatus;
		}

		/// <summary>
		/// Returns the override's result straight to Java; no arguments to convert.
		/// </summary>
		static int n_CmdGetCardStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CmdGetCardStatus ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()I: the status comes back only as the int result, passed through unchanged.
		/// </summary>
		[Register ("cmdGetCardStatus", "()I", "GetCmdGetCardStatusHandler")]
		public virtual unsafe int CmdGetCardStatus ()
		{
			const string __id = "cmdGetCardStatus.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for cmdGetKSN, with a byte[] buffer and an int[] length holder.
		/// </summary>
		static Delegate? cb_cmdGetKSN_arrayBarrayI;
#pragma warning disable 0169
		static Delegate GetCmdGetKSN_arrayBarrayIHandler ()
		{
			if (cb_cmdGetKSN_arrayBarrayI is null)
				cb_cmdGetKSN_arrayBarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_CmdGetKSN_arrayBarrayI);
			return cb_cmdGetKSN_arrayBarrayI;
		}

		/// <summary>
		/// Wraps both Java arrays, runs the override, and copies each non-null array back, so the
		/// Java caller sees the buffer and length the override wrote.
		/// </summary>
		static int n_CmdGetKSN_arrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_buffer, IntPtr native_bufferLen)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? buffer = (byte[]?) JNIEnv.GetArray (native_buffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? bufferLen = (int[]?) JNIEnv.GetArray (native_bufferLen, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __result = __this.CmdGetKSN (buffer, bufferLen);
			if (buffer != null)
				JNIEnv.CopyArray (buffer, native_buffer);
			if (bufferLen != null)
				JNIEnv.CopyArray (bufferLen, native_bufferLen);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ([B[I)I. The caller supplies buffer and bufferLen; after the call both hold
		/// whatever the Java method wrote, via the copy-back in finally.
		/// </summary>
		[Register ("cmdGetKSN", "([B[I)I", "GetCmdGetKSN_arrayBarrayIHandler")]
		public virtual unsafe int CmdGetKSN (byte[]? buffer, int[]? bufferLen)
		{
			const string __id = "cmdGetKSN.([B[I)I";
			// buffer must be large enough for what the Java method writes; this side passes its
			// length as it is and does not resize it.
			IntPtr native_buffer = JNIEnv.NewArray (buffer);
			IntPtr native_bufferLen = JNIEnv.NewArray (bufferLen);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_buffer);
				__args [1] = new JniArgumentValue (native_bufferLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Copy-back before release, for each array that was not null.
				if (buffer != null) {
					JNIEnv.CopyArray (native_buffer, buffer);
					JNIEnv.DeleteLocalRef (native_buffer);
				}
				if (bufferLen != null) {
					JNIEnv.CopyArray (native_bufferLen, bufferLen);
					JNIEnv.DeleteLocalRef (native_bufferLen);
				}
				global::System.GC.KeepAlive (buffer);
				global::System.GC.KeepAlive (bufferLen);
			}
		}

		/// <summary>
		/// Delegate for cmdGetManufacturer, with the same buffer-and-length shape as cmdGetKSN.
		/// </summary>
		static Delegate? cb_cmdGetManufacturer_arrayBarrayI;
#pragma warning disable 0169
		static Delegate GetCmdGetManufacturer_arrayBarrayIHandler ()
		{
			if (cb_cmdGetManufacturer_arrayBarrayI is null)
				cb_cmdGetManufacturer_arrayBarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_CmdGetManufacturer_arrayBarrayI);
			return cb_cmdGetManufacturer_arrayBarrayI;
		}

		/// <summary>
		/// Same in-out handling as the other buffer callbacks: convert, run the override, copy back
		/// each non-null array.
		/// </summary>
		static int n_CmdGetManufacturer_arrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_buffer, IntPtr native_bufferLen)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? buffer = (byte[]?) JNIEnv.GetArray (native_buffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? bufferLen = (int[]?) JNIEnv.GetArray (native_bufferLen, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __result = __this.CmdGetManufacturer (buffer, bufferLen);
			if (buffer != null)
				JNIEnv.CopyArray (buffer, native_buffer);
			if (bufferLen != null)
				JNIEnv.CopyArray (bufferLen, native_bufferLen);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ([B[I)I. Results travel back only through buffer and bufferLen, so callers
		/// should pass non-null arrays to receive them.
		/// </summary>
		[Register ("cmdGetManufacturer", "([B[I)I", "GetCmdGetManufacturer_arrayBarrayIHandler")]
		public virtual unsafe int CmdGetManufacturer (byte[]? buffer, int[]? bufferLen)
		{
			const string __id = "cmdGetManufacturer.([B[I)I";
			// The Java side gets copies of both arrays; their contents only return to C# through
			// the copy-back below.
			IntPtr native_buffer = JNIEnv.NewArray (buffer);
			IntPtr native_bufferLen = JNIEnv.NewArray (bufferLen);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_buffer);
				__args [1] = new JniArgumentValue (native_bufferLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Each non-null array is copied back and then freed; null ones are skipped.
				if (buffer != null) {
					JNIEnv.CopyArray (native_buffer, buffer);
					JNIEnv.DeleteLocalRef (native_buffer);
				}
				if (bufferLen != null) {
					JNIEnv.CopyArray (native_bufferLen, bufferLen);
					JNIEnv.DeleteLocalRef (native_bufferLen);
				}
				global::System.GC.KeepAlive (buffer);
				global::System.GC.KeepAlive (bufferLen);
			}
		}

		/// <summary>
		/// Delegate for cmdGetModel, same buffer-and-length shape.
		/// </summary>
		static Delegate? cb_cmdGetModel_arrayBarrayI;
#pragma warning disable 0169
		static Delegate GetCmdGetModel_arrayBarrayIHandler ()
		{
			if (cb_cmdGetModel_arrayBarrayI is null)
				cb_cmdGetModel_arrayBarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_CmdGetModel_arrayBarrayI);
			return cb_cmdGetModel_arrayBarrayI;
		}

		/// <summary>
		/// Converts both arrays for the override and writes each non-null one back when it returns
		/// normally.
		/// </summary>
		static int n_CmdGetModel_arrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_buffer, IntPtr native_bufferLen)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? buffer = (byte[]?) JNIEnv.GetArray (native_buffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? bufferLen = (int[]?) JNIEnv.GetArray (native_bufferLen, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __result = __this.CmdGetModel (buffer, bufferLen);
			if (buffer != null)
				JNIEnv.CopyArray (buffer, native_buffer);
			if (bufferLen != null)
				JNIEnv.CopyArray (bufferLen, native_bufferLen);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ([B[I)I, with buffer and bufferLen working as in-out arrays like the other
		/// getters in this class.
		/// </summary>
		[Register ("cmdGetModel", "([B[I)I", "GetCmdGetModel_arrayBarrayIHandler")]
		public virtual unsafe int CmdGetModel (byte[]? buffer, int[]? bufferLen)
		{
			const string __id = "cmdGetModel.([B[I)I";
			// Two separate Java arrays, each freed below when its managed array was not null.
			IntPtr native_buffer = JNIEnv.NewArray (buffer);
			IntPtr native_bufferLen = JNIEnv.NewArray (bufferLen);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_buffer);
				__args [1] = new JniArgumentValue (native_bufferLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// The copy-back is what makes results visible in the caller's arrays.
				if (buffer != null) {
					JNIEnv.CopyArray (native_buffer, buffer);
					JNIEnv.DeleteLocalRef (native_buffer);
				}
				if (bufferLen != null) {
					JNIEnv.CopyArray (native_bufferLen, bufferLen);
					JNIEnv.DeleteLocalRef (native_bufferLen);
				}
				global::System.GC.KeepAlive (buffer);
				global::System.GC.KeepAlive (bufferLen);
			}
		}

		/// <summary>
		/// Delegate for cmdGetVersion, with a receive buffer and a length holder.
		/// </summary>
		static Delegate? cb_cmdGetVersion_arrayBarrayI;
#pragma warning disable 0169
		static Delegate GetCmdGetVersion_arrayBarrayIHandler ()
		{
			if (cb_cmdGetVersion_arrayBarrayI is null)
				cb_cmdGetVersion_arrayBarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_CmdGetVersion_arrayBarrayI);
			return cb_cmdGetVersion_arrayBarrayI;
		}

		/// <summary>
		/// Converts recvBuf and recvBufLen, runs the override, then writes both back when non-null.
		/// </summary>
		static int n_CmdGetVersion_arrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_recvBuf, IntPtr native_recvBufLen)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? recvBuf = (byte[]?) JNIEnv.GetArray (native_recvBuf, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? recvBufLen = (int[]?) JNIEnv.GetArray (native_recvBufLen, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __result = __this.CmdGetVersion (recvBuf, recvBufLen);
			if (recvBuf != null)
				JNIEnv.CopyArray (recvBuf, native_recvBuf);
			if (recvBufLen != null)
				JNIEnv.CopyArray (recvBufLen, native_recvBufLen);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ([B[I)I. recvBuf and recvBufLen come back holding what the Java method wrote,
		/// through the copy-back in finally.
		/// </summary>
		[Register ("cmdGetVersion", "([B[I)I", "GetCmdGetVersion_arrayBarrayIHandler")]
		public virtual unsafe int CmdGetVersion (byte[]? recvBuf, int[]? recvBufLen)
		{
			const string __id = "cmdGetVersion.([B[I)I";
			// Local reference for the receive buffer; freed only when recvBuf was non-null, which
			// is the only case where one exists to free.
			IntPtr native_recvBuf = JNIEnv.NewArray (recvBuf);
			IntPtr native_recvBufLen = JNIEnv.NewArray (recvBufLen);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_recvBuf);
				__args [1] = new JniArgumentValue (native_recvBufLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Copy each non-null array back, then release its Java copy.
				if (recvBuf != null) {
					JNIEnv.CopyArray (native_recvBuf, recvBuf);
					JNIEnv.DeleteLocalRef (native_recvBuf);
				}
				if (recvBufLen != null) {
					JNIEnv.CopyArray (native_recvBufLen, recvBufLen);
					JNIEnv.DeleteLocalRef (native_recvBufLen);
				}
				global::System.GC.KeepAlive (recvBuf);
				global::System.GC.KeepAlive (recvBufLen);
			}
		}

		/// <summary>
		/// Delegate for cmdPowerOff, taking no arguments.
		/// </summary>
		static Delegate? cb_cmdPowerOff;
#pragma warning disable 0169
		static Delegate GetCmdPowerOffHandler ()
		{
			if (cb_cmdPowerOff is null)
				cb_cmdPowerOff = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_CmdPowerOff);
			return cb_cmdPowerOff;
		}

		/// <summary>
		/// Passes the override's int result straight back to Java.
		/// </summary>
		static int n_CmdPowerOff (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CmdPowerOff ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()I: no arguments, and the outcome is reported only as the int result.
		/// </summary>
		[Register ("cmdPowerOff", "()I", "GetCmdPowerOffHandler")]
		public virtual unsafe int CmdPowerOff ()
		{
			const string __id = "cmdPowerOff.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for cmdPowerOn, with a byte[] and an int[].
		/// </summary>
		static Delegate? cb_cmdPowerOn_arrayBarrayI;
#pragma warning disable 0169
		static Delegate GetCmdPowerOn_arrayBarrayIHandler ()
		{
			if (cb_cmdPowerOn_arrayBarrayI is null)
				cb_cmdPowerOn_arrayBarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_CmdPowerOn_arrayBarrayI);
			return cb_cmdPowerOn_arrayBarrayI;
		}

		/// <summary>
		/// Both Java arrays are copied in for the override and copied back after it returns
		/// normally, so what it writes reaches the Java caller.
		/// </summary>
		static int n_CmdPowerOn_arrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_atr, IntPtr native_atrLen)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? atr = (byte[]?) JNIEnv.GetArray (native_atr, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? atrLen = (int[]?) JNIEnv.GetArray (native_atrLen, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __result = __this.CmdPowerOn (atr, atrLen);
			if (atr != null)
				JNIEnv.CopyArray (atr, native_atr);
			if (atrLen != null)
				JNIEnv.CopyArray (atrLen, native_atrLen);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ([B[I)I. atr and atrLen are in-out arrays: after the call they hold what the
		/// Java method wrote, as long as they were non-null when passed.
		/// </summary>
		[Register ("cmdPowerOn", "([B[I)I", "GetCmdPowerOn_arrayBarrayIHandler")]
		public virtual unsafe int CmdPowerOn (byte[]? atr, int[]? atrLen)
		{
			const string __id = "cmdPowerOn.([B[I)I";
			// The Java copy of atr starts with the caller's bytes and is copied back over them in
			// finally.
			IntPtr native_atr = JNIEnv.NewArray (atr);
			IntPtr native_atrLen = JNIEnv.NewArray (atrLen);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_atr);
				__args [1] = new JniArgumentValue (native_atrLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Copy-back runs even if the Java call throws, so the caller's arrays reflect
				// whatever the Java method wrote before it failed.
				if (atr != null) {
					JNIEnv.CopyArray (native_atr, atr);
					JNIEnv.DeleteLocalRef (native_atr);
				}
				if (atrLen != null) {
					JNIEnv.CopyArray (native_atrLen, atrLen);
					JNIEnv.DeleteLocalRef (native_atrLen);
				}
				global::System.GC.KeepAlive (atr);
				global::System.GC.KeepAlive (atrLen);
			}
		}

		/// <summary>
		/// Delegate for cmdReadFlash, with a byte[] and two ints.
		/// </summary>
		static Delegate? cb_cmdReadFlash_arrayBII;
#pragma warning disable 0169
		static Delegate GetCmdReadFlash_arrayBIIHandler ()
		{
			if (cb_cmdReadFlash_arrayBII is null)
				cb_cmdReadFlash_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_I) n_CmdReadFlash_arrayBII);
			return cb_cmdReadFlash_arrayBII;
		}

		/// <summary>
		/// Converts recvBuf, runs the override with offset and len, then copies recvBuf back if it
		/// was non-null.
		/// </summary>
		static int n_CmdReadFlash_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_recvBuf, int offset, int len)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? recvBuf = (byte[]?) JNIEnv.GetArray (native_recvBuf, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __result = __this.CmdReadFlash (recvBuf, offset, len);
			if (recvBuf != null)
				JNIEnv.CopyArray (recvBuf, native_recvBuf);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ([BII)I: recvBuf, offset and len in, int out. offset and len are passed as
		/// given; nothing here checks them against recvBuf.Length.
		/// </summary>
		[Register ("cmdReadFlash", "([BII)I", "GetCmdReadFlash_arrayBIIHandler")]
		public virtual unsafe int CmdReadFlash (byte[]? recvBuf, int offset, int len)
		{
			const string __id = "cmdReadFlash.([BII)I";
			// Results reach recvBuf only through the copy-back below, since the Java method writes
			// into its own copy.
			IntPtr native_recvBuf = JNIEnv.NewArray (recvBuf);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_recvBuf);
				__args [1] = new JniArgumentValue (offset);
				__args [2] = new JniArgumentValue (len);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Copy-back then release, skipped when recvBuf is null.
				if (recvBuf != null) {
					JNIEnv.CopyArray (native_recvBuf, recvBuf);
					JNIEnv.DeleteLocalRef (native_recvBuf);
				}
				global::System.GC.KeepAlive (recvBuf);
			}
		}

		/// <summary>
		/// Delegate for cmdSetEncrypt; the ZZZ suffix records three Java boolean parameters.
		/// </summary>
		static Delegate? cb_cmdSetEncrypt_ZZZ;
#pragma warning disable 0169
		static Delegate GetCmdSetEncrypt_ZZZHandler ()
		{
			if (cb_cmdSetEncrypt_ZZZ is null)
				cb_cmdSetEncrypt_ZZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZZZ_I) n_CmdSetEncrypt_ZZZ);
			return cb_cmdSetEncrypt_ZZZ;
		}

		/// <summary>
		/// The three booleans arrive as C# bool and are passed to the override as they are; no
		/// conversion or copy-back is needed.
		/// </summary>
		static int n_CmdSetEncrypt_ZZZ (IntPtr jnienv, IntPtr native__this, bool bEncrypt, bool bEncFunc, bool bEncType)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CmdSetEncrypt (bEncrypt, bEncFunc, bEncType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (ZZZ)I: three Java booleans, int result. The argument order must match the
		/// descriptor, because the three flags share a type and a swap would not be caught.
		/// </summary>
		[Register ("cmdSetEncrypt", "(ZZZ)I", "GetCmdSetEncrypt_ZZZHandler")]
		public virtual unsafe int CmdSetEncrypt (bool bEncrypt, bool bEncFunc, bool bEncType)
		{
			const string __id = "cmdSetEncrypt.(ZZZ)I";
			try {
				// Three slots, one per flag, in the same order as the parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (bEncrypt);
				__args [1] = new JniArgumentValue (bEncFunc);
				__args [2] = new JniArgumentValue (bEncType);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for cmdSetPPs, taking no arguments.
		/// </summary>
		static Delegate? cb_cmdSetPPs;
#pragma warning disable 0169
		static Delegate GetCmdSetPPsHandler ()
		{
			if (cb_cmdSetPPs is null)
				cb_cmdSetPPs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_CmdSetPPs);
			return cb_cmdSetPPs;
		}

		/// <summary>
		/// Returns the override's int result to Java unchanged.
		/// </summary>
		static int n_CmdSetPPs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CmdSetPPs ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()I: no parameters; the outcome is reported only by the int result.
		/// </summary>
		[Register ("cmdSetPPs", "()I", "GetCmdSetPPsHandler")]
		public virtual unsafe int CmdSetPPs ()
		{
			const string __id = "cmdSetPPs.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for cmdWriteFlash, with a byte[] and two ints.
		/// </summary>
		static Delegate? cb_cmdWriteFlash_arrayBII;
#pragma warning disable 0169
		static Delegate GetCmdWriteFlash_arrayBIIHandler ()
		{
			if (cb_cmdWriteFlash_arrayBII is null)
				cb_cmdWriteFlash_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_I) n_CmdWriteFlash_arrayBII);
			return cb_cmdWriteFlash_arrayBII;
		}

		/// <summary>
		/// Converts writebuf for the override and copies it back when non-null, even though the
		/// name suggests it is only read.
		/// </summary>
		static int n_CmdWriteFlash_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_writebuf, int offset, int len)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? writebuf = (byte[]?) JNIEnv.GetArray (native_writebuf, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __result = __this.CmdWriteFlash (writebuf, offset, len);
			if (writebuf != null)
				JNIEnv.CopyArray (writebuf, native_writebuf);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ([BII)I: writebuf, offset, len in, int out. offset and len are not checked
		/// against writebuf.Length before the call.
		/// </summary>
		[Register ("cmdWriteFlash", "([BII)I", "GetCmdWriteFlash_arrayBIIHandler")]
		public virtual unsafe int CmdWriteFlash (byte[]? writebuf, int offset, int len)
		{
			const string __id = "cmdWriteFlash.([BII)I";
			// The Java method reads from its own copy of writebuf; the copy-back in finally puts
			// that copy's contents back into writebuf.
			IntPtr native_writebuf = JNIEnv.NewArray (writebuf);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_writebuf);
				__args [1] = new JniArgumentValue (offset);
				__args [2] = new JniArgumentValue (len);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Copy back then release, for a non-null writebuf only.
				if (writebuf != null) {
					JNIEnv.CopyArray (native_writebuf, writebuf);
					JNIEnv.DeleteLocalRef (native_writebuf);
				}
				global::System.GC.KeepAlive (writebuf);
			}
		}

		/// <summary>
		/// Delegate for eraseUserID, with a byte[] and an int.
		/// </summary>
		static Delegate? cb_eraseUserID_arrayBI;
#pragma warning disable 0169
		static Delegate GetEraseUserID_arrayBIHandler ()
		{
			if (cb_eraseUserID_arrayBI is null)
				cb_eraseUserID_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_EraseUserID_arrayBI);
			return cb_eraseUserID_arrayBI;
		}

		/// <summary>
		/// Converts sendBuf, runs the override with sendLeng, then copies sendBuf back if it was
		/// non-null.
		/// </summary>
		static int n_EraseUserID_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_sendBuf, int sendLeng)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? sendBuf = (byte[]?) JNIEnv.GetArray (native_sendBuf, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __result = __this.EraseUserID (sendBuf, sendLeng);
			if (sendBuf != null)
				JNIEnv.CopyArray (sendBuf, native_sendBuf);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ([BI)I: sendBuf and sendLeng in, int out. sendLeng is passed separately and
		/// not compared with sendBuf.Length.
		/// </summary>
		[Register ("eraseUserID", "([BI)I", "GetEraseUserID_arrayBIHandler")]
		public virtual unsafe int EraseUserID (byte[]? sendBuf, int sendLeng)
		{
			const string __id = "eraseUserID.([BI)I";
			// Null sendBuf becomes a null Java reference, and then there is nothing to copy back
			// or free.
			IntPtr native_sendBuf = JNIEnv.NewArray (sendBuf);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_sendBuf);
				__args [1] = new JniArgumentValue (sendLeng);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Copy-back then release; any change the Java method makes to its copy reaches
				// sendBuf.
				if (sendBuf != null) {
					JNIEnv.CopyArray (native_sendBuf, sendBuf);
					JNIEnv.DeleteLocalRef (native_sendBuf);
				}
				global::System.GC.KeepAlive (sendBuf);
			}
		}

		/// <summary>
		/// Delegate for genUserID, with the same byte[] and int shape as eraseUserID.
		/// </summary>
		static Delegate? cb_genUserID_arrayBI;
#pragma warning disable 0169
		static Delegate GetGenUserID_arrayBIHandler ()
		{
			if (cb_genUserID_arrayBI is null)
				cb_genUserID_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_GenUserID_arrayBI);
			return cb_genUserID_arrayBI;
		}

		/// <summary>
		/// Same handling as the eraseUserID callback: convert, call the override, copy back a
		/// non-null sendBuf.
		/// </summary>
		static int n_GenUserID_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_sendBuf, int sendLeng)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? sendBuf = (byte[]?) JNIEnv.GetArray (native_sendBuf, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __result = __this.GenUserID (sendBuf, sendLeng);
			if (sendBuf != null)
				JNIEnv.CopyArray (sendBuf, native_sendBuf);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ([BI)I, with sendBuf copied out to Java and back again around the call.
		/// </summary>
		[Register ("genUserID", "([BI)I", "GetGenUserID_arrayBIHandler")]
		public virtual unsafe int GenUserID (byte[]? sendBuf, int sendLeng)
		{
			const string __id = "genUserID.([BI)I";
			// Creates the Java copy of sendBuf, freed in finally only when sendBuf was non-null.
			IntPtr native_sendBuf = JNIEnv.NewArray (sendBuf);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_sendBuf);
				__args [1] = new JniArgumentValue (sendLeng);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Copy-back then release, in that order.
				if (sendBuf != null) {
					JNIEnv.CopyArray (native_sendBuf, sendBuf);
					JNIEnv.DeleteLocalRef (native_sendBuf);
				}
				global::System.GC.KeepAlive (sendBuf);
			}
		}

		/// <summary>
		/// Delegate for getHardID, with a receive buffer and a length holder.
		/// </summary>
		static Delegate? cb_getHardID_arrayBarrayI;
#pragma warning disable 0169
		static Delegate GetGetHardID_arrayBarrayIHandler ()
		{
			if (cb_getHardID_arrayBarrayI is null)
				cb_getHardID_arrayBarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_GetHardID_arrayBarrayI);
			return cb_getHardID_arrayBarrayI;
		}

		/// <summary>
		/// Converts recvBuf and recvBufLen, runs the override, and copies each non-null array back.
		/// </summary>
		static int n_GetHardID_arrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_recvBuf, IntPtr native_recvBufLen)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? recvBuf = (byte[]?) JNIEnv.GetArray (native_recvBuf, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? recvBufLen = (int[]?) JNIEnv.GetArray (native_recvBufLen, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __result = __this.GetHardID (recvBuf, recvBufLen);
			if (recvBuf != null)
				JNIEnv.CopyArray (recvBuf, native_recvBuf);
			if (recvBufLen != null)
				JNIEnv.CopyArray (recvBufLen, native_recvBufLen);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ([B[I)I. Callers get results through recvBuf and recvBufLen, so both should
		/// be non-null arrays.
		/// </summary>
		[Register ("getHardID", "([B[I)I", "GetGetHardID_arrayBarrayIHandler")]
		public virtual unsafe int GetHardID (byte[]? recvBuf, int[]? recvBufLen)
		{
			const string __id = "getHardID.([B[I)I";
			// Separate Java copies for the two arrays, each freed only when the managed array was
			// not null.
			IntPtr native_recvBuf = JNIEnv.NewArray (recvBuf);
			IntPtr native_recvBufLen = JNIEnv.NewArray (recvBufLen);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_recvBuf);
				__args [1] = new JniArgumentValue (native_recvBufLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Copy each non-null array back before freeing its Java copy.
				if (recvBuf != null) {
					JNIEnv.CopyArray (native_recvBuf, recvBuf);
					JNIEnv.DeleteLocalRef (native_recvBuf);
				}
				if (recvBufLen != null) {
					JNIEnv.CopyArray (native_recvBufLen, recvBufLen);
					JNIEnv.DeleteLocalRef (native_recvBufLen);
				}
				global::System.GC.KeepAlive (recvBuf);
				global::System.GC.KeepAlive (recvBufLen);
			}
		}

		/// <summary>
		/// Delegate for getUserID, same buffer-and-length shape as getHardID.
		/// </summary>
		static Delegate? cb_getUserID_arrayBarrayI;
#pragma warning disable 0169
		static Delegate GetGetUserID_arrayBarrayIHandler ()
		{
			if (cb_getUserID_arrayBarrayI is null)
				cb_getUserID_arrayBarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_GetUserID_arrayBarrayI);
			return cb_getUserID_arrayBarrayI;
		}

		/// <summary>
		/// Converts both arrays for the override and writes each non-null one back when it returns
		/// normally.
		/// </summary>
		static int n_GetUserID_arrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_recvBuf, IntPtr native_recvBufLen)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? recvBuf = (byte[]?) JNIEnv.GetArray (native_recvBuf, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? recvBufLen = (int[]?) JNIEnv.GetArray (native_recvBufLen, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __result = __this.GetUserID (recvBuf, recvBufLen);
			if (recvBuf != null)
				JNIEnv.CopyArray (recvBuf, native_recvBuf);
			if (recvBufLen != null)
				JNIEnv.CopyArray (recvBufLen, native_recvBufLen);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ([B[I)I, with recvBuf and recvBufLen acting as in-out arrays.
		/// </summary>
		[Register ("getUserID", "([B[I)I", "GetGetUserID_arrayBarrayIHandler")]
		public virtual unsafe int GetUserID (byte[]? recvBuf, int[]? recvBufLen)
		{
			const string __id = "getUserID.([B[I)I";
			// Both arrays get Java copies; the results come back only through the copy-back.
			IntPtr native_recvBuf = JNIEnv.NewArray (recvBuf);
			IntPtr native_recvBufLen = JNIEnv.NewArray (recvBufLen);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_recvBuf);
				__args [1] = new JniArgumentValue (native_recvBufLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Copy-back then release for each non-null array.
				if (recvBuf != null) {
					JNIEnv.CopyArray (native_recvBuf, recvBuf);
					JNIEnv.DeleteLocalRef (native_recvBuf);
				}
				if (recvBufLen != null) {
					JNIEnv.CopyArray (native_recvBufLen, recvBufLen);
					JNIEnv.DeleteLocalRef (native_recvBufLen);
				}
				global::System.GC.KeepAlive (recvBuf);
				global::System.GC.KeepAlive (recvBufLen);
			}
		}

		/// <summary>
		/// Delegate for readerType, taking no arguments.
		/// </summary>
		static Delegate? cb_readerType;
#pragma warning disable 0169
		static Delegate GetReaderTypeHandler ()
		{
			if (cb_readerType is null)
				cb_readerType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ReaderType);
			return cb_readerType;
		}

		/// <summary>
		/// Returns the override's int result to Java unchanged.
		/// </summary>
		static int n_ReaderType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.MivoDex.Reader.Devicecontrol.CardCmd __this = global::Java.Lang.Object.GetObject<global::Com.MivoDex.Reader.Devicecontrol.CardCmd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReaderType ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()I. Unlike Ifsc and Protocol this is bound as a method, not a property, so
		/// callers write ReaderType().
		/// </summary>
		[Register ("readerType", "()I", "GetReaderTypeHandler")]
		public virtual unsafe int ReaderType ()
		{
			const string __id = "readerType.()I";
			try {
				// Null argument pointer because readerType takes no parameters; the int result is
				// returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}
}
