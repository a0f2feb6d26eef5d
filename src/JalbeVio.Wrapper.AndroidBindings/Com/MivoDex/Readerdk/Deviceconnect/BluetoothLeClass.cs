/*
 * Wraps the Java class BluetoothLeClass without exposing any of its members. C# can hold and pass
 * on instances that Java code hands out, but cannot call into them from here.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.MivoDex.Readerdk.Deviceconnect {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoDex.readerdk.deviceconnect']/class[@name='BluetoothLeClass']"
	[global::Android.Runtime.Register ("com/mivoDex/readerdk/deviceconnect/BluetoothLeClass", DoNotGenerateAcw=true)]
	public class BluetoothLeClass : global::Java.Lang.Object {
		/// <summary>
		/// Lookup data for the Java class. class_ref, JniPeerMembers and the threshold properties
		/// all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoDex/readerdk/deviceconnect/BluetoothLeClass", typeof (BluetoothLeClass));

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

		/// <summary>
		/// Protected, so only subclasses can build a wrapper, and only around an existing Java
		/// reference.
		/// </summary>
		protected BluetoothLeClass (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
