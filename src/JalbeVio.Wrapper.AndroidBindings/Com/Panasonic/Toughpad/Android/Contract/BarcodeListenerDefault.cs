/*
 * Lets managed code create, call and subclass the Java class registered as
 * IBarcodeListener$Default. Calls from C# look up the Java method by name and JNI signature
 * through the shared _members table. Calls from Java into a managed override come in through the
 * static n_ callbacks. The runtime finds each callback through the handler getter named in its
 * Register attribute. Each callback resolves the managed peer of the Java object and calls its
 * virtual method. The handler getters create their delegates on first use and keep them in static
 * fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Panasonic.Toughpad.Android.Contract
{
	[global::Android.Runtime.RegisterAttribute ("com/panasonic/toughpad/android/contract/IBarcodeListener$Default", DoNotGenerateAcw=true)]
	public class BarcodeListenerDefault : global::Java.Lang.Object, global::Com.Panasonic.Toughpad.Android.Contract.IBarcodeListener {
		/// <summary>
		/// JNI handle of the Java class, read from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/android/issues/3555")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/android/issues/3555")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			// Same class handle as class_ref, used by the runtime as the boundary class for
			// virtual dispatch.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/android/issues/3555")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// When the instance's runtime type differs from this type, invocations call the Java
			// implementation non-virtually. This keeps a managed override that calls its base from
			// being sent back into itself.
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// One table per class, built from the Java class name and this managed type, shared by
		/// every instance and member below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/panasonic/toughpad/android/contract/IBarcodeListener$Default", typeof (BarcodeListenerDefault));

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the passed
		/// reference.
		/// </summary>
		protected BarcodeListenerDefault (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BarcodeListenerDefault () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object is already bound, so creating one here would
			// leave a second, orphaned instance.
			if (Handle != IntPtr.Zero)
				return;
			// Passing GetType() lets a managed subclass get a Java object of its own type, not
			// just of the base Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The wrapper takes ownership of the local reference returned by creation.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor only after the handle is set, so callbacks during
			// construction can find this peer.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/android/issues/3555")]
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI frame owns the incoming reference.
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeListenerDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeListenerDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java expects a fresh local reference as the return value.
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/android/issues/3555")]
		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public unsafe virtual global::Android.OS.IBinder? AsBinder ()
		{
			// The returned local reference passes to the resulting wrapper, which owns it from
			// then on.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_asBinder;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/android/issues/3555")]
		static Delegate GetOnRead_Lcom_panasonic_toughpad_android_contract_IBarcodeReader_Lcom_panasonic_toughpad_android_api_barcode_BarcodeData_Handler ()
		{
			if (cb_onRead_Lcom_panasonic_toughpad_android_contract_IBarcodeReader_Lcom_panasonic_toughpad_android_api_barcode_BarcodeData_ == null)
				cb_onRead_Lcom_panasonic_toughpad_android_contract_IBarcodeReader_Lcom_panasonic_toughpad_android_api_barcode_BarcodeData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnRead_Lcom_panasonic_toughpad_android_contract_IBarcodeReader_Lcom_panasonic_toughpad_android_api_barcode_BarcodeData_);
			return cb_onRead_Lcom_panasonic_toughpad_android_contract_IBarcodeReader_Lcom_panasonic_toughpad_android_api_barcode_BarcodeData_;
		}

		static void n_OnRead_Lcom_panasonic_toughpad_android_contract_IBarcodeReader_Lcom_panasonic_toughpad_android_api_barcode_BarcodeData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bsObj, IntPtr native_result)
		{
			// Turns the raw JNI arguments into managed objects before passing them to the possibly
			// overridden OnRead.
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeListenerDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeListenerDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Panasonic.Toughpad.Android.Contract.IBarcodeReader? bsObj = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.IBarcodeReader> (native_bsObj, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Panasonic.Toughpad.Android.Api.Barcode.BarcodeData? result = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Api.Barcode.BarcodeData> (native_result, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRead (bsObj, result);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/android/issues/3555")]
		[global::Android.Runtime.Register ("onRead", "(Lcom/panasonic/toughpad/android/contract/IBarcodeReader;Lcom/panasonic/toughpad/android/api/barcode/BarcodeData;)V", "GetOnRead_Lcom_panasonic_toughpad_android_contract_IBarcodeReader_Lcom_panasonic_toughpad_android_api_barcode_BarcodeData_Handler")]
		public unsafe virtual void OnRead (global::Com.Panasonic.Toughpad.Android.Contract.IBarcodeReader? bsObj, global::Com.Panasonic.Toughpad.Android.Api.Barcode.BarcodeData? result)
		{
			try {
				// Two slots, in the order of the JNI signature: reader first, then data.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The interface type has no Handle of its own, so it is cast to Java.Lang.Object;
				// a null argument becomes a zero handle, passed to Java as null.
				__args [0] = new JniArgumentValue ((bsObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bsObj).Handle);
				__args [1] = new JniArgumentValue ((result == null) ? IntPtr.Zero : result.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onRead.(Lcom/panasonic/toughpad/android/contract/IBarcodeReader;Lcom/panasonic/toughpad/android/api/barcode/BarcodeData;)V", this, __args);
			} finally {
				// Keeps both arguments reachable until the Java call returns, so their handles are
				// not freed mid-call.
				GC.KeepAlive (bsObj);
				GC.KeepAlive (result);
			}
		}

		/// <summary>
		/// Cached by the handler getter above so the same delegate is reused.
		/// </summary>
		static Delegate? cb_onRead_Lcom_panasonic_toughpad_android_contract_IBarcodeReader_Lcom_panasonic_toughpad_android_api_barcode_BarcodeData_;
	}
}
