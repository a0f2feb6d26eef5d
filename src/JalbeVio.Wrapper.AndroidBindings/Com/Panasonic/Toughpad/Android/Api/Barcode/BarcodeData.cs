/*
 * Wraps the Java BarcodeData class, which has no members of its own here. Instances received from
 * Java can be held and passed on as typed objects, but their contents cannot be read from C#.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Panasonic.Toughpad.Android.Api.Barcode {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.panasonic.toughpad.android.api.barcode']/class[@name='BarcodeData']"
	[global::Android.Runtime.Register ("com/panasonic/toughpad/android/api/barcode/BarcodeData", DoNotGenerateAcw=true)]
	public class BarcodeData : global::Java.Lang.Object {
		/// <summary>
		/// The JNI class name, in slash form, ties this wrapper to the Java class. class_ref and
		/// the threshold properties take their handle and type from this single cache.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/panasonic/toughpad/android/api/barcode/BarcodeData", typeof (BarcodeData));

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
		/// Only wraps a reference Java already holds; transfer decides whether the wrapper owns it.
		/// </summary>
		protected BarcodeData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
