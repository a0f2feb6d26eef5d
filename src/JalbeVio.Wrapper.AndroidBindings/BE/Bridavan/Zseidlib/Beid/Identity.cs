/*
 * Exposes a Java identity record to C# as seven read-only string properties; the birth date is
 * also text rather than a DateTime. Every getter follows the same path: build the method id from
 * the Java getter name plus its signature, invoke it virtually through the shared _members cache,
 * and convert the returned Java string while handing over the local reference. Nothing is cached,
 * so each property read is a separate call across JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BE.Bridavan.Zseidlib.Beid {
	// Metadata.xml XPath class reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='Identity']"
	[global::Android.Runtime.Register ("be/bridavan/zseidlib/beid/Identity", DoNotGenerateAcw=true)]
	public class Identity : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every instance and every getter. The string must be the Java class name in
		/// slash form, or the method lookups cannot resolve.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("be/bridavan/zseidlib/beid/Identity", typeof (Identity));

		/// <summary>
		/// Returns the same handle as ThresholdClass; both come from the peer type held in
		/// _members.
		/// </summary>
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
		/// Only wraps a reference that Java already holds. With no other constructor, C# code
		/// cannot create a new Java Identity.
		/// </summary>
		protected Identity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='Identity']/method[@name='getBirthDate' and count(parameter)=0]"
		public virtual unsafe string BirthDate {
			// The birth date arrives in whatever text form the Java getter returns, so a caller
			// that needs a date must parse it.
			[Register ("getBirthDate", "()Ljava/lang/String;", "")]
			get {
				// The id pairs the getter name with its signature: no parameters, String result.
				// Changing either without the Java side matching breaks the lookup.
				const string __id = "getBirthDate.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Handing the local reference over with TransferLocalRef lets the conversion free
				// it, so repeated reads do not pile up local references.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='Identity']/method[@name='getBirthLocation' and count(parameter)=0]"
		public virtual unsafe string BirthLocation {
			[Register ("getBirthLocation", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getBirthLocation.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='Identity']/method[@name='getFirstName' and count(parameter)=0]"
		public virtual unsafe string FirstName {
			[Register ("getFirstName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getFirstName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='Identity']/method[@name='getName' and count(parameter)=0]"
		public virtual unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='Identity']/method[@name='getNationalNumber' and count(parameter)=0]"
		public virtual unsafe string NationalNumber {
			[Register ("getNationalNumber", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getNationalNumber.()Ljava/lang/String;";
				// Kept as the string Java returns; no format check or parsing happens here.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='Identity']/method[@name='getOtherName' and count(parameter)=0]"
		public virtual unsafe string OtherName {
			[Register ("getOtherName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getOtherName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='Identity']/method[@name='getSex' and count(parameter)=0]"
		public virtual unsafe string Sex {
			[Register ("getSex", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSex.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
