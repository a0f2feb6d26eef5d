/*
 * Lets .NET code use the Java type IBarcodeReader$Default as a managed object, with calls running
 * in both directions. Calls from C# to its properties and methods go through the shared _members
 * table, which finds each Java method by a key made of its name and JNI signature and invokes it
 * virtually on the Java object behind this peer. Calls from Java into a managed subclass go the
 * other way. The Register attribute on each member names a static Get...Handler method, which
 * lazily wraps a static n_ method in a delegate, caches it in a cb_ field and gives it to the
 * runtime. The n_ method then finds the managed peer for the incoming handle and calls the virtual
 * C# member. Every member follows one of these two shapes and differs only in the JNI result or
 * argument type it marshals.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Panasonic.Toughpad.Android.Contract
{

	/// <summary>
	/// Binds this managed class to the Java name IBarcodeReader$Default. DoNotGenerateAcw stops the
	/// build from emitting an Android callable wrapper for this type, so the runtime uses the
	/// existing Java class.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/panasonic/toughpad/android/contract/IBarcodeReader$Default", DoNotGenerateAcw=true)]
	public class BarcodeReaderDefault : global::Java.Lang.Object, global::Com.Panasonic.Toughpad.Android.Contract.IBarcodeReader {
		/// <summary>
		/// Cached callback delegates, one for each Java method Java may route back into managed
		/// code. Each stays null until its Get...Handler first runs. The static field then keeps
		/// the delegate reachable, so the collector cannot reclaim it while native code still holds
		/// a pointer to it.
		/// </summary>
		static Delegate? cb_getBarcodeType;
		static Delegate? cb_getBatteryCharge;
		static Delegate? cb_getDeviceFirmwareVersion;
		static Delegate? cb_getDeviceName;
		static Delegate? cb_getDeviceSerialNumber;
		static Delegate? cb_isHardwareTriggerEnabled;
		static Delegate? cb_setHardwareTriggerEnabled_Z;
		static Delegate? cb_isBatteryCharging;
		static Delegate? cb_isEnabled;
		static Delegate? cb_isExternal;
		static Delegate? cb_isHardwareTriggerAvailable;
		static Delegate? cb_asBinder;
		static Delegate? cb_disable;
		static Delegate? cb_enable_J;
		static Delegate? cb_pressSoftwareTrigger_Z;
		static Delegate? cb_setBarcodeListener_Lcom_panasonic_toughpad_android_contract_IBarcodeListener_;

		/// <summary>
		/// Per-class lookup table keyed by the JNI class name. It resolves the Java methods named
		/// by the __id strings below and records BarcodeReaderDefault as the managed peer type.
		/// Every getter, setter, method and the constructor here go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/panasonic/toughpad/android/contract/IBarcodeReader$Default", typeof (BarcodeReaderDefault));

		/// <summary>
		/// JNI handle of the IBarcodeReader$Default class, read from _members. The new modifier
		/// hides the inherited member of the same name, so code in this assembly gets this class
		/// rather than the base one.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base this class's table, so lookups resolve against
		/// IBarcodeReader$Default. It is hidden from debugger views and editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both read from _members, so they always name the same
		/// pair: the Java class IBarcodeReader$Default and the managed type BarcodeReaderDefault.
		/// The base class reads them to tell which class this binding declares.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an already existing Java object. The runtime uses it when a Java reference has to
		/// appear as a BarcodeReaderDefault, for example from the GetObject calls in the n_
		/// methods. The transfer argument says whether the peer takes over the handle or only
		/// borrows it.
		/// </summary>
		protected BarcodeReaderDefault (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a fresh Java object through its no-argument constructor. In the JNI signature
		/// ()V, the empty parentheses mean no parameters and V means no result.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe BarcodeReaderDefault () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached once the base constructor returns, the Java object
			// already exists. Going on would create a second Java object for one managed peer.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed instead of typeof(BarcodeReaderDefault), so a managed subclass
			// gets the Java class registered for that subclass rather than the plain
			// IBarcodeReader$Default.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be set before FinishCreateInstance, which runs the Java constructor
			// on this object. TransferLocalRef gives the local reference to the peer, which takes
			// ownership of it.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The first call builds the delegate and stores it in cb_getBarcodeType, and later calls
		/// return that same instance. In the delegate type's name, PP stands for the JNIEnv and
		/// this pointers, and _I for an int result.
		/// </summary>
		static Delegate GetGetBarcodeTypeHandler ()
		{
			if (cb_getBarcodeType == null)
				cb_getBarcodeType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBarcodeType);
			return cb_getBarcodeType;
		}

		/// <summary>
		/// Entry point when Java calls getBarcodeType on an object whose class is a managed
		/// subclass. It finds the managed peer for native__this without taking ownership of the
		/// reference. It then reads the virtual BarcodeType, so an override supplies the value Java
		/// receives.
		/// </summary>
		static int n_GetBarcodeType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BarcodeType;
		}

		public virtual unsafe int BarcodeType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IBarcodeReader.Default']/method[@name='getBarcodeType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBarcodeType", "()I", "GetGetBarcodeTypeHandler")]
			get {
				const string __id = "getBarcodeType.()I";
			
				// Dispatches virtually on the Java object, with null for the argument block since
				// there are no parameters. The int is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Same lazy caching as GetGetBarcodeTypeHandler, here for getBatteryCharge, using the
		/// int-result delegate shape.
		/// </summary>
		static Delegate GetGetBatteryChargeHandler ()
		{
			if (cb_getBatteryCharge == null)
				cb_getBatteryCharge = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBatteryCharge);
			return cb_getBatteryCharge;
		}

		/// <summary>
		/// Java-to-managed path for getBatteryCharge: it borrows the handle to find the peer, then
		/// returns the virtual BatteryCharge.
		/// </summary>
		static int n_GetBatteryCharge (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BatteryCharge;
		}

		/// <summary>
		/// Mirrors BarcodeType with a single virtual int call for getBatteryCharge. No range check
		/// is applied to the number Java returns.
		/// </summary>
		public virtual unsafe int BatteryCharge {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IBarcodeReader.Default']/method[@name='getBatteryCharge' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBatteryCharge", "()I", "GetGetBatteryChargeHandler")]
			get {
				const string __id = "getBatteryCharge.()I";
			
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// The _L suffix on the delegate type marks an object-reference result, here the handle of
		/// a Java string.
		/// </summary>
		static Delegate GetGetDeviceFirmwareVersionHandler ()
		{
			if (cb_getDeviceFirmwareVersion == null)
				cb_getDeviceFirmwareVersion = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceFirmwareVersion);
			return cb_getDeviceFirmwareVersion;
		}

		/// <summary>
		/// JNIEnv.NewString creates a Java string from the managed property value and returns its
		/// handle to the Java caller.
		/// </summary>
		static IntPtr n_GetDeviceFirmwareVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.DeviceFirmwareVersion);
		}

		public virtual unsafe string DeviceFirmwareVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IBarcodeReader.Default']/method[@name='getDeviceFirmwareVersion' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDeviceFirmwareVersion", "()Ljava/lang/String;", "GetGetDeviceFirmwareVersionHandler")]
			get {
				// In ()Ljava/lang/String;, L...; names a reference type, so this getter takes no
				// arguments and returns java.lang.String.
				const string __id = "getDeviceFirmwareVersion.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The call yields a local reference. GetString with TransferLocalRef turns it into
				// a .NET string and takes ownership of the reference, so the reference is released
				// afterwards.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Lazily creates and caches the getDeviceName callback, with the same reference-result
		/// shape as the firmware-version handler.
		/// </summary>
		static Delegate GetGetDeviceNameHandler ()
		{
			if (cb_getDeviceName == null)
				cb_getDeviceName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceName);
			return cb_getDeviceName;
		}

		/// <summary>
		/// Java-to-managed path for getDeviceName: the virtual DeviceName value goes back to Java
		/// as a new string handle.
		/// </summary>
		static IntPtr n_GetDeviceName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.DeviceName);
		}

		public virtual unsafe string DeviceName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IBarcodeReader.Default']/method[@name='getDeviceName' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDeviceName", "()Ljava/lang/String;", "GetGetDeviceNameHandler")]
			get {
				const string __id = "getDeviceName.()Ljava/lang/String;";
			
				// Same string round trip as DeviceFirmwareVersion: one virtual object call, then
				// the returned local reference is converted and given up.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Caches the getDeviceSerialNumber callback on its first request.
		/// </summary>
		static Delegate GetGetDeviceSerialNumberHandler ()
		{
			if (cb_getDeviceSerialNumber == null)
				cb_getDeviceSerialNumber = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceSerialNumber);
			return cb_getDeviceSerialNumber;
		}

		/// <summary>
		/// Returns the virtual DeviceSerialNumber to Java as a newly created Java string.
		/// </summary>
		static IntPtr n_GetDeviceSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.DeviceSerialNumber);
		}

		public virtual unsafe string DeviceSerialNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IBarcodeReader.Default']/method[@name='getDeviceSerialNumber' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDeviceSerialNumber", "()Ljava/lang/String;", "GetGetDeviceSerialNumberHandler")]
			get {
				const string __id = "getDeviceSerialNumber.()Ljava/lang/String;";
			
				// The serial number comes back through the same object-call path as the other
				// string getters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// A _Z suffix on the delegate type marks a boolean result. This handler serves the getter
		/// half of HardwareTriggerEnabled.
		/// </summary>
		static Delegate GetIsHardwareTriggerEnabledHandler ()
		{
			if (cb_isHardwareTriggerEnabled == null)
				cb_isHardwareTriggerEnabled = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsHardwareTriggerEnabled);
			return cb_isHardwareTriggerEnabled;
		}

		/// <summary>
		/// Java's isHardwareTriggerEnabled lands here and reads the managed property getter.
		/// </summary>
		static bool n_IsHardwareTriggerEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HardwareTriggerEnabled;
		}

		/// <summary>
		/// PPZ_V means the two JNI pointers plus one boolean argument, with no result. This handler
		/// serves the setter half of the same property.
		/// </summary>
		static Delegate GetSetHardwareTriggerEnabled_ZHandler ()
		{
			if (cb_setHardwareTriggerEnabled_Z == null)
				cb_setHardwareTriggerEnabled_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetHardwareTriggerEnabled_Z);
			return cb_setHardwareTriggerEnabled_Z;
		}

		/// <summary>
		/// Runs when Java calls setHardwareTriggerEnabled. The boolean arrives already marshalled
		/// and is written through the virtual setter, so a subclass override sees it.
		/// </summary>
		static void n_SetHardwareTriggerEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enable)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.HardwareTriggerEnabled = enable;
		}

		/// <summary>
		/// One C# property covers two Java methods. The getter is bound to isHardwareTriggerEnabled
		/// and the setter to setHardwareTriggerEnabled, and each has its own handler and cb_ field.
		/// </summary>
		public virtual unsafe bool HardwareTriggerEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IBarcodeReader.Default']/method[@name='isHardwareTriggerEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isHardwareTriggerEnabled", "()Z", "GetIsHardwareTriggerEnabledHandler")]
			get {
				const string __id = "isHardwareTriggerEnabled.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IBarcodeReader.Default']/method[@name='setHardwareTriggerEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setHardwareTriggerEnabled", "(Z)V", "GetSetHardwareTriggerEnabled_ZHandler")]
			set  {
				const string __id = "setHardwareTriggerEnabled.(Z)V";
				// A one-slot stack array holds the argument and lives only until the setter
				// returns. Its size must match the single parameter in (Z)V.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Building JniArgumentValue from a bool marks the slot as a JNI boolean, which
				// matches the Z in the signature.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Caches the isBatteryCharging callback, with a boolean result and no arguments.
		/// </summary>
		static Delegate GetIsBatteryChargingHandler ()
		{
			if (cb_isBatteryCharging == null)
				cb_isBatteryCharging = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBatteryCharging);
			return cb_isBatteryCharging;
		}

		/// <summary>
		/// Java-to-managed path: it returns the virtual IsBatteryCharging of the peer found for
		/// native__this.
		/// </summary>
		static bool n_IsBatteryCharging (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsBatteryCharging;
		}

		public virtual unsafe bool IsBatteryCharging {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IBarcodeReader.Default']/method[@name='isBatteryCharging' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isBatteryCharging", "()Z", "GetIsBatteryChargingHandler")]
			get {
				const string __id = "isBatteryCharging.()Z";
			
				// A boolean getter with no arguments, dispatched virtually like the other ()Z
				// members.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Caches the isEnabled callback delegate.
		/// </summary>
		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// Reports the managed IsEnabled to Java, so an override decides what Java sees.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsEnabled;
		}

		public virtual unsafe bool IsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IBarcodeReader.Default']/method[@name='isEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				const string __id = "isEnabled.()Z";
			
				// Reads the Java isEnabled result directly. Nothing here is cached, so every read
				// is a fresh JNI call.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Caches the isExternal callback delegate.
		/// </summary>
		static Delegate GetIsExternalHandler ()
		{
			if (cb_isExternal == null)
				cb_isExternal = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsExternal);
			return cb_isExternal;
		}

		/// <summary>
		/// Java-to-managed path for isExternal.
		/// </summary>
		static bool n_IsExternal (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsExternal;
		}

		public virtual unsafe bool IsExternal {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IBarcodeReader.Default']/method[@name='isExternal' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isExternal", "()Z", "GetIsExternalHandler")]
			get {
				const string __id = "isExternal.()Z";
			
				// Each read of IsExternal makes one virtual boolean call on the Java object.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Caches the isHardwareTriggerAvailable callback delegate.
		/// </summary>
		static Delegate GetIsHardwareTriggerAvailableHandler ()
		{
			if (cb_isHardwareTriggerAvailable == null)
				cb_isHardwareTriggerAvailable = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsHardwareTriggerAvailable);
			return cb_isHardwareTriggerAvailable;
		}

		/// <summary>
		/// Returns the managed IsHardwareTriggerAvailable to a Java caller.
		/// </summary>
		static bool n_IsHardwareTriggerAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsHardwareTriggerAvailable;
		}

		public virtual unsafe bool IsHardwareTriggerAvailable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IBarcodeReader.Default']/method[@name='isHardwareTriggerAvailable' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isHardwareTriggerAvailable", "()Z", "GetIsHardwareTriggerAvailableHandler")]
			get {
				const string __id = "isHardwareTriggerAvailable.()Z";
			
				// Queried separately from HardwareTriggerEnabled, through its own Java method.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Caches the asBinder callback, which has an object-reference result.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// ToLocalJniHandle gives Java a local reference to the Java object behind the managed
		/// IBinder that AsBinder returns.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IBarcodeReader.Default']/method[@name='asBinder' and count(parameter)=0]"
		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			const string __id = "asBinder.()Landroid/os/IBinder;";
		
			// With no arguments, the call returns a local reference to an android.os.IBinder, as
			// the signature ()Landroid/os/IBinder; states.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetObject with TransferLocalRef wraps that reference as a managed IBinder and takes
			// ownership of the local reference.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Caches the disable callback. PP_V means no arguments beyond the two pointers and no
		/// result.
		/// </summary>
		static Delegate GetDisableHandler ()
		{
			if (cb_disable == null)
				cb_disable = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Disable);
			return cb_disable;
		}

		/// <summary>
		/// Forwards Java's disable call to the virtual Disable on the managed peer.
		/// </summary>
		static void n_Disable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Disable ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IBarcodeReader.Default']/method[@name='disable' and count(parameter)=0]"
		[global::Android.Runtime.Register ("disable", "()V", "GetDisableHandler")]
		public virtual unsafe void Disable ()
		{
			const string __id = "disable.()V";
		
			// The call takes no arguments, so no argument block is allocated.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// PPJ_V adds one long argument, J in JNI terms, with no result.
		/// </summary>
		static Delegate GetEnable_JHandler ()
		{
			if (cb_enable_J == null)
				cb_enable_J = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Enable_J);
			return cb_enable_J;
		}

		/// <summary>
		/// The timeout arrives as a Java long and is passed on as received. No check for zero or
		/// negative values is made here.
		/// </summary>
		static void n_Enable_J (IntPtr jnienv, IntPtr native__this, long timeout)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Enable (timeout);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IBarcodeReader.Default']/method[@name='enable' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("enable", "(J)V", "GetEnable_JHandler")]
		public virtual unsafe void Enable (long timeout)
		{
			const string __id = "enable.(J)V";
			// One stack slot holds the single long. new JniArgumentValue(long) marks it as the J
			// argument that (J)V expects.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (timeout);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Caches the pressSoftwareTrigger callback, which has the same boolean-argument shape as
		/// the trigger setter.
		/// </summary>
		static Delegate GetPressSoftwareTrigger_ZHandler ()
		{
			if (cb_pressSoftwareTrigger_Z == null)
				cb_pressSoftwareTrigger_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_PressSoftwareTrigger_Z);
			return cb_pressSoftwareTrigger_Z;
		}

		/// <summary>
		/// Forwards the press flag from Java to the virtual PressSoftwareTrigger.
		/// </summary>
		static void n_PressSoftwareTrigger_Z (IntPtr jnienv, IntPtr native__this, bool press)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PressSoftwareTrigger (press);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IBarcodeReader.Default']/method[@name='pressSoftwareTrigger' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("pressSoftwareTrigger", "(Z)V", "GetPressSoftwareTrigger_ZHandler")]
		public virtual unsafe void PressSoftwareTrigger (bool press)
		{
			const string __id = "pressSoftwareTrigger.(Z)V";
			// The flag goes into a one-slot stack argument block, laid out like the
			// HardwareTriggerEnabled setter.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (press);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Caches the setBarcodeListener callback. PPL_V means one object-reference argument and no
		/// result.
		/// </summary>
		static Delegate GetSetBarcodeListener_Lcom_panasonic_toughpad_android_contract_IBarcodeListener_Handler ()
		{
			if (cb_setBarcodeListener_Lcom_panasonic_toughpad_android_contract_IBarcodeListener_ == null)
				cb_setBarcodeListener_Lcom_panasonic_toughpad_android_contract_IBarcodeListener_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBarcodeListener_Lcom_panasonic_toughpad_android_contract_IBarcodeListener_);
			return cb_setBarcodeListener_Lcom_panasonic_toughpad_android_contract_IBarcodeListener_;
		}

		/// <summary>
		/// native_listener is the handle of the Java listener. Both GetObject calls use
		/// DoNotTransfer, so the references stay owned by the Java caller and are not released
		/// here.
		/// </summary>
		static void n_SetBarcodeListener_Lcom_panasonic_toughpad_android_contract_IBarcodeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault __this = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.BarcodeReaderDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Panasonic.Toughpad.Android.Contract.IBarcodeListener? listener = global::Java.Lang.Object.GetObject<global::Com.Panasonic.Toughpad.Android.Contract.IBarcodeListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.SetBarcodeListener (listener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IBarcodeReader.Default']/method[@name='setBarcodeListener' and count(parameter)=1 and parameter[1][@type='com.panasonic.toughpad.android.contract.IBarcodeListener']]"
		[global::Android.Runtime.Register ("setBarcodeListener", "(Lcom/panasonic/toughpad/android/contract/IBarcodeListener;)V", "GetSetBarcodeListener_Lcom_panasonic_toughpad_android_contract_IBarcodeListener_Handler")]
		public virtual unsafe void SetBarcodeListener (global::Com.Panasonic.Toughpad.Android.Contract.IBarcodeListener? listener)
		{
			const string __id = "setBarcodeListener.(Lcom/panasonic/toughpad/android/contract/IBarcodeListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as a zero handle, which Java receives as null. Any other
				// listener is cast to Java.Lang.Object to read its Handle, so a listener that is
				// not one throws an InvalidCastException.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the raw handle sits in the argument block, so this keeps the listener
				// reachable until the Java call has returned. Because it runs in finally, this
				// holds even if the call throws.
				GC.KeepAlive (listener);
			}
		}

	}
}
