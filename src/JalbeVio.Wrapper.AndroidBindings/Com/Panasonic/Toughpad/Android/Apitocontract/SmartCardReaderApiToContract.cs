/*
 * Lets .NET code drive a Java smart card reader object that wraps a contract reader, and lets Java
 * reach managed overrides of its methods. Each Java method is bound twice. A public virtual member
 * calls the Java method through the shared _members table, keyed by a "name.(signature)" string. A
 * static handler and n_ callback pair serves calls that come from Java into a managed subclass.
 * Strings and byte arrays are converted between managed and JNI form on each call. Local JNI
 * references are either freed in finally blocks or handed to the conversion helpers, which take
 * ownership.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Panasonic.Toughpad.Android.Apitocontract {

	/// <summary>
	/// DoNotGenerateAcw=true stops an Android callable wrapper from being generated for this type,
	/// because the Java class it binds already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/panasonic/toughpad/android/apitocontract/SmartCardReaderApiToContract", DoNotGenerateAcw=true)]
	public class SmartCardReaderApiToContract : global::Java.Lang.Object, global::Com.Panasonic.Toughpad.Android.Api.Smartcard.ISmartCardReader {

		/// <summary>
		/// Cached delegate for the isCardPresent callback; it stays null until the runtime first
		/// asks for the handler.
		/// </summary>
		static Delegate cb_isCardPresent;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given as the third argument of the Register
		/// attribute on the IsCardPresent getter. Nothing calls it directly, which is why warning
		/// 0169 is disabled around it. It builds the delegate on the first call and returns the
		/// cached one after that.
		/// </summary>
		static Delegate GetIsCardPresentHandler ()
		{
			if (cb_isCardPresent == null)
				cb_isCardPresent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCardPresent);
			return cb_isCardPresent;
		}

		/// <summary>
		/// Java calls this when it invokes isCardPresent on an instance whose managed type
		/// overrides IsCardPresent. DoNotTransfer is used because the JNI caller still owns
		/// native__this.
		/// </summary>
		static bool n_IsCardPresent (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<SmartCardReaderApiToContract> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsCardPresent;
		}
#pragma warning restore 0169

		static Delegate cb_isEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy creation and caching as the other handlers, here for isEnabled.
		/// </summary>
		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// Resolves the managed peer for the Java object and returns its IsEnabled value.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<SmartCardReaderApiToContract> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsEnabled;
		}
#pragma warning restore 0169

		static Delegate cb_getProtocol;
#pragma warning disable 0169
		/// <summary>
		/// Handler for getProtocol; the registered name on the Protocol getter must match this
		/// method name exactly.
		/// </summary>
		static Delegate GetGetProtocolHandler ()
		{
			if (cb_getProtocol == null)
				cb_getProtocol = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProtocol);
			return cb_getProtocol;
		}

		/// <summary>
		/// The managed string is turned into a new Java string local reference, which becomes the
		/// value returned to Java.
		/// </summary>
		static IntPtr n_GetProtocol (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<SmartCardReaderApiToContract> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Protocol);
		}
#pragma warning restore 0169

		static Delegate cb_getReaderName;
#pragma warning disable 0169
		/// <summary>
		/// Handler for getReaderName, built once and cached like the others.
		/// </summary>
		static Delegate GetGetReaderNameHandler ()
		{
			if (cb_getReaderName == null)
				cb_getReaderName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReaderName);
			return cb_getReaderName;
		}

		/// <summary>
		/// Same string marshalling as n_GetProtocol, but reading ReaderName.
		/// </summary>
		static IntPtr n_GetReaderName (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<SmartCardReaderApiToContract> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReaderName);
		}
#pragma warning restore 0169

		static Delegate cb_beginExclusive;
#pragma warning disable 0169
		/// <summary>
		/// Handler for beginExclusive; its return type is void, so the delegate only forwards the
		/// call.
		/// </summary>
		static Delegate GetBeginExclusiveHandler ()
		{
			if (cb_beginExclusive == null)
				cb_beginExclusive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_BeginExclusive);
			return cb_beginExclusive;
		}

		/// <summary>
		/// Forwards a Java beginExclusive call to the managed BeginExclusive override.
		/// </summary>
		static void n_BeginExclusive (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<SmartCardReaderApiToContract> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BeginExclusive ();
		}
#pragma warning restore 0169

		static Delegate cb_connect_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The handler name carries the JNI parameter type, so an overload with another signature
		/// would get a separate handler.
		/// </summary>
		static Delegate GetConnect_Ljava_lang_String_Handler ()
		{
			if (cb_connect_Ljava_lang_String_ == null)
				cb_connect_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Connect_Ljava_lang_String_);
			return cb_connect_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for connect.
		/// </summary>
		static IntPtr n_Connect_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_protocol)
		{
			global::Com.Panasonic.Toughpad.Android.Apitocontract.SmartCardReaderApiToContract __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Apitocontract.SmartCardReaderApiToContract> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string is read without taking the caller's reference, since that reference still
			// belongs to the JNI frame.
			string protocol = JNIEnv.GetString (native_protocol, JniHandleOwnership.DoNotTransfer);
			// The managed byte array from Connect is copied into a new Java byte array, which is
			// returned to Java.
			return JNIEnv.NewArray (__this.Connect (protocol));
		}
#pragma warning restore 0169

		static Delegate cb_disable;
#pragma warning disable 0169
		/// <summary>
		/// Handler for disable, cached after its first creation.
		/// </summary>
		static Delegate GetDisableHandler ()
		{
			if (cb_disable == null)
				cb_disable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Disable);
			return cb_disable;
		}

		/// <summary>
		/// Forwards a Java disable call to the managed override.
		/// </summary>
		static void n_Disable (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<SmartCardReaderApiToContract> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Disable ();
		}
#pragma warning restore 0169

		static Delegate cb_disconnect_Z;
#pragma warning disable 0169
		/// <summary>
		/// The _Z suffix matches the single boolean parameter of disconnect, so the delegate
		/// receives it as a bool.
		/// </summary>
		static Delegate GetDisconnect_ZHandler ()
		{
			if (cb_disconnect_Z == null)
				cb_disconnect_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_Disconnect_Z);
			return cb_disconnect_Z;
		}

		/// <summary>
		/// The reset flag arrives already as a bool and is passed through unchanged.
		/// </summary>
		static void n_Disconnect_Z (IntPtr jnienv, IntPtr native__this, bool reset)
		{
			global::Java.Lang.Object.GetObject<SmartCardReaderApiToContract> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Disconnect (reset);
		}
#pragma warning restore 0169

		static Delegate cb_enable;
#pragma warning disable 0169
		/// <summary>
		/// Handler for enable, cached after its first creation.
		/// </summary>
		static Delegate GetEnableHandler ()
		{
			if (cb_enable == null)
				cb_enable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Enable);
			return cb_enable;
		}

		/// <summary>
		/// Forwards a Java enable call to the managed override.
		/// </summary>
		static void n_Enable (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<SmartCardReaderApiToContract> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Enable ();
		}
#pragma warning restore 0169

		static Delegate cb_endExclusive;
#pragma warning disable 0169
		/// <summary>
		/// Handler for endExclusive, which pairs with the beginExclusive handler above.
		/// </summary>
		static Delegate GetEndExclusiveHandler ()
		{
			if (cb_endExclusive == null)
				cb_endExclusive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_EndExclusive);
			return cb_endExclusive;
		}

		/// <summary>
		/// Forwards a Java endExclusive call to the managed override.
		/// </summary>
		static void n_EndExclusive (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<SmartCardReaderApiToContract> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EndExclusive ();
		}
#pragma warning restore 0169

		static Delegate cb_transmit_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Handler for transmit; it shares its delegate type with connect because both take one
		/// object reference and return one.
		/// </summary>
		static Delegate GetTransmit_arrayBHandler ()
		{
			if (cb_transmit_arrayB == null)
				cb_transmit_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Transmit_arrayB);
			return cb_transmit_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for transmit.
		/// </summary>
		static IntPtr n_Transmit_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_apdu)
		{
			global::Com.Panasonic.Toughpad.Android.Apitocontract.SmartCardReaderApiToContract __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Apitocontract.SmartCardReaderApiToContract> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array's contents are copied into a new managed array, so the override works
			// on a copy.
			byte[] apdu = (byte[]) JNIEnv.GetArray (native_apdu, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed result is copied into a new Java array before anything is written back.
			IntPtr __ret = JNIEnv.NewArray (__this.Transmit (apdu));
			// Any changes the override made to apdu are copied back into the caller's Java array,
			// so in-place edits stay visible to Java. This is skipped when the incoming array was
			// null.
			if (apdu != null)
				JNIEnv.CopyArray (apdu, native_apdu);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Raw JNI class handle for the bound Java class, taken from the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this tells the runtime whether an instance is exactly
			// this type or a managed subclass. The runtime uses that to choose how a Java method
			// is invoked.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type that _members was created for, which is
			// SmartCardReaderApiToContract itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the new peer takes over the given
		/// reference.
		/// </summary>
		protected SmartCardReaderApiToContract (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		/// <summary>
		/// One table shared by all instances. It caches the JNI class and the method IDs looked up
		/// by the "name.(signature)" strings used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/panasonic/toughpad/android/apitocontract/SmartCardReaderApiToContract", typeof (SmartCardReaderApiToContract));

		[global::Android.Runtime.Register (".ctor", "(Lcom/panasonic/toughpad/android/contract/ISmartCardReader;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "<Pending>")]
		public unsafe SmartCardReaderApiToContract (global::Com.Panasonic.Toughpad.Android.Contract.ISmartCardReader contract) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already produced a handle, the method stops here so that a
			// second Java object is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null contract is passed to Java as a null reference; otherwise the handle of
				// its Java object is passed.
				__args [0] = new JniArgumentValue (contract == null ? IntPtr.Zero : ((global::Java.Lang.Object) contract).Handle);
				// Constructing the Java object is split into two steps. StartCreateInstance
				// produces the Java object, SetHandle binds it to this peer, and only then does
				// FinishCreateInstance run the Java constructor. This order lets the peer be
				// registered before Java code can call back into it.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/panasonic/toughpad/android/contract/ISmartCardReader;)V", GetType (), __args);
				// TransferLocalRef makes this peer the owner of the local reference, which it
				// replaces with its own reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/panasonic/toughpad/android/contract/ISmartCardReader;)V", this, __args);
			} finally {
				// Keeps contract reachable until the Java calls have finished, so its handle
				// cannot be released while they still use it.
				GC.KeepAlive (contract);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "<Pending>")]
		public virtual unsafe bool IsCardPresent {
			[global::Android.Runtime.Register ("isCardPresent", "()Z", "GetIsCardPresentHandler")]
			get {
				const string __id = "isCardPresent.()Z";
				// Calls isCardPresent on the Java object; the result comes back directly as a bool
				// without any reference to free.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "<Pending>")]
		public virtual unsafe bool IsEnabled {
			[global::Android.Runtime.Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				const string __id = "isEnabled.()Z";
				// Same pattern as IsCardPresent, for isEnabled.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "<Pending>")]
		public virtual unsafe string Protocol {
			[global::Android.Runtime.Register ("getProtocol", "()Ljava/lang/String;", "GetGetProtocolHandler")]
			get {
				const string __id = "getProtocol.()Ljava/lang/String;";
				// The Java string comes back as a local reference in __rm.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString release that local reference after copying it
				// into a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "<Pending>")]
		public virtual unsafe string ReaderName {
			[global::Android.Runtime.Register ("getReaderName", "()Ljava/lang/String;", "GetGetReaderNameHandler")]
			get {
				const string __id = "getReaderName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same read-and-release sequence as Protocol, for getReaderName.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("beginExclusive", "()V", "GetBeginExclusiveHandler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "<Pending>")]
		public virtual unsafe void BeginExclusive ()
		{
			const string __id = "beginExclusive.()V";
			// A call with no arguments, so null is passed instead of an argument buffer.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("connect", "(Ljava/lang/String;)[B", "GetConnect_Ljava_lang_String_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "<Pending>")]
		public virtual unsafe byte[] Connect (string protocol)
		{
			// Creates a Java string local reference that this method owns until the finally block
			// runs.
			IntPtr native_protocol = JNIEnv.NewString (protocol);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_protocol);
				const string __id = "connect.(Ljava/lang/String;)[B";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Copies the returned Java byte array into a managed array and frees the returned
				// local reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Frees the argument string whether the call returned normally or threw.
				JNIEnv.DeleteLocalRef (native_protocol);
			}
		}

		[global::Android.Runtime.Register ("disable", "()V", "GetDisableHandler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "<Pending>")]
		public virtual unsafe void Disable ()
		{
			const string __id = "disable.()V";
			// No arguments and no result; the call goes straight through to Java disable.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("disconnect", "(Z)V", "GetDisconnect_ZHandler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "<Pending>")]
		public virtual unsafe void Disconnect (bool reset)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is stored in the argument slot as a JNI boolean for the (Z)V signature.
			__args [0] = new JniArgumentValue (reset);
			const string __id = "disconnect.(Z)V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		[global::Android.Runtime.Register ("enable", "()V", "GetEnableHandler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "<Pending>")]
		public virtual unsafe void Enable ()
		{
			const string __id = "enable.()V";
			// Same no-argument call, for Java enable.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("endExclusive", "()V", "GetEndExclusiveHandler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "<Pending>")]
		public virtual unsafe void EndExclusive ()
		{
			const string __id = "endExclusive.()V";
			// Same no-argument call, for Java endExclusive.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("transmit", "([B)[B", "GetTransmit_arrayBHandler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "<Pending>")]
		public virtual unsafe byte[] Transmit (byte[] apdu)
		{
			// Copies the managed apdu into a new Java byte array local reference that is used as
			// the argument.
			IntPtr native_apdu = JNIEnv.NewArray (apdu);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apdu);
				const string __id = "transmit.([B)[B";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The reply is copied into a fresh managed array, and its local reference is
				// released.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (apdu != null) {
					// Copies the Java argument array back into apdu, so any changes the Java side
					// made to the request bytes show up in the caller's array. The copy runs even
					// if the call threw.
					JNIEnv.CopyArray (native_apdu, apdu);
					JNIEnv.DeleteLocalRef (native_apdu);
				}
				// Keeps apdu reachable until the write-back above is complete.
				GC.KeepAlive (apdu);
			}
		}

	}
}
