/*
 * Exposes a Java address object to C# as three string properties: municipality, street with
 * number, and zip. Each getter calls the matching Java getter through the JNI member cache in
 * _members and converts the returned Java string into a .NET string. The only constructor takes an
 * existing handle, so instances wrap references that already exist on the Java side and values
 * come from Java code, not from C#.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BE.Bridavan.Zseidlib.Beid {
	// Metadata.xml XPath class reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='Address']"
	[global::Android.Runtime.Register ("be/bridavan/zseidlib/beid/Address", DoNotGenerateAcw=true)]
	public class Address : global::Java.Lang.Object {
		/// <summary>
		/// One cache for the whole class, keyed by the Java class name written with slashes. Every
		/// property read looks up its method here, so this name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("be/bridavan/zseidlib/beid/Address", typeof (Address));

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
		/// Wraps an existing Java reference. The transfer argument says whether the wrapper takes
		/// over that reference or makes its own, so the caller must not release a reference it has
		/// handed over.
		/// </summary>
		protected Address (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='Address']/method[@name='getMunicipality' and count(parameter)=0]"
		public virtual unsafe string Municipality {
			[Register ("getMunicipality", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getMunicipality.()Ljava/lang/String;";
				// The id joins the Java method name with its JNI signature: no parameters, String
				// result. Null stands for the empty argument list, and the call dispatches
				// virtually, so an override in a Java subclass runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the local reference to the conversion, which frees it
				// after reading the string. Each property read is a fresh JNI call, since nothing
				// is cached.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='Address']/method[@name='getStreetAndNumber' and count(parameter)=0]"
		public virtual unsafe string StreetAndNumber {
			[Register ("getStreetAndNumber", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getStreetAndNumber.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='Address']/method[@name='getZip' and count(parameter)=0]"
		public virtual unsafe string Zip {
			[Register ("getZip", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getZip.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
