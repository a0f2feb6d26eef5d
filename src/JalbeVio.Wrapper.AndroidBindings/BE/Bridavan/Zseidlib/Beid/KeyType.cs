/*
 * Exposes a Java enum to managed code. The two static properties read the enum constants from the
 * Java class, and ValueOf and Values call the Java static methods of the same names. Each of these
 * calls goes through the shared `_members` cache, which is built once for the type. Each call gets
 * back a JNI local reference and hands it to GetObject or GetArray with TransferLocalRef, so the
 * wrapper takes over that reference. The field ids and method signatures are plain strings, so
 * they must match the Java class exactly or the lookup fails at run time.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BE.Bridavan.Zseidlib.Beid {
	// Metadata.xml XPath class reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='KeyType']"
	[global::Android.Runtime.Register ("be/bridavan/zseidlib/beid/KeyType", DoNotGenerateAcw=true)]
	public sealed class KeyType : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='KeyType']/field[@name='KT_AUTHENTICATION_KEY']"
		[Register ("KT_AUTHENTICATION_KEY")]
		public static global::BE.Bridavan.Zseidlib.Beid.KeyType KtAuthenticationKey {
			get {
				// The id is the Java field name, a dot, then the field's JNI type descriptor,
				// which the static field cache uses to find the field.
				const string __id = "KT_AUTHENTICATION_KEY.Lbe/bridavan/zseidlib/beid/KeyType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference from GetObjectValue to the wrapper,
				// so this getter does not delete it itself.
				return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Beid.KeyType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='KeyType']/field[@name='KT_NONREPUDIATION_KEY']"
		[Register ("KT_NONREPUDIATION_KEY")]
		public static global::BE.Bridavan.Zseidlib.Beid.KeyType KtNonrepudiationKey {
			get {
				const string __id = "KT_NONREPUDIATION_KEY.Lbe/bridavan/zseidlib/beid/KeyType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Beid.KeyType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw jclass handle of the Java class, taken from the same shared member cache as every
		/// other member.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called by the runtime to wrap an existing Java reference; transfer says whether the new
		/// peer takes over that reference.
		/// </summary>
		internal KeyType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='KeyType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lbe/bridavan/zseidlib/beid/KeyType;", "")]
		public static unsafe global::BE.Bridavan.Zseidlib.Beid.KeyType ValueOf (string? name)	{
			// NewString creates a Java string as a local reference that must be released after the
			// call.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				// One argument slot on the stack, valid only for the duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// A name with no matching constant makes Java's Enum.valueOf throw
				// IllegalArgumentException, which reaches the caller as a Java exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lbe/bridavan/zseidlib/beid/KeyType;", __args);
				return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Beid.KeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the call throws, so the string's local reference is always
				// released.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='KeyType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lbe/bridavan/zseidlib/beid/KeyType;", "")]
		public static unsafe global::BE.Bridavan.Zseidlib.Beid.KeyType[]? Values ()
		{
			// GetArray builds a managed KeyType array from the Java array that values() returns
			// and takes over its local reference.
			return (global::BE.Bridavan.Zseidlib.Beid.KeyType[]?) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lbe/bridavan/zseidlib/beid/KeyType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::BE.Bridavan.Zseidlib.Beid.KeyType));;
		}

		/// <summary>
		/// Shared by every member above; it resolves the Java class by its JNI name and caches
		/// field and method ids.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("be/bridavan/zseidlib/beid/KeyType", typeof (KeyType));
	}
}
