/*
 * Gives C# the list of smart card readers held by the Java SmartCardReaderManager class through
 * one static property. Reading it calls the static Java getter with no arguments and wraps the
 * returned java.util.List so its items are typed as ISmartCardReader, the interface declared in
 * this namespace. No instance of the manager is needed or created.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Panasonic.Toughpad.Android.Api.Smartcard {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.panasonic.toughpad.android.api.smartcard']/class[@name='SmartCardReaderManager']"
	[global::Android.Runtime.Register ("com/panasonic/toughpad/android/api/smartcard/SmartCardReaderManager", DoNotGenerateAcw=true)]
	public class SmartCardReaderManager : global::Java.Lang.Object {
		/// <summary>
		/// Static calls resolve through this cache's StaticMethods, keyed by method name plus
		/// signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/panasonic/toughpad/android/api/smartcard/SmartCardReaderManager", typeof (SmartCardReaderManager));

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
		/// Used only to wrap existing references; SmartCardReaders never uses an instance.
		/// </summary>
		protected SmartCardReaderManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.api.smartcard']/class[@name='SmartCardReaderManager']/method[@name='getSmartCardReaders' and count(parameter)=0]"
		public static unsafe IList<global::Com.Panasonic.Toughpad.Android.Api.Smartcard.ISmartCardReader> SmartCardReaders {
			[Register ("getSmartCardReaders", "()Ljava/util/List;", "")]
			get {
				const string __id = "getSmartCardReaders.()Ljava/util/List;";
				// Null stands for the empty argument list. Each read calls Java again, so hold on
				// to the result rather than reading the property in a loop.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// FromJniHandle takes over the local reference. The generic argument fixes how
				// elements are exposed to C#, as ISmartCardReader.
				return global::Android.Runtime.JavaList<global::Com.Panasonic.Toughpad.Android.Api.Smartcard.ISmartCardReader>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
