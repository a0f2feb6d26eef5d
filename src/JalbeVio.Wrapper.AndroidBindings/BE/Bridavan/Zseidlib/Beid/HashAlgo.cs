/*
 * Wraps the Java enum HashAlgo as a sealed managed class. No constants are exposed here, so values
 * of this type reach C# only as references returned by other Java calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BE.Bridavan.Zseidlib.Beid {
	// Metadata.xml XPath class reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/enum[@name='HashAlgo']"
	[global::Android.Runtime.Register ("be/bridavan/zseidlib/beid/HashAlgo", DoNotGenerateAcw=true)]
	public sealed class HashAlgo : global::Java.Lang.Enum {
		/// <summary>
		/// Holds the JNI lookup data for the enum class. class_ref and both threshold properties
		/// read their handle and type from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("be/bridavan/zseidlib/beid/HashAlgo", typeof (HashAlgo));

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
		/// Internal, so only this assembly builds wrappers, each around a reference Java already
		/// holds.
		/// </summary>
		internal HashAlgo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
