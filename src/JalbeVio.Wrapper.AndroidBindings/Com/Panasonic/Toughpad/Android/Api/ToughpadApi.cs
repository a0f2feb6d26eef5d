/*
 * Exposes the static Java entry points of ToughpadApi. Initialize hands a Context and an
 * IToughpadApiListener to Java, IsAlreadyInitialized returns the Java boolean, and Destroy calls
 * the Java destroy method with no arguments. All three go through the static method cache in
 * _members, using ids made of the method name plus its JNI signature. Only Initialize passes
 * arguments, as raw handles in a stack-allocated array.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Panasonic.Toughpad.Android.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.panasonic.toughpad.android.api']/class[@name='ToughpadApi']"
	[global::Android.Runtime.Register ("com/panasonic/toughpad/android/api/ToughpadApi", DoNotGenerateAcw=true)]
	public class ToughpadApi : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/panasonic/toughpad/android/api/ToughpadApi", typeof (ToughpadApi));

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

		protected ToughpadApi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.api']/class[@name='ToughpadApi']/method[@name='isAlreadyInitialized' and count(parameter)=0]"
		public static unsafe bool IsAlreadyInitialized {
			[Register ("isAlreadyInitialized", "()Z", "")]
			get {
				const string __id = "isAlreadyInitialized.()Z";
				// A primitive result needs no conversion step, and every read asks Java again.
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.api']/class[@name='ToughpadApi']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "")]
		public static unsafe void Destroy ()
		{
			const string __id = "destroy.()V";
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.api']/class[@name='ToughpadApi']/method[@name='initialize' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.panasonic.toughpad.android.api.ToughpadApiListener']]"
		[Register ("initialize", "(Landroid/content/Context;Lcom/panasonic/toughpad/android/api/ToughpadApiListener;)V", "")]
		public static unsafe void Initialize (global::Android.Content.Context context, global::Com.Panasonic.Toughpad.Android.Api.IToughpadApiListener listener)
		{
			const string __id = "initialize.(Landroid/content/Context;Lcom/panasonic/toughpad/android/api/ToughpadApiListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context is sent as a zero handle instead of throwing here; how Java
				// treats it is up to the Java method.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				// The listener is cast to Java.Lang.Object to reach its handle. An implementation
				// that does not derive from Java.Lang.Object throws InvalidCastException before
				// the call is made.
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Only raw handles sit in the argument array, so these calls keep the managed
				// wrappers reachable until the Java call returns. Without them, the collector
				// could finalize the wrappers and release their Java references mid-call.
				GC.KeepAlive (context);
				GC.KeepAlive (listener);
			}
		}
	}
}
