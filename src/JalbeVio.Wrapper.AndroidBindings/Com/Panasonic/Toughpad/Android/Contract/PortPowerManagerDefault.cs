/*
 * Exposes a Java port power interface's default implementation to .NET, so managed code can call
 * its methods and Java can call managed overrides of them. Each Java method has four parts: a
 * static cached delegate, a handler getter named in its Register attribute, a static native
 * callback that finds the managed object and calls its virtual method, and the public method that
 * calls into Java through the shared _members table. _members ties the Java class name to this
 * type, and every call, property and constructor here goes through it. The ports are plain ints,
 * and the settings are booleans passed straight through.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Panasonic.Toughpad.Android.Contract
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IPortPowerManager.Default']"
	[global::Android.Runtime.Register("com/panasonic/toughpad/android/contract/IPortPowerManager$Default", DoNotGenerateAcw = true)]
	public class PortPowerManagerDefault : global::Java.Lang.Object, global::Com.Panasonic.Toughpad.Android.Contract.IPortPowerManager, global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Stays null until GetAsBinderHandler first runs, and is reused after that, so the
		/// delegate is only wrapped once in the normal case.
		/// </summary>
		static Delegate cb_asBinder;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named as the third Register argument on AsBinder, and the runtime
		/// uses it to bind Java's asBinder to n_AsBinder.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Java calls this when the method is dispatched to a managed object. DoNotTransfer leaves
		/// the caller's reference with Java, so the wrapper does not release it.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.PortPowerManagerDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.PortPowerManagerDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The IBinder must be returned to Java as a JNI local handle, not as a managed object.
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IPortPowerManager.Default']/method[@name='asBinder' and count(parameter)=0]"
		[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// The id is the Java name, a dot, then the JNI descriptor: no arguments, returning
			// android.os.IBinder.
			const string __id = "asBinder.()Landroid/os/IBinder;";
			// The call passes null for the arguments because asBinder takes none.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef hands the returned local reference to the wrapper, which then owns
			// it and releases it.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached the same way as cb_asBinder, for isPortAvailable.
		/// </summary>
		static Delegate cb_isPortAvailable_I;
#pragma warning disable 0169
		static Delegate GetIsPortAvailable_IHandler ()
		{
			if (cb_isPortAvailable_I == null)
				cb_isPortAvailable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsPortAvailable_I);
			return cb_isPortAvailable_I;
		}

		/// <summary>
		/// The port int arrives unchanged from Java and goes to the virtual method, so a managed
		/// override receives it.
		/// </summary>
		static bool n_IsPortAvailable_I (IntPtr jnienv, IntPtr native__this, int port)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.PortPowerManagerDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.PortPowerManagerDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPortAvailable (port);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IPortPowerManager.Default']/method[@name='isPortAvailable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isPortAvailable", "(I)Z", "GetIsPortAvailable_IHandler")]
		public virtual unsafe bool IsPortAvailable (int port)
		{
			// The descriptor "(I)Z" means one int argument and a boolean result, and it must match
			// the Register attribute's signature.
			const string __id = "isPortAvailable.(I)Z";
			
			// This is a single argument slot on the stack, valid only during this call, which is
			// why the method is unsafe.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (port);
			// The boolean comes back directly, with no handle to convert or release.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached the same way as the others, for isSelectiveSuspend.
		/// </summary>
		static Delegate cb_isSelectiveSuspend_I;
#pragma warning disable 0169
		static Delegate GetIsSelectiveSuspend_IHandler ()
		{
			if (cb_isSelectiveSuspend_I == null)
				cb_isSelectiveSuspend_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsSelectiveSuspend_I);
			return cb_isSelectiveSuspend_I;
		}

		static bool n_IsSelectiveSuspend_I (IntPtr jnienv, IntPtr native__this, int port)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.PortPowerManagerDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.PortPowerManagerDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSelectiveSuspend (port);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IPortPowerManager.Default']/method[@name='isSelectiveSuspend' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isSelectiveSuspend", "(I)Z", "GetIsSelectiveSuspend_IHandler")]
		public virtual unsafe bool IsSelectiveSuspend (int port)
		{
			// This uses the same int-to-boolean shape as IsPortAvailable, but a different Java
			// method name.
			const string __id = "isSelectiveSuspend.(I)Z";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (port);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached the same way as the others, for isVBUSSupply.
		/// </summary>
		static Delegate cb_isVBUSSupply_I;
#pragma warning disable 0169
		static Delegate GetIsVBUSSupply_IHandler ()
		{
			if (cb_isVBUSSupply_I == null)
				cb_isVBUSSupply_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsVBUSSupply_I);
			return cb_isVBUSSupply_I;
		}

		static bool n_IsVBUSSupply_I (IntPtr jnienv, IntPtr native__this, int port)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.PortPowerManagerDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.PortPowerManagerDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsVBUSSupply (port);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IPortPowerManager.Default']/method[@name='isVBUSSupply' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isVBUSSupply", "(I)Z", "GetIsVBUSSupply_IHandler")]
		public virtual unsafe bool IsVBUSSupply (int port)
		{
			// The descriptor is again one int in and a boolean out, and the packing matches
			// IsPortAvailable.
			const string __id = "isVBUSSupply.(I)Z";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (port);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached for setSelectiveSuspend, and wrapped with the void-returning int plus boolean
		/// delegate type.
		/// </summary>
		static Delegate cb_setSelectiveSuspend_IZ;
#pragma warning disable 0169
		static Delegate GetSetSelectiveSuspend_IZHandler ()
		{
			if (cb_setSelectiveSuspend_IZ == null)
				cb_setSelectiveSuspend_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZ_V) n_SetSelectiveSuspend_IZ);
			return cb_setSelectiveSuspend_IZ;
		}

		/// <summary>
		/// The Java boolean arrives already converted to a bool and is passed on with the port.
		/// </summary>
		static void n_SetSelectiveSuspend_IZ (IntPtr jnienv, IntPtr native__this, int port, bool setting)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.PortPowerManagerDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.PortPowerManagerDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSelectiveSuspend (port, setting);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IPortPowerManager.Default']/method[@name='setSelectiveSuspend' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("setSelectiveSuspend", "(IZ)V", "GetSetSelectiveSuspend_IZHandler")]
		public virtual unsafe void SetSelectiveSuspend (int port, bool setting)
		{
			const string __id = "setSelectiveSuspend.(IZ)V";
			
			// There are two slots in the order of "(IZ)": the int port first, then the boolean
			// setting. Swapping them would pass mismatched types to Java.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (port);
			__args [1] = new JniArgumentValue (setting);
			// The void call returns nothing, and only any Java exception would reach the caller.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached for setVBUSSupply, using the same delegate shape as setSelectiveSuspend.
		/// </summary>
		static Delegate cb_setVBUSSupply_IZ;
#pragma warning disable 0169
		static Delegate GetSetVBUSSupply_IZHandler ()
		{
			if (cb_setVBUSSupply_IZ == null)
				cb_setVBUSSupply_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZ_V) n_SetVBUSSupply_IZ);
			return cb_setVBUSSupply_IZ;
		}

		static void n_SetVBUSSupply_IZ (IntPtr jnienv, IntPtr native__this, int port, bool setting)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.PortPowerManagerDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.PortPowerManagerDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVBUSSupply (port, setting);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IPortPowerManager.Default']/method[@name='setVBUSSupply' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("setVBUSSupply", "(IZ)V", "GetSetVBUSSupply_IZHandler")]
		public virtual unsafe void SetVBUSSupply (int port, bool setting)
		{
			// The descriptor "(IZ)V" is an int and a boolean with no result, so the packing below
			// matches SetSelectiveSuspend.
			const string __id = "setVBUSSupply.(IZ)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (port);
			__args [1] = new JniArgumentValue (setting);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// This hides the base class_ref and gives the JNI handle of this type's own Java class
		/// from _members.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// It is static and shared by all instances. The Java class path here must match the type's
		/// Register attribute, or method lookups would target the wrong class.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/panasonic/toughpad/android/contract/IPortPowerManager$Default", typeof (global::Com.Panasonic.Toughpad.Android.Contract.PortPowerManagerDefault));
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			// This reports this binding's Java class to the base Object through the same handle as
			// class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// This pairs with ThresholdClass and gives the managed type that _members was built
			// for.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java reference. The transfer value decides
		/// whether the wrapper takes ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected PortPowerManagerDefault (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IPortPowerManager.Default']/constructor[@name='IPortPowerManager.Default' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PortPowerManagerDefault () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes a zero handle, so a nonzero Handle here means a Java peer is
			// already attached, and returning avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// This creates the Java object for the runtime type, which may be a managed subclass,
			// but does not run its constructor yet.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be set before FinishCreateInstance, because that call passes this
			// and needs the peer reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// This runs the Java no-argument constructor on the object created above, which
			// completes the two-step creation.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
