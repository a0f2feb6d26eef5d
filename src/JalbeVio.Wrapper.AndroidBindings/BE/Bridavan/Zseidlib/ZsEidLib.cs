/*
 * Exposes a Java SDK class and its two listener interfaces to C# by forwarding each member over
 * JNI: a member fills JNI argument slots, invokes the Java method by its name-and-signature key on
 * the shared _members table, and wraps the returned local reference in a managed peer. Calls also
 * run the other way. When Java calls one of these methods on an object whose managed type derives
 * from ZsEidLib, the runtime fetches the handler named in the Register attribute, and the matching
 * n_ method finds the managed peer and calls the C# override. For each listener interface, an
 * Invoker wraps a Java-implemented listener so C# can call it, and an Implementor is a
 * Java-visible object that turns Java callbacks into .NET EventHandler calls. The wrapper keeps no
 * state of its own beyond its Java handle and static caches, so every property read goes back to
 * Java.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace BE.Bridavan.Zseidlib {
	// Metadata.xml XPath class reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']"
	[global::Android.Runtime.Register ("be/bridavan/zseidlib/ZsEidLib", DoNotGenerateAcw=true)]
	public class ZsEidLib : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='getAddress' and count(parameter)=0]"
		public virtual unsafe global::BE.Bridavan.Zseidlib.Beid.Address Address {
			// Ties this getter to Java getAddress with its JNI signature. It also names
			// GetGetAddressHandler, the method the runtime asks for a delegate when a managed
			// subclass overrides this property.
			[Register ("getAddress", "()Lbe/bridavan/zseidlib/beid/Address;", "GetGetAddressHandler")]
			get {
				// The key joins the Java method name and JNI signature with a dot. _members
				// resolves and caches the method ID under it, so it must match the Register
				// signature exactly or resolving the method throws at run time.
				const string __id = "getAddress.()Lbe/bridavan/zseidlib/beid/Address;";
				// A virtual call with null as the argument pointer, since getAddress takes no
				// parameters. The result is a JNI local reference that no wrapper owns yet.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the local reference to GetObject, which returns an
				// Address peer, or null when Java returned null, and releases the reference
				// itself. No other code may delete it afterwards.
				return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Beid.Address> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='getAuthenticationCertificate' and count(parameter)=0]"
		public virtual unsafe global::Java.Security.Cert.X509Certificate AuthenticationCertificate {
			// Bound to getAuthenticationCertificate. The type is the platform binding of
			// java.security.cert.X509Certificate, not a System.Security.Cryptography certificate,
			// so converting it is up to the caller.
			[Register ("getAuthenticationCertificate", "()Ljava/security/cert/X509Certificate;", "GetGetAuthenticationCertificateHandler")]
			get {
				const string __id = "getAuthenticationCertificate.()Ljava/security/cert/X509Certificate;";
				// Same call-and-wrap sequence as Address. A null Java result yields a null
				// certificate rather than an exception.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509Certificate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='getCardStatus' and count(parameter)=0]"
		public virtual unsafe global::BE.Bridavan.Zseidlib.Reader.CardStatus CardStatus {
			// Asks Java for the card status object on every read. Nothing is cached here, so two
			// reads can return different objects.
			[Register ("getCardStatus", "()Lbe/bridavan/zseidlib/reader/CardStatus;", "GetGetCardStatusHandler")]
			get {
				const string __id = "getCardStatus.()Lbe/bridavan/zseidlib/reader/CardStatus;";
				// No arguments are passed. The returned local reference is wrapped and released on
				// the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Reader.CardStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='getIdentity' and count(parameter)=0]"
		public virtual unsafe global::BE.Bridavan.Zseidlib.Beid.Identity Identity {
			// Bound to getIdentity. Each access makes a fresh JNI call, so reading the property in
			// a loop repeats the Java work each time.
			[Register ("getIdentity", "()Lbe/bridavan/zseidlib/beid/Identity;", "GetGetIdentityHandler")]
			get {
				const string __id = "getIdentity.()Lbe/bridavan/zseidlib/beid/Identity;";
				// The virtual call reaches a Java override too, if the Java object is of a
				// subclass of the bound class.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Beid.Identity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='isValidReader' and count(parameter)=0]"
		public virtual unsafe bool IsValidReader {
			// Bound to isValidReader with signature ()Z, the JNI code for a Java boolean.
			[Register ("isValidReader", "()Z", "GetIsValidReaderHandler")]
			get {
				const string __id = "isValidReader.()Z";
				// InvokeVirtualBooleanMethod converts the jboolean straight to bool. Unlike the
				// object getters, there is no reference to take ownership of or release.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='getLastError' and count(parameter)=0]"
		public virtual unsafe global::BE.Bridavan.Zseidlib.Domain.ReturnCode LastError {
			// LastError returns the ReturnCode object Java holds. Like every getter here, it asks
			// Java anew on each read rather than keeping a copy.
			[Register ("getLastError", "()Lbe/bridavan/zseidlib/domain/ReturnCode;", "GetGetLastErrorHandler")]
			get {
				const string __id = "getLastError.()Lbe/bridavan/zseidlib/domain/ReturnCode;";
				// Invoked like the other parameterless getters; the local reference is handed over
				// on the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='getNonRepudiationCertificate' and count(parameter)=0]"
		public virtual unsafe global::Java.Security.Cert.X509Certificate NonRepudiationCertificate {
			// Bound to getNonRepudiationCertificate. It returns a wrapped Java X509Certificate, or
			// null when Java gives none.
			[Register ("getNonRepudiationCertificate", "()Ljava/security/cert/X509Certificate;", "GetGetNonRepudiationCertificateHandler")]
			get {
				const string __id = "getNonRepudiationCertificate.()Ljava/security/cert/X509Certificate;";
				// Virtual JNI call with no arguments. Ownership of the returned reference moves to
				// the wrapper below.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509Certificate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='getRootCACertificate' and count(parameter)=0]"
		public virtual unsafe global::Java.Security.Cert.X509Certificate RootCACertificate {
			// Bound to getRootCACertificate. The same pattern applies, and a null Java result
			// surfaces as null.
			[Register ("getRootCACertificate", "()Ljava/security/cert/X509Certificate;", "GetGetRootCACertificateHandler")]
			get {
				const string __id = "getRootCACertificate.()Ljava/security/cert/X509Certificate;";
				// No arguments; the result is a local reference released by GetObject.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509Certificate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='getSdkVersion' and count(parameter)=0]"
		public virtual unsafe string SdkVersion {
			// Bound to getSdkVersion, which returns java.lang.String.
			[Register ("getSdkVersion", "()Ljava/lang/String;", "GetGetSdkVersionHandler")]
			get {
				const string __id = "getSdkVersion.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// JNIEnv.GetString copies the Java string into a .NET string and, with
				// TransferLocalRef, deletes the local reference. A null Java string becomes null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='getSubCACertificate' and count(parameter)=0]"
		public virtual unsafe global::Java.Security.Cert.X509Certificate SubCACertificate {
			// Bound to getSubCACertificate. Same contract as the other certificate getters.
			[Register ("getSubCACertificate", "()Ljava/security/cert/X509Certificate;", "GetGetSubCACertificateHandler")]
			get {
				const string __id = "getSubCACertificate.()Ljava/security/cert/X509Certificate;";
				// Virtual call with no arguments; the reference is wrapped on the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509Certificate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Constructor the runtime uses to wrap an existing Java object. It receives the handle and
		/// whether ownership of that reference moves to this wrapper, and it creates no Java
		/// object.
		/// </summary>
		protected ZsEidLib (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/constructor[@name='ZsEidLib' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe ZsEidLib (global::Android.Content.Context ctx)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero. Handle is non-zero here only when the runtime
			// has already bound this instance to a Java object, for example one created from the
			// Java side, and then a second Java object must not be made.
			if (Handle != IntPtr.Zero)
				return;

			// The try/finally exists so the Context stays reachable even if object creation
			// throws.
			try {
				// One JNI argument slot on the stack holds the Context. A null Context is passed
				// to Java as a null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (ctx == null ? IntPtr.Zero : ctx.Handle);
				// Allocates the Java object of the class mapped to GetType(), so a C# subclass
				// gets its own Java class and Java can reach its overrides. The Java constructor
				// has not run yet.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// SetHandle must come before FinishCreateInstance. The Java constructor may call
				// back into overridden methods, and those calls need to find this managed peer by
				// its handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor that takes a Context, using the same argument array.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the Context's managed peer alive until the JNI calls are done, so the
				// handle copied into __args is not released while Java still uses it.
				GC.KeepAlive (ctx);
			}
		}

		/// <summary>
		/// Holds the delegate for Java-to-C# dispatch of getAddress. It is created on first request
		/// and reused afterwards.
		/// </summary>
		static Delegate cb_getAddress;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of Address. The runtime calls it when registering native
		/// methods for the Java class of a managed subclass. JNINativeWrapper.CreateDelegate wraps
		/// n_GetAddress so managed exceptions are caught at the JNI boundary instead of unwinding
		/// through Java frames.
		/// </summary>
		static Delegate GetGetAddressHandler ()
		{
			if (cb_getAddress == null)
				cb_getAddress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAddress);
			return cb_getAddress;
		}

		/// <summary>
		/// Entry point when Java calls getAddress on such a subclass: jnienv is the JNI environment
		/// and native__this the Java object.
		/// </summary>
		static IntPtr n_GetAddress (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the JNI caller. GetObject
			// looks up the existing managed peer for that handle.
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual property read reaches the C# override. ToLocalJniHandle returns a new
			// local reference that Java receives as the method result, or a null reference for a
			// null peer.
			return JNIEnv.ToLocalJniHandle (__this.Address);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the authentication certificate getter, filled on first request.
		/// </summary>
		static Delegate cb_getAuthenticationCertificate;
#pragma warning disable 0169
		/// <summary>
		/// The runtime reaches this through the Register attribute on AuthenticationCertificate.
		/// </summary>
		static Delegate GetGetAuthenticationCertificateHandler ()
		{
			if (cb_getAuthenticationCertificate == null)
				cb_getAuthenticationCertificate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAuthenticationCertificate);
			return cb_getAuthenticationCertificate;
		}

		/// <summary>
		/// Java-to-C# bridge for getAuthenticationCertificate.
		/// </summary>
		static IntPtr n_GetAuthenticationCertificate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's certificate peer is handed back to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.AuthenticationCertificate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getCardStatus dispatch.
		/// </summary>
		static Delegate cb_getCardStatus;
#pragma warning disable 0169
		/// <summary>
		/// Builds the wrapped delegate once; later calls return the cached one.
		/// </summary>
		static Delegate GetGetCardStatusHandler ()
		{
			if (cb_getCardStatus == null)
				cb_getCardStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardStatus);
			return cb_getCardStatus;
		}

		/// <summary>
		/// Called from Java when getCardStatus runs on a managed subclass.
		/// </summary>
		static IntPtr n_GetCardStatus (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the C# property and converts the resulting peer to a local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.CardStatus);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getIdentity dispatch.
		/// </summary>
		static Delegate cb_getIdentity;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the delegate for n_GetIdentity.
		/// </summary>
		static Delegate GetGetIdentityHandler ()
		{
			if (cb_getIdentity == null)
				cb_getIdentity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentity);
			return cb_getIdentity;
		}

		/// <summary>
		/// Java-side call of getIdentity lands here for managed subclasses.
		/// </summary>
		static IntPtr n_GetIdentity (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Identity peer returned by the override goes back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.Identity);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for isValidReader dispatch.
		/// </summary>
		static Delegate cb_isValidReader;
#pragma warning disable 0169
		/// <summary>
		/// The Func&lt;IntPtr, IntPtr, bool&gt; shape matches the ()Z signature: environment,
		/// receiver, boolean result.
		/// </summary>
		static Delegate GetIsValidReaderHandler ()
		{
			if (cb_isValidReader == null)
				cb_isValidReader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValidReader);
			return cb_isValidReader;
		}

		/// <summary>
		/// Bridge for isValidReader. The bool needs no handle conversion on the way back.
		/// </summary>
		static bool n_IsValidReader (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's value directly to Java.
			return __this.IsValidReader;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getLastError dispatch.
		/// </summary>
		static Delegate cb_getLastError;
#pragma warning disable 0169
		/// <summary>
		/// Created once on demand from n_GetLastError.
		/// </summary>
		static Delegate GetGetLastErrorHandler ()
		{
			if (cb_getLastError == null)
				cb_getLastError = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastError);
			return cb_getLastError;
		}

		/// <summary>
		/// Java calls of getLastError on a managed subclass arrive here.
		/// </summary>
		static IntPtr n_GetLastError (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ReturnCode peer from the override is returned as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.LastError);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getNonRepudiationCertificate dispatch.
		/// </summary>
		static Delegate cb_getNonRepudiationCertificate;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the exception-wrapping delegate.
		/// </summary>
		static Delegate GetGetNonRepudiationCertificateHandler ()
		{
			if (cb_getNonRepudiationCertificate == null)
				cb_getNonRepudiationCertificate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNonRepudiationCertificate);
			return cb_getNonRepudiationCertificate;
		}

		/// <summary>
		/// Bridge for getNonRepudiationCertificate.
		/// </summary>
		static IntPtr n_GetNonRepudiationCertificate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The certificate peer is converted to a local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.NonRepudiationCertificate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getRootCACertificate dispatch.
		/// </summary>
		static Delegate cb_getRootCACertificate;
#pragma warning disable 0169
		/// <summary>
		/// Created on first request, then reused.
		/// </summary>
		static Delegate GetGetRootCACertificateHandler ()
		{
			if (cb_getRootCACertificate == null)
				cb_getRootCACertificate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRootCACertificate);
			return cb_getRootCACertificate;
		}

		/// <summary>
		/// Bridge for getRootCACertificate.
		/// </summary>
		static IntPtr n_GetRootCACertificate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's certificate to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.RootCACertificate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getSdkVersion dispatch.
		/// </summary>
		static Delegate cb_getSdkVersion;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_GetSdkVersion.
		/// </summary>
		static Delegate GetGetSdkVersionHandler ()
		{
			if (cb_getSdkVersion == null)
				cb_getSdkVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSdkVersion);
			return cb_getSdkVersion;
		}

		/// <summary>
		/// Bridge for getSdkVersion; the result must become a Java string, not a peer.
		/// </summary>
		static IntPtr n_GetSdkVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString builds a Java string local reference from the managed result. A null
			// SdkVersion becomes a null Java string.
			return JNIEnv.NewString (__this.SdkVersion);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getSubCACertificate dispatch.
		/// </summary>
		static Delegate cb_getSubCACertificate;
#pragma warning disable 0169
		/// <summary>
		/// Created once from n_GetSubCACertificate.
		/// </summary>
		static Delegate GetGetSubCACertificateHandler ()
		{
			if (cb_getSubCACertificate == null)
				cb_getSubCACertificate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubCACertificate);
			return cb_getSubCACertificate;
		}

		/// <summary>
		/// Bridge for getSubCACertificate.
		/// </summary>
		static IntPtr n_GetSubCACertificate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's certificate as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SubCACertificate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for closeReader dispatch.
		/// </summary>
		static Delegate cb_closeReader;
#pragma warning disable 0169
		/// <summary>
		/// Named in CloseReader's Register attribute and built on first request.
		/// </summary>
		static Delegate GetCloseReaderHandler ()
		{
			if (cb_closeReader == null)
				cb_closeReader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CloseReader);
			return cb_closeReader;
		}

		/// <summary>
		/// Java calls of closeReader on a managed subclass arrive here.
		/// </summary>
		static IntPtr n_CloseReader (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the C# method and returns its ReturnCode peer to Java.
			return JNIEnv.ToLocalJniHandle (__this.CloseReader ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='closeReader' and count(parameter)=0]"
		[Register ("closeReader", "()Lbe/bridavan/zseidlib/domain/ReturnCode;", "GetCloseReaderHandler")]
		public virtual unsafe global::BE.Bridavan.Zseidlib.Domain.ReturnCode CloseReader ()
		{
			// Key for closeReader, which takes no arguments and returns a ReturnCode.
			const string __id = "closeReader.()Lbe/bridavan/zseidlib/domain/ReturnCode;";
			// The wrapper does not inspect the result; callers read the returned ReturnCode
			// themselves.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the ReturnCode and releases the local reference; null stays null.
			return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for closeSDK dispatch.
		/// </summary>
		static Delegate cb_closeSDK;
#pragma warning disable 0169
		/// <summary>
		/// Lazily created from n_CloseSDK.
		/// </summary>
		static Delegate GetCloseSDKHandler ()
		{
			if (cb_closeSDK == null)
				cb_closeSDK = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CloseSDK);
			return cb_closeSDK;
		}

		/// <summary>
		/// Bridge for closeSDK.
		/// </summary>
		static IntPtr n_CloseSDK (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's ReturnCode to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.CloseSDK ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='closeSDK' and count(parameter)=0]"
		[Register ("closeSDK", "()Lbe/bridavan/zseidlib/domain/ReturnCode;", "GetCloseSDKHandler")]
		public virtual unsafe global::BE.Bridavan.Zseidlib.Domain.ReturnCode CloseSDK ()
		{
			// Key for closeSDK with no parameters.
			const string __id = "closeSDK.()Lbe/bridavan/zseidlib/domain/ReturnCode;";
			// Virtual call on the Java object held by this wrapper.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The ReturnCode is wrapped with ownership of the local reference.
			return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for getPicture dispatch.
		/// </summary>
		static Delegate cb_getPicture;
#pragma warning disable 0169
		/// <summary>
		/// Built on first request from n_GetPicture.
		/// </summary>
		static Delegate GetGetPictureHandler ()
		{
			if (cb_getPicture == null)
				cb_getPicture = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPicture);
			return cb_getPicture;
		}

		/// <summary>
		/// Bridge for getPicture, which returns a Java byte[].
		/// </summary>
		static IntPtr n_GetPicture (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed byte array into a new Java byte[] local reference for
			// the caller.
			return JNIEnv.NewArray (__this.GetPicture ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='getPicture' and count(parameter)=0]"
		[Register ("getPicture", "()[B", "GetGetPictureHandler")]
		public virtual unsafe byte[] GetPicture ()
		{
			// Signature ()[B: no arguments, returns a byte array.
			const string __id = "getPicture.()[B";
			// Returns a local reference to a Java byte[].
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java array into a new managed byte[] and releases the local
			// reference. A null Java array yields null.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Delegate cache for getSignature dispatch, keyed by its parameter types in the field
		/// name.
		/// </summary>
		static Delegate cb_getSignature_Lbe_bridavan_zseidlib_beid_HashAlgo_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// The Func has four IntPtr inputs (environment, receiver, algorithm, data) and one IntPtr
		/// result.
		/// </summary>
		static Delegate GetGetSignature_Lbe_bridavan_zseidlib_beid_HashAlgo_arrayBHandler ()
		{
			if (cb_getSignature_Lbe_bridavan_zseidlib_beid_HashAlgo_arrayB == null)
				cb_getSignature_Lbe_bridavan_zseidlib_beid_HashAlgo_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSignature_Lbe_bridavan_zseidlib_beid_HashAlgo_arrayB);
			return cb_getSignature_Lbe_bridavan_zseidlib_beid_HashAlgo_arrayB;
		}

		/// <summary>
		/// Java calls getSignature on a managed subclass through this method.
		/// </summary>
		static IntPtr n_GetSignature_Lbe_bridavan_zseidlib_beid_HashAlgo_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_hashAlgo, IntPtr native_hashData)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The hash algorithm arrives as a Java object and is wrapped without taking ownership
			// of the caller's reference.
			var hashAlgo = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Beid.HashAlgo> (native_hashAlgo, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a managed one so the override receives the bytes as a
			// byte[].
			byte[] hashData = (byte[]) JNIEnv.GetArray (native_hashData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's returned bytes are copied into a new Java byte[] for the result.
			var __ret = JNIEnv.NewArray (__this.GetSignature (hashAlgo, hashData));
			// After the override runs, any changes it made to hashData are copied back into the
			// caller's Java array, matching how Java array arguments can be modified in place.
			// This is skipped when Java passed null.
			if (hashData != null)
				JNIEnv.CopyArray (hashData, native_hashData);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='getSignature' and count(parameter)=2 and parameter[1][@type='be.bridavan.zseidlib.beid.HashAlgo'] and parameter[2][@type='byte[]']]"
		[Register ("getSignature", "(Lbe/bridavan/zseidlib/beid/HashAlgo;[B)[B", "GetGetSignature_Lbe_bridavan_zseidlib_beid_HashAlgo_arrayBHandler")]
		public virtual unsafe byte[] GetSignature (global::BE.Bridavan.Zseidlib.Beid.HashAlgo hashAlgo, byte[] hashData)
		{
			// Copies the managed hash bytes into a new Java byte[] local reference before the
			// call.
			var native_hashData = JNIEnv.NewArray (hashData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null hashAlgo is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (hashAlgo == null ? IntPtr.Zero : hashAlgo.Handle);
				__args [1] = new JniArgumentValue (native_hashData);
				const string __id = "getSignature.(Lbe/bridavan/zseidlib/beid/HashAlgo;[B)[B";
				// Invokes getSignature with the algorithm and data array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java byte[] is copied into a new managed array, or null if Java
				// returned null.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copies the Java array back so changes Java made show in the caller's array, then
				// frees the local reference. When hashData is null, both steps are skipped.
				if (hashData != null) {
					JNIEnv.CopyArray (native_hashData, hashData);
					JNIEnv.DeleteLocalRef (native_hashData);
				}
				// Both arguments stay reachable until the Java call returns, so hashAlgo's handle
				// is not released while Java uses it.
				GC.KeepAlive (hashAlgo);
				GC.KeepAlive (hashData);
			}
		}

		/// <summary>
		/// Delegate cache for the parameterless initSDK dispatch.
		/// </summary>
		static Delegate cb_initSDK;
#pragma warning disable 0169
		/// <summary>
		/// Created on first request from n_InitSDK.
		/// </summary>
		static Delegate GetInitSDKHandler ()
		{
			if (cb_initSDK == null)
				cb_initSDK = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_InitSDK);
			return cb_initSDK;
		}

		/// <summary>
		/// Bridge for initSDK without arguments.
		/// </summary>
		static IntPtr n_InitSDK (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's ReturnCode to Java.
			return JNIEnv.ToLocalJniHandle (__this.InitSDK ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='initSDK' and count(parameter)=0]"
		[Register ("initSDK", "()Lbe/bridavan/zseidlib/domain/ReturnCode;", "GetInitSDKHandler")]
		public virtual unsafe global::BE.Bridavan.Zseidlib.Domain.ReturnCode InitSDK ()
		{
			// Key for the overload that takes no parameters. The two-string overload has its own
			// key and cache.
			const string __id = "initSDK.()Lbe/bridavan/zseidlib/domain/ReturnCode;";
			// Virtual call with no arguments.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the ReturnCode result and takes ownership of the reference.
			return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the initSDK overload taking two strings.
		/// </summary>
		static Delegate cb_initSDK_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_InitSDK_Ljava_lang_String_Ljava_lang_String_ on first request.
		/// </summary>
		static Delegate GetInitSDK_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_initSDK_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_initSDK_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_InitSDK_Ljava_lang_String_Ljava_lang_String_);
			return cb_initSDK_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls of initSDK(String, String) on a managed subclass arrive here.
		/// </summary>
		static IntPtr n_InitSDK_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_preferredReader, IntPtr native_oemVersion)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both strings are converted without taking ownership; null Java strings arrive as
			// null.
			string preferredReader = JNIEnv.GetString (native_preferredReader, JniHandleOwnership.DoNotTransfer);
			string oemVersion = JNIEnv.GetString (native_oemVersion, JniHandleOwnership.DoNotTransfer);
			// Calls the C# overload and hands its ReturnCode back as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.InitSDK (preferredReader, oemVersion));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='initSDK' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("initSDK", "(Ljava/lang/String;Ljava/lang/String;)Lbe/bridavan/zseidlib/domain/ReturnCode;", "GetInitSDK_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::BE.Bridavan.Zseidlib.Domain.ReturnCode InitSDK (string preferredReader, string oemVersion)
		{
			// Each managed string becomes a Java string local reference. Both are deleted in the
			// finally once the call returns or throws.
			var native_preferredReader = JNIEnv.NewString (preferredReader);
			var native_oemVersion = JNIEnv.NewString (oemVersion);
			try {
				// Two argument slots: preferred reader, then OEM version, in the order of the Java
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_preferredReader);
				__args [1] = new JniArgumentValue (native_oemVersion);
				const string __id = "initSDK.(Ljava/lang/String;Ljava/lang/String;)Lbe/bridavan/zseidlib/domain/ReturnCode;";
				// Invokes the two-string initSDK.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees both temporary Java strings so repeated calls do not fill the local
				// reference table.
				JNIEnv.DeleteLocalRef (native_preferredReader);
				JNIEnv.DeleteLocalRef (native_oemVersion);
			}
		}

		/// <summary>
		/// Delegate cache for powerOffCard dispatch.
		/// </summary>
		static Delegate cb_powerOffCard;
#pragma warning disable 0169
		/// <summary>
		/// Created once from n_PowerOffCard.
		/// </summary>
		static Delegate GetPowerOffCardHandler ()
		{
			if (cb_powerOffCard == null)
				cb_powerOffCard = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PowerOffCard);
			return cb_powerOffCard;
		}

		/// <summary>
		/// Bridge for powerOffCard.
		/// </summary>
		static IntPtr n_PowerOffCard (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the C# result as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.PowerOffCard ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='powerOffCard' and count(parameter)=0]"
		[Register ("powerOffCard", "()Lbe/bridavan/zseidlib/domain/ReturnCode;", "GetPowerOffCardHandler")]
		public virtual unsafe global::BE.Bridavan.Zseidlib.Domain.ReturnCode PowerOffCard ()
		{
			// Key for powerOffCard, no parameters, ReturnCode result.
			const string __id = "powerOffCard.()Lbe/bridavan/zseidlib/domain/ReturnCode;";
			// Virtual JNI call on this wrapper's Java object.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for powerOnCard dispatch.
		/// </summary>
		static Delegate cb_powerOnCard;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate for n_PowerOnCard.
		/// </summary>
		static Delegate GetPowerOnCardHandler ()
		{
			if (cb_powerOnCard == null)
				cb_powerOnCard = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PowerOnCard);
			return cb_powerOnCard;
		}

		/// <summary>
		/// Bridge for powerOnCard.
		/// </summary>
		static IntPtr n_PowerOnCard (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the override's ReturnCode to a local reference.
			return JNIEnv.ToLocalJniHandle (__this.PowerOnCard ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='powerOnCard' and count(parameter)=0]"
		[Register ("powerOnCard", "()Lbe/bridavan/zseidlib/domain/ReturnCode;", "GetPowerOnCardHandler")]
		public virtual unsafe global::BE.Bridavan.Zseidlib.Domain.ReturnCode PowerOnCard ()
		{
			// Key for powerOnCard, no parameters.
			const string __id = "powerOnCard.()Lbe/bridavan/zseidlib/domain/ReturnCode;";
			// Same call-and-wrap sequence as PowerOffCard.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for registerCardEventListener dispatch.
		/// </summary>
		static Delegate cb_registerCardEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardEventListener_;
#pragma warning disable 0169
		/// <summary>
		/// Action delegate because the Java method returns void.
		/// </summary>
		static Delegate GetRegisterCardEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardEventListener_Handler ()
		{
			if (cb_registerCardEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardEventListener_ == null)
				cb_registerCardEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardEventListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterCardEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardEventListener_);
			return cb_registerCardEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardEventListener_;
		}

		/// <summary>
		/// Java calls of registerCardEventListener on a managed subclass arrive here.
		/// </summary>
		static void n_RegisterCardEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java listener as IOnCardEventListener. A Java object with no managed peer
			// comes back as an IOnCardEventListenerInvoker.
			var listener = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib.IOnCardEventListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RegisterCardEventListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='registerCardEventListener' and count(parameter)=1 and parameter[1][@type='be.bridavan.zseidlib.ZsEidLib.OnCardEventListener']]"
		[Register ("registerCardEventListener", "(Lbe/bridavan/zseidlib/ZsEidLib$OnCardEventListener;)V", "GetRegisterCardEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardEventListener_Handler")]
		public virtual unsafe void RegisterCardEventListener (global::BE.Bridavan.Zseidlib.ZsEidLib.IOnCardEventListener listener)
		{
			// The try/finally keeps the listener reachable until the call is done.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener must derive from Java.Lang.Object, since the cast used to read its
				// Handle throws InvalidCastException otherwise. Null is passed as a Java null
				// reference.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				const string __id = "registerCardEventListener.(Lbe/bridavan/zseidlib/ZsEidLib$OnCardEventListener;)V";
				// Void virtual call; no result to wrap.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for registerReaderEventListener dispatch.
		/// </summary>
		static Delegate cb_registerReaderEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardReaderEventListener_;
#pragma warning disable 0169
		/// <summary>
		/// Created on first request from the matching n_ method.
		/// </summary>
		static Delegate GetRegisterReaderEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardReaderEventListener_Handler ()
		{
			if (cb_registerReaderEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardReaderEventListener_ == null)
				cb_registerReaderEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardReaderEventListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterReaderEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardReaderEventListener_);
			return cb_registerReaderEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardReaderEventListener_;
		}

		/// <summary>
		/// Bridge for registerReaderEventListener.
		/// </summary>
		static void n_RegisterReaderEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardReaderEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java listener is wrapped as IOnCardReaderEventListener without taking ownership.
			var listener = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib.IOnCardReaderEventListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RegisterReaderEventListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='registerReaderEventListener' and count(parameter)=1 and parameter[1][@type='be.bridavan.zseidlib.ZsEidLib.OnCardReaderEventListener']]"
		[Register ("registerReaderEventListener", "(Lbe/bridavan/zseidlib/ZsEidLib$OnCardReaderEventListener;)V", "GetRegisterReaderEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardReaderEventListener_Handler")]
		public virtual unsafe void RegisterReaderEventListener (global::BE.Bridavan.Zseidlib.ZsEidLib.IOnCardReaderEventListener listener)
		{
			// Same registration sequence as RegisterCardEventListener, for reader events.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object applies here too; a null listener is sent as null.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				const string __id = "registerReaderEventListener.(Lbe/bridavan/zseidlib/ZsEidLib$OnCardReaderEventListener;)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener's managed peer alive across the JNI call.
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for the parameterless startScanning dispatch.
		/// </summary>
		static Delegate cb_startScanning;
#pragma warning disable 0169
		/// <summary>
		/// Built once from n_StartScanning.
		/// </summary>
		static Delegate GetStartScanningHandler ()
		{
			if (cb_startScanning == null)
				cb_startScanning = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartScanning);
			return cb_startScanning;
		}

		/// <summary>
		/// Bridge for startScanning without a timeout.
		/// </summary>
		static void n_StartScanning (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the C# override; nothing is returned to Java.
			__this.StartScanning ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='startScanning' and count(parameter)=0]"
		[Register ("startScanning", "()V", "GetStartScanningHandler")]
		public virtual unsafe void StartScanning ()
		{
			// Key for the overload with no arguments; the timeout overload has a separate key.
			const string __id = "startScanning.()V";
			// Void virtual call with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for startScanning(long).
		/// </summary>
		static Delegate cb_startScanning_J;
#pragma warning disable 0169
		/// <summary>
		/// The long parameter is passed by value as a C# long, matching the J signature.
		/// </summary>
		static Delegate GetStartScanning_JHandler ()
		{
			if (cb_startScanning_J == null)
				cb_startScanning_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_StartScanning_J);
			return cb_startScanning_J;
		}

		/// <summary>
		/// Java calls of startScanning(long) on a managed subclass arrive here.
		/// </summary>
		static void n_StartScanning_J (IntPtr jnienv, IntPtr native__this, long timeOut)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the timeout to the C# overload unchanged.
			__this.StartScanning (timeOut);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='startScanning' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("startScanning", "(J)V", "GetStartScanning_JHandler")]
		public virtual unsafe void StartScanning (long timeOut)
		{
			// One argument slot for the timeout.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The timeout goes to Java unchanged as a 64-bit long. Its unit is whatever the Java
			// method defines.
			__args [0] = new JniArgumentValue (timeOut);
			const string __id = "startScanning.(J)V";
			// Void virtual call to the (J)V overload.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for stopScanning dispatch.
		/// </summary>
		static Delegate cb_stopScanning;
#pragma warning disable 0169
		/// <summary>
		/// Marked Obsolete, like the public method it serves, so referring to StopScanning from
		/// here raises no obsolete-member warning.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetStopScanningHandler ()
		{
			// Built on first request from n_StopScanning.
			if (cb_stopScanning == null)
				cb_stopScanning = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopScanning);
			return cb_stopScanning;
		}

		/// <summary>
		/// Obsolete for the same reason: it calls the obsolete StopScanning.
		/// </summary>
		[global::System.Obsolete]
		static void n_StopScanning (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java receiver.
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the C# override.
			__this.StopScanning ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='stopScanning' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("stopScanning", "()V", "GetStopScanningHandler")]
		public virtual unsafe void StopScanning ()
		{
			// Key for stopScanning, no parameters, void result.
			const string __id = "stopScanning.()V";
			// Void virtual call on the Java object.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for unregisterCardEventListener dispatch.
		/// </summary>
		static Delegate cb_unregisterCardEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardEventListener_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily created from the matching n_ method.
		/// </summary>
		static Delegate GetUnregisterCardEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardEventListener_Handler ()
		{
			if (cb_unregisterCardEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardEventListener_ == null)
				cb_unregisterCardEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardEventListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterCardEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardEventListener_);
			return cb_unregisterCardEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardEventListener_;
		}

		/// <summary>
		/// Bridge for unregisterCardEventListener.
		/// </summary>
		static void n_UnregisterCardEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java listener reference without owning it.
			var listener = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib.IOnCardEventListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterCardEventListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='unregisterCardEventListener' and count(parameter)=1 and parameter[1][@type='be.bridavan.zseidlib.ZsEidLib.OnCardEventListener']]"
		[Register ("unregisterCardEventListener", "(Lbe/bridavan/zseidlib/ZsEidLib$OnCardEventListener;)V", "GetUnregisterCardEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardEventListener_Handler")]
		public virtual unsafe void UnregisterCardEventListener (global::BE.Bridavan.Zseidlib.ZsEidLib.IOnCardEventListener listener)
		{
			// The unregister mirrors the register call, passing a listener handle to Java.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Java receives the listener's existing handle, so unregistering needs the same
				// managed object that was registered, not a new wrapper of a different Java
				// object.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				const string __id = "unregisterCardEventListener.(Lbe/bridavan/zseidlib/ZsEidLib$OnCardEventListener;)V";
				// Void virtual call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for unregisterReaderEventListener dispatch.
		/// </summary>
		static Delegate cb_unregisterReaderEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardReaderEventListener_;
#pragma warning disable 0169
		/// <summary>
		/// Created once on demand.
		/// </summary>
		static Delegate GetUnregisterReaderEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardReaderEventListener_Handler ()
		{
			if (cb_unregisterReaderEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardReaderEventListener_ == null)
				cb_unregisterReaderEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardReaderEventListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterReaderEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardReaderEventListener_);
			return cb_unregisterReaderEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardReaderEventListener_;
		}

		/// <summary>
		/// Bridge for unregisterReaderEventListener.
		/// </summary>
		static void n_UnregisterReaderEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardReaderEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java reader listener for the C# override.
			var listener = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib.IOnCardReaderEventListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterReaderEventListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='unregisterReaderEventListener' and count(parameter)=1 and parameter[1][@type='be.bridavan.zseidlib.ZsEidLib.OnCardReaderEventListener']]"
		[Register ("unregisterReaderEventListener", "(Lbe/bridavan/zseidlib/ZsEidLib$OnCardReaderEventListener;)V", "GetUnregisterReaderEventListener_Lbe_bridavan_zseidlib_ZsEidLib_OnCardReaderEventListener_Handler")]
		public virtual unsafe void UnregisterReaderEventListener (global::BE.Bridavan.Zseidlib.ZsEidLib.IOnCardReaderEventListener listener)
		{
			// Mirrors RegisterReaderEventListener.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener's own handle is passed, so Java can match it against the registered
				// object.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				const string __id = "unregisterReaderEventListener.(Lbe/bridavan/zseidlib/ZsEidLib$OnCardReaderEventListener;)V";
				// Void virtual call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for verifyPin dispatch.
		/// </summary>
		static Delegate cb_verifyPin_Ljava_lang_String_Lbe_bridavan_zseidlib_beid_KeyType_;
#pragma warning disable 0169
		/// <summary>
		/// The Func shape is environment, receiver, PIN string, key type, and a ReturnCode result.
		/// </summary>
		static Delegate GetVerifyPin_Ljava_lang_String_Lbe_bridavan_zseidlib_beid_KeyType_Handler ()
		{
			if (cb_verifyPin_Ljava_lang_String_Lbe_bridavan_zseidlib_beid_KeyType_ == null)
				cb_verifyPin_Ljava_lang_String_Lbe_bridavan_zseidlib_beid_KeyType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_VerifyPin_Ljava_lang_String_Lbe_bridavan_zseidlib_beid_KeyType_);
			return cb_verifyPin_Ljava_lang_String_Lbe_bridavan_zseidlib_beid_KeyType_;
		}

		/// <summary>
		/// Java calls of verifyPin on a managed subclass arrive here.
		/// </summary>
		static IntPtr n_VerifyPin_Ljava_lang_String_Lbe_bridavan_zseidlib_beid_KeyType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pin, IntPtr native_keyType)
		{
			var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The PIN arrives as a Java string and is copied into a managed string; a null
			// reference gives null.
			string pin = JNIEnv.GetString (native_pin, JniHandleOwnership.DoNotTransfer);
			// Wraps the KeyType object without taking ownership.
			var keyType = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Beid.KeyType> (native_keyType, JniHandleOwnership.DoNotTransfer);
			// Returns the override's ReturnCode to Java.
			return JNIEnv.ToLocalJniHandle (__this.VerifyPin (pin, keyType));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib']/method[@name='verifyPin' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='be.bridavan.zseidlib.beid.KeyType']]"
		[Register ("verifyPin", "(Ljava/lang/String;Lbe/bridavan/zseidlib/beid/KeyType;)Lbe/bridavan/zseidlib/domain/ReturnCode;", "GetVerifyPin_Ljava_lang_String_Lbe_bridavan_zseidlib_beid_KeyType_Handler")]
		public virtual unsafe global::BE.Bridavan.Zseidlib.Domain.ReturnCode VerifyPin (string pin, global::BE.Bridavan.Zseidlib.Beid.KeyType keyType)
		{
			// Copies the PIN into a Java string local reference, which the finally deletes after
			// the call.
			var native_pin = JNIEnv.NewString (pin);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_pin);
				// A null keyType is passed to Java as a null reference.
				__args [1] = new JniArgumentValue (keyType == null ? IntPtr.Zero : keyType.Handle);
				const string __id = "verifyPin.(Ljava/lang/String;Lbe/bridavan/zseidlib/beid/KeyType;)Lbe/bridavan/zseidlib/domain/ReturnCode;";
				// Invokes verifyPin with the PIN and key type.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the temporary Java string holding the PIN.
				JNIEnv.DeleteLocalRef (native_pin);
				// Keeps keyType's peer alive until Java has returned.
				GC.KeepAlive (keyType);
			}
		}

		/// <summary>
		/// One peer-member table per Java class, keyed by its JNI name. Every __id above resolves
		/// and caches method IDs against it, and typeof(ZsEidLib) lets it tell calls on this exact
		/// type from calls on subclasses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("be/bridavan/zseidlib/ZsEidLib", typeof (ZsEidLib));

		/// <summary>
		/// Raw JNI handle of the bound Java class, for internal code that needs the jclass
		/// directly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hidden from the debugger and IntelliSense.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the shared member table to the Java.Lang.Object base.
			get { return _members; }
		}
		/// <summary>
		/// Hidden plumbing, like JniPeerMembers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType identify the bound Java class and managed type to
			// the Java.Lang.Object base.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hidden plumbing.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type registered with _members, here ZsEidLib itself.
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib.OnCardEventListener']"
		[global::Android.Runtime.Register ("be/bridavan/zseidlib/ZsEidLib$OnCardEventListener", "", "BE.Bridavan.Zseidlib.ZsEidLib/IOnCardEventListenerInvoker")]
		public interface IOnCardEventListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib.OnCardEventListener']/method[@name='onCardInserted' and count(parameter)=0]"
			[Register ("onCardInserted", "()V", "GetOnCardInsertedHandler:BE.Bridavan.Zseidlib.ZsEidLib/IOnCardEventListenerInvoker, JalbeVio.Wrapper.AndroidBindings")]
			void OnCardInserted ();

			// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib.OnCardEventListener']/method[@name='onCardRemoved' and count(parameter)=0]"
			[Register ("onCardRemoved", "()V", "GetOnCardRemovedHandler:BE.Bridavan.Zseidlib.ZsEidLib/IOnCardEventListenerInvoker, JalbeVio.Wrapper.AndroidBindings")]
			void OnCardRemoved ();

		}

		/// <summary>
		/// Wraps a Java object that implements OnCardEventListener so C# can call it through the
		/// interface. The interface's Register attribute points the runtime here whenever such an
		/// object crosses into managed code.
		/// </summary>
		[global::Android.Runtime.Register ("be/bridavan/zseidlib/ZsEidLib$OnCardEventListener", DoNotGenerateAcw=true)]
		internal class IOnCardEventListenerInvoker : global::Java.Lang.Object, IOnCardEventListener {
			/// <summary>
			/// Member table keyed by the listener interface's JNI name. It is used to reach the
			/// interface's class handle for validation.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("be/bridavan/zseidlib/ZsEidLib$OnCardEventListener", typeof (IOnCardEventListenerInvoker));

			/// <summary>
			/// The interface's jclass, used by Validate for the instance-of check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Hidden plumbing.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Hidden plumbing.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Unlike ZsEidLib, this returns the concrete class of the wrapped object taken in
				// the constructor, because an interface is never the object's own class.
				get { return class_ref; }
			}

			/// <summary>
			/// Hidden plumbing.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class. This invoker owns it and
			/// deletes it in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the existing managed peer for the handle, or builds an invoker, typed as the
			/// interface.
			/// </summary>
			public static IOnCardEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnCardEventListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle whose object does not implement the
			/// interface is rejected before any wrapper exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// The exception message names the object's actual Java class next to the expected
				// interface.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "be.bridavan.zseidlib.ZsEidLib.OnCardEventListener"));
				return handle;
			}

			/// <summary>
			/// Releases the class global reference before the base disposes the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// Deletes the global reference only if one is held.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing the field keeps a second Dispose from deleting the same reference twice.
				this.class_ref = IntPtr.Zero;
				// Lets the base release the object handle.
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs first through the base-call argument. The body then records the
			/// object's class.
			/// </summary>
			public IOnCardEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is only valid in the current
				// native frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Promotes it to a global reference so method lookups in later calls can use it.
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global one exists.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate cache used when Java calls onCardInserted on a listener implemented in C#,
			/// such as IOnCardEventListenerImplementor.
			/// </summary>
			static Delegate cb_onCardInserted;
#pragma warning disable 0169
			/// <summary>
			/// The interface's Register attribute names this handler together with the invoker type
			/// and assembly.
			/// </summary>
			static Delegate GetOnCardInsertedHandler ()
			{
				if (cb_onCardInserted == null)
					cb_onCardInserted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCardInserted);
				return cb_onCardInserted;
			}

			/// <summary>
			/// Entry point for onCardInserted coming from Java.
			/// </summary>
			static void n_OnCardInserted (IntPtr jnienv, IntPtr native__this)
			{
				// Finds the managed listener behind the Java object.
				var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib.IOnCardEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Dispatches to the C# implementation.
				__this.OnCardInserted ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for onCardInserted, resolved on first call and cached per invoker
			/// instance.
			/// </summary>
			IntPtr id_onCardInserted;
			public unsafe void OnCardInserted ()
			{
				// Resolved against class_ref, the object's own class, so an implementation in that
				// class is found.
				if (id_onCardInserted == IntPtr.Zero)
					id_onCardInserted = JNIEnv.GetMethodID (class_ref, "onCardInserted", "()V");
				// Calls the Java listener's method through JNI with no arguments.
				JNIEnv.CallVoidMethod (Handle, id_onCardInserted);
			}

			/// <summary>
			/// Delegate cache for Java-to-C# onCardRemoved calls.
			/// </summary>
			static Delegate cb_onCardRemoved;
#pragma warning disable 0169
			/// <summary>
			/// Created on first request.
			/// </summary>
			static Delegate GetOnCardRemovedHandler ()
			{
				if (cb_onCardRemoved == null)
					cb_onCardRemoved = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCardRemoved);
				return cb_onCardRemoved;
			}

			/// <summary>
			/// Entry point for onCardRemoved coming from Java.
			/// </summary>
			static void n_OnCardRemoved (IntPtr jnienv, IntPtr native__this)
			{
				// Finds the managed listener for the Java receiver.
				var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib.IOnCardEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Dispatches to the C# implementation.
				__this.OnCardRemoved ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache for the onCardRemoved method ID.
			/// </summary>
			IntPtr id_onCardRemoved;
			public unsafe void OnCardRemoved ()
			{
				// Looked up once against the object's class.
				if (id_onCardRemoved == IntPtr.Zero)
					id_onCardRemoved = JNIEnv.GetMethodID (class_ref, "onCardRemoved", "()V");
				// Void JNI call with no arguments.
				JNIEnv.CallVoidMethod (Handle, id_onCardRemoved);
			}

		}

		/// <summary>
		/// Java-visible listener registered under its own Java class name. It forwards both
		/// callbacks to EventHandler fields and passes sender as the event source each time.
		/// </summary>
		[global::Android.Runtime.Register ("mono/be/bridavan/zseidlib/ZsEidLib_OnCardEventListenerImplementor")]
		internal sealed class IOnCardEventListenerImplementor : global::Java.Lang.Object, IOnCardEventListener {

			/// <summary>
			/// Object reported as the sender of every event raised here.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java object through its no-argument constructor in two steps and takes
			/// ownership of the new local reference. sender is stored only after the Java object
			/// exists.
			/// </summary>
			public IOnCardEventListenerImplementor (object sender) : base (
					JNIEnv.StartCreateInstance ("mono/be/bridavan/zseidlib/ZsEidLib_OnCardEventListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java constructor on the handle allocated by StartCreateInstance.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}


			/// <summary>
			/// Public field, not an event, so code holding the implementor can combine or remove
			/// handlers directly.
			/// </summary>
			public global::System.EventHandler OnCardInsertedHandler;
			/// <summary>
			/// Called from Java when a card is inserted. It raises OnCardInsertedHandler with empty
			/// EventArgs.
			/// </summary>
			public void OnCardInserted ()
			{
				// Copies the delegate to a local before the null check, so a handler cleared on
				// another thread in between cannot cause a null invocation.
				var __h = OnCardInsertedHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			/// <summary>
			/// Receives card-removal callbacks.
			/// </summary>
			public global::System.EventHandler OnCardRemovedHandler;
			public void OnCardRemoved ()
			{
				// Same copy-then-check step as OnCardInserted.
				var __h = OnCardRemovedHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			/// <summary>
			/// True only when neither handler is set, meaning this implementor would forward
			/// nothing.
			/// </summary>
			internal static bool __IsEmpty (IOnCardEventListenerImplementor value)
			{
				return value.OnCardInsertedHandler == null && value.OnCardRemovedHandler == null;
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib.OnCardReaderEventListener']"
		[global::Android.Runtime.Register ("be/bridavan/zseidlib/ZsEidLib$OnCardReaderEventListener", "", "BE.Bridavan.Zseidlib.ZsEidLib/IOnCardReaderEventListenerInvoker")]
		public interface IOnCardReaderEventListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib.OnCardReaderEventListener']/method[@name='onReaderConnected' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onReaderConnected", "(Ljava/lang/String;)V", "GetOnReaderConnected_Ljava_lang_String_Handler:BE.Bridavan.Zseidlib.ZsEidLib/IOnCardReaderEventListenerInvoker, JalbeVio.Wrapper.AndroidBindings")]
			void OnReaderConnected (string p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib']/class[@name='ZsEidLib.OnCardReaderEventListener']/method[@name='onReaderDisconnected' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onReaderDisconnected", "(Ljava/lang/String;)V", "GetOnReaderDisconnected_Ljava_lang_String_Handler:BE.Bridavan.Zseidlib.ZsEidLib/IOnCardReaderEventListenerInvoker, JalbeVio.Wrapper.AndroidBindings")]
			void OnReaderDisconnected (string p0);

		}

		/// <summary>
		/// Event data for a reader connection. P0 carries the string Java passed, unchanged and
		/// possibly null.
		/// </summary>
		public class ReaderConnectedEventArgs : global::System.EventArgs {

			/// <summary>
			/// Stores the string; there is no validation or copying.
			/// </summary>
			public ReaderConnectedEventArgs (string p0)
			{
				this.p0 = p0;
			}

			/// <summary>
			/// Backing field for P0, set only in the constructor.
			/// </summary>
			string p0;
			/// <summary>
			/// Read-only after construction.
			/// </summary>
			public string P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Event data for a reader disconnection. It has the same shape as
		/// ReaderConnectedEventArgs.
		/// </summary>
		public class ReaderDisconnectedEventArgs : global::System.EventArgs {

			/// <summary>
			/// Stores the string from Java as given.
			/// </summary>
			public ReaderDisconnectedEventArgs (string p0)
			{
				this.p0 = p0;
			}

			/// <summary>
			/// Backing field set once in the constructor.
			/// </summary>
			string p0;
			/// <summary>
			/// Read-only access to the string.
			/// </summary>
			public string P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Wraps a Java object that implements OnCardReaderEventListener, with the same validation
		/// and class-reference handling as IOnCardEventListenerInvoker.
		/// </summary>
		[global::Android.Runtime.Register ("be/bridavan/zseidlib/ZsEidLib$OnCardReaderEventListener", DoNotGenerateAcw=true)]
		internal class IOnCardReaderEventListenerInvoker : global::Java.Lang.Object, IOnCardReaderEventListener {
			/// <summary>
			/// Member table keyed by the reader listener interface's JNI name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("be/bridavan/zseidlib/ZsEidLib$OnCardReaderEventListener", typeof (IOnCardReaderEventListenerInvoker));

			/// <summary>
			/// Interface jclass used by Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Hidden plumbing.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Hidden plumbing.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// The concrete class of the wrapped object, held as a global reference.
				get { return class_ref; }
			}

			/// <summary>
			/// Hidden plumbing.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global class reference owned by this invoker and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Typed lookup that returns an existing peer or a new invoker.
			/// </summary>
			public static IOnCardReaderEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnCardReaderEventListener> (handle, transfer);
			}

			/// <summary>
			/// Rejects objects that do not implement the reader listener interface before any
			/// wrapper is built.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Instance-of check against the interface class.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "be.bridavan.zseidlib.ZsEidLib.OnCardReaderEventListener"));
				return handle;
			}

			/// <summary>
			/// Frees the class global reference, then disposes the base.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// Only a non-zero reference is deleted.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Cleared so Dispose can run more than once safely.
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs as part of the base call, before this body.
			/// </summary>
			public IOnCardReaderEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Local class reference, valid only in this frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Global copy kept for later method lookups.
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				// Frees the local reference right away.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate cache for Java-to-C# onReaderConnected calls.
			/// </summary>
			static Delegate cb_onReaderConnected_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Action shape: environment, receiver, string argument.
			/// </summary>
			static Delegate GetOnReaderConnected_Ljava_lang_String_Handler ()
			{
				if (cb_onReaderConnected_Ljava_lang_String_ == null)
					cb_onReaderConnected_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnReaderConnected_Ljava_lang_String_);
				return cb_onReaderConnected_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point for onReaderConnected coming from Java.
			/// </summary>
			static void n_OnReaderConnected_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib.IOnCardReaderEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The string is converted without owning the Java reference, which stays with the
				// JNI caller.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Dispatches to the C# implementation with the converted string.
				__this.OnReaderConnected (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the onReaderConnected method ID.
			/// </summary>
			IntPtr id_onReaderConnected_Ljava_lang_String_;
			public unsafe void OnReaderConnected (string p0)
			{
				// Resolved once against the object's class.
				if (id_onReaderConnected_Ljava_lang_String_ == IntPtr.Zero)
					id_onReaderConnected_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onReaderConnected", "(Ljava/lang/String;)V");
				// Converts the managed string to a Java string local reference; null becomes a
				// null reference.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// One JValue slot for the string argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Calls the Java listener with the string.
				JNIEnv.CallVoidMethod  (Handle, id_onReaderConnected_Ljava_lang_String_, __args);
				// Deletes the temporary Java string after the call.
				JNIEnv.DeleteLocalRef (native_p0);
			}

			/// <summary>
			/// Delegate cache for Java-to-C# onReaderDisconnected calls.
			/// </summary>
			static Delegate cb_onReaderDisconnected_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Created on first request.
			/// </summary>
			static Delegate GetOnReaderDisconnected_Ljava_lang_String_Handler ()
			{
				if (cb_onReaderDisconnected_Ljava_lang_String_ == null)
					cb_onReaderDisconnected_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnReaderDisconnected_Ljava_lang_String_);
				return cb_onReaderDisconnected_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point for onReaderDisconnected coming from Java.
			/// </summary>
			static void n_OnReaderDisconnected_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.ZsEidLib.IOnCardReaderEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the string without taking ownership.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Dispatches to the C# implementation.
				__this.OnReaderDisconnected (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the onReaderDisconnected method ID.
			/// </summary>
			IntPtr id_onReaderDisconnected_Ljava_lang_String_;
			public unsafe void OnReaderDisconnected (string p0)
			{
				// Resolved against class_ref the first time.
				if (id_onReaderDisconnected_Ljava_lang_String_ == IntPtr.Zero)
					id_onReaderDisconnected_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onReaderDisconnected", "(Ljava/lang/String;)V");
				// Builds the Java string argument as a local reference.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Calls the Java method with the single string argument.
				JNIEnv.CallVoidMethod  (Handle, id_onReaderDisconnected_Ljava_lang_String_, __args);
				// Frees the temporary Java string.
				JNIEnv.DeleteLocalRef (native_p0);
			}

		}

		/// <summary>
		/// Java-visible reader listener that turns both callbacks into EventHandler calls carrying
		/// the reader string in event args.
		/// </summary>
		[global::Android.Runtime.Register ("mono/be/bridavan/zseidlib/ZsEidLib_OnCardReaderEventListenerImplementor")]
		internal sealed class IOnCardReaderEventListenerImplementor : global::Java.Lang.Object, IOnCardReaderEventListener {

			/// <summary>
			/// Reported as the sender of each event.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java object in two steps and takes ownership of its local reference;
			/// sender is recorded afterwards.
			/// </summary>
			public IOnCardReaderEventListenerImplementor (object sender) : base (
					JNIEnv.StartCreateInstance ("mono/be/bridavan/zseidlib/ZsEidLib_OnCardReaderEventListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java no-argument constructor.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}


			/// <summary>
			/// Raised with ReaderConnectedEventArgs wrapping the string Java supplied.
			/// </summary>
			public global::System.EventHandler<ReaderConnectedEventArgs> OnReaderConnectedHandler;
			public void OnReaderConnected (string p0)
			{
				// Local copy so the null check and the call see the same delegate.
				var __h = OnReaderConnectedHandler;
				if (__h != null)
					__h (sender, new ReaderConnectedEventArgs (p0));
			}

			/// <summary>
			/// Raised with ReaderDisconnectedEventArgs wrapping the string from Java.
			/// </summary>
			public global::System.EventHandler<ReaderDisconnectedEventArgs> OnReaderDisconnectedHandler;
			public void OnReaderDisconnected (string p0)
			{
				// Same copy-then-check step as OnReaderConnected.
				var __h = OnReaderDisconnectedHandler;
				if (__h != null)
					__h (sender, new ReaderDisconnectedEventArgs (p0));
			}

			/// <summary>
			/// True only when both handler fields are null.
			/// </summary>
			internal static bool __IsEmpty (IOnCardReaderEventListenerImplementor value)
			{
				// Checks both handlers; one non-null handler is enough for false.
				return value.OnReaderConnectedHandler == null && value.OnReaderDisconnectedHandler == null;
			}
		}

	}
}
