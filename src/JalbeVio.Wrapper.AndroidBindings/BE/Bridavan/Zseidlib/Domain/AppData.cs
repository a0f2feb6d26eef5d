/*
 * Exposes a Java class's settings as C# constants and lets managed code create an instance of that
 * Java class. The constants are C# const values, so their values are copied into every assembly
 * that uses them at compile time and are never read from the Java side at runtime. If the Java
 * values change, these literals and every consumer must be rebuilt. The static member table names
 * the Java class, and both the constructor and the runtime hooks below rely on it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BE.Bridavan.Zseidlib.Domain
{
    [Register ("be/bridavan/zseidlib/domain/AppData", DoNotGenerateAcw=true)]
    public sealed partial class AppData : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='AppData']/field[@name='checkOEMVersion']"
        [Register ("checkOEMVersion")]
        public const bool CheckOEMVersion = true;
        
        // Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='AppData']/field[@name='loggingEnabled']"
        [Register ("loggingEnabled")]
        public const bool LoggingEnabled = false;
        
        // Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='AppData']/field[@name='MANUFACTURERNAME']"
        [Register ("MANUFACTURERNAME")]
        public const string Manufacturername = "Bridavan NV/SA";
        
        // Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='AppData']/field[@name='READERMODEL']"
        [Register ("READERMODEL")]
        public const string Readermodel = "Sipiro M BLE";
        
        // Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='AppData']/field[@name='READERNAME']"
        [Register ("READERNAME")]
        public const string Readername = "Sipiro M BLE";
        
        // Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='AppData']/field[@name='RSSI_THRESHOLD']"
        [Register ("RSSI_THRESHOLD")]
        public const int RssiThreshold = -58;
        
        // Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='AppData']/field[@name='SDK_VERSION']"
        [Register ("SDK_VERSION")]
        public const string SdkVersion = "2.0.0";
        
        // Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='AppData']/field[@name='TAG']"
        [Register ("TAG")]
        public const string Tag = "ZsEidLib";
        
        /// <summary>
        /// Raw JNI handle of the Java class, taken from the shared member table and visible only
        /// inside this assembly.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }
        
        // Metadata.xml XPath constructor reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='AppData']/constructor[@name='AppData' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe AppData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java peer is already attached when this body runs, creating another Java object
            // would leave one wrapper with two Java instances, so construction stops here.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() is passed instead of typeof(AppData) so the runtime type picks the Java
            // class. The class is sealed, so here the two are the same.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // SetHandle must run between the two create calls. It takes over the local reference
            // returned by the start call, and the finish call then runs the Java no-argument
            // constructor against this bound peer.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Static member table keyed by the Java class path. Every JNI lookup in this class goes
        /// through it, so IDs are cached once per type rather than per instance.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("be/bridavan/zseidlib/domain/AppData", typeof (AppData));
        
        /// <summary>
        /// Hands the shared table to the Java.Interop base class so its invocation helpers resolve
        /// against this Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }
        
        /// <summary>
        /// ThresholdClass and ThresholdType give the Java class and managed type that the runtime
        /// compares with an instance's actual type. It uses that comparison to choose between
        /// virtual and nonvirtual Java calls.
        /// </summary>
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
        /// Wraps an existing Java object instead of creating one. The transfer flag says whether
        /// this wrapper takes over the given reference.
        /// </summary>
        internal AppData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
