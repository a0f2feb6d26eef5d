/*
 * Exposes a Java cradle-interface default class to C# as a managed peer that holds a JNI handle to
 * a Java object. Calls from C# reach the Java methods through the shared _members lookup, which is
 * keyed by JNI name and signature. Calls from Java reach managed overrides through the n_
 * callbacks. The runtime gets those callbacks from the handler methods named in each Register
 * attribute.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Panasonic.Toughpad.Android.Contract
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@abstract='false' and @deprecated='not deprecated' and @final='false' and @name='ICradle.Default' and @static='false' and @visibility='public']"
	[global::Android.Runtime.RegisterAttribute("com/panasonic/toughpad/android/contract/ICradle$Default", DoNotGenerateAcw=true)]
	public class CradleDefault : global::Java.Lang.Object, global::Com.Panasonic.Toughpad.Android.Contract.ICradle {
		/// <summary>
		/// Built on the first request and then reused, so one delegate serves every later Java call
		/// to getCradleType.
		/// </summary>
		static Delegate? cb_getCradleType;
#pragma warning disable 0169
		/// <summary>
		/// Found by name from the Register attribute on the CradleType getter when Java needs to
		/// dispatch getCradleType into managed code.
		/// </summary>
		static Delegate GetGetCradleTypeHandler ()
		{
			if (cb_getCradleType is null)
				cb_getCradleType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetCradleType));
			return cb_getCradleType;
		}

		static int n_GetCradleType (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the JNI reference owned by the caller, because Java keeps using
			// this object after the call returns.
			global::Com.Panasonic.Toughpad.Android.Contract.CradleDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.CradleDefault> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Reading the virtual property means a C# subclass override supplies the value that
			// Java receives.
			int __ret = __this.CradleType;
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_asBinder;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder is null)
				cb_asBinder = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_AsBinder));
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.CradleDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.CradleDefault> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The returned binder is handed back to Java as a fresh local JNI reference, which
			// Java then owns.
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169
		/// <summary>
		/// Binds the Java class name to this type; every instance call, constructor and class
		/// lookup below goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/panasonic/toughpad/android/contract/ICradle$Default", typeof (CradleDefault));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.JniPeerType.GetClass*")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.JniPeerType.GetClass*")]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.JniPeerType.GetClass*")]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java object; transfer says whether this wrapper takes
		/// over the handle.
		/// </summary>
		protected CradleDefault (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CradleDefault () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java instance already backs this object, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass start its own Java class rather than
				// the base one.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// The handle is set before FinishCreateInstance runs the Java constructor, so that
				// call has a live object to initialise.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@abstract='false' and @deprecated='not deprecated' and @final='false' and @name='ICradle.Default' and @static='false' and @visibility='public']/method[@abstract='false' and @deprecated='not deprecated' and @final='false' and @name='getCradleType' and @static='false' and @synchronized='false' and @visibility='public']"
		public unsafe virtual int CradleType {
			[global::Android.Runtime.Register ("getCradleType", "()I", "GetGetCradleTypeHandler")]
			get {
				// The key is the Java method name followed by its JNI signature: no arguments, int
				// result.
				const string __id = "getCradleType.()I";
				try {
					// Virtual dispatch lets a Java-side override of getCradleType answer.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@abstract='false' and @deprecated='not deprecated' and @final='false' and @name='ICradle.Default' and @static='false' and @visibility='public']/method[@abstract='false' and @deprecated='not deprecated' and @final='false' and @name='asBinder' and @static='false' and @synchronized='false' and @visibility='public']"
		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public unsafe virtual global::Android.OS.IBinder? AsBinder ()
		{
			const string __id = "asBinder.()Landroid/os/IBinder;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference to the returned wrapper, so it is not
				// leaked here.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
