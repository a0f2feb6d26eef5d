/*
 * Exposes the Java exception class named in the Register attribute as a managed exception type.
 * One static peer-members object links the managed type to that Java class, and class_ref, the
 * overridden members and both constructors all use it. Each constructor builds the Java object
 * through StartCreateInstance, binds it with SetHandle, then calls FinishCreateInstance.
 */
using System;
using Android.Runtime;

namespace Com.Alririo.Comm.Bt4
{
	[global::Android.Runtime.Register ("com/alririo/comm/bt4/Bt4Exception", DoNotGenerateAcw=true)]
	public class Bt4Exception : global::Java.Lang.Exception
	{
		/// <summary>
		/// The JNI class name here must match the Register attribute, so that lookups through these
		/// members resolve the same Java class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers @__members = new XAPeerMembers ("com/alririo/comm/bt4/Bt4Exception", typeof (Bt4Exception));

		internal static IntPtr class_ref {
			get { return @__members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return @__members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return @__members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return @__members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer decides whether this wrapper takes over the
		/// given reference.
		/// </summary>
		protected Bt4Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference:
		//     path="/api/package[@name='com.alririo.comm.bt4']/class[@name='Bt4Exception']/constructor"

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe Bt4Exception()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java peer already exists, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;
			global::Java.Interop.JniObjectReference reference = (@__members.InstanceMethods.StartCreateInstance ("()V", GetType (), null));
			// TransferLocalRef makes this wrapper own the returned local reference. The handle is
			// set first so FinishCreateInstance works on a bound instance.
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			@__members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Bt4Exception(string errMsg)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			// Creates a Java string from errMsg as a local reference, which the finally block
			// releases.
			IntPtr native_errMsg = global::Android.Runtime.JNIEnv.NewString (errMsg);
			try {
				// There is one argument slot, which matches the single String parameter in the JNI
				// signature.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_errMsg);
				global::Java.Interop.JniObjectReference reference = (@__members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args));
				SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
				@__members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs whether construction succeeds or throws, so the local string reference is
				// never left behind.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errMsg);
			}
		}
	}
}
