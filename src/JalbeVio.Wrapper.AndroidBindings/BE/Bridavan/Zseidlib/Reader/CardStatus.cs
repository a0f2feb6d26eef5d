/*
 * Wraps the Java enum CardStatus and exposes one of its constants, CardPresent, which is read from
 * the Java static field on every access. Only this assembly can construct instances, and each one
 * wraps a reference Java already holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BE.Bridavan.Zseidlib.Reader {
	// Metadata.xml XPath class reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/enum[@name='CardStatus']"
	[global::Android.Runtime.Register ("be/bridavan/zseidlib/reader/CardStatus", DoNotGenerateAcw=true)]
	public sealed class CardStatus : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("be/bridavan/zseidlib/reader/CardStatus", typeof (CardStatus));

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
		/// Internal because values come only from Java, such as the static field read below.
		/// </summary>
		internal CardStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/enum[@name='CardStatus']/field[@name='CardPresent']"
		[Register ("CardPresent")]
		public static global::BE.Bridavan.Zseidlib.Reader.CardStatus CardPresent {
			get {
				// The field id is the constant's name plus its JNI type, which is the enum class
				// itself. Both parts must match the Java declaration.
				const string __id = "CardPresent.Lbe/bridavan/zseidlib/reader/CardStatus;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The local reference from the field read is handed to GetObject, which returns
				// the managed wrapper for it. Each access repeats the field read.
				return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Reader.CardStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
