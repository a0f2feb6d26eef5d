/*
 * Exposes a Java class to managed code as a subclass of Java.Lang.Object, holding integer status
 * constants as C# compile-time values, so callers get them baked in and must be rebuilt if a value
 * changes. One static JniPeerMembers object, built from the JNI class name and this managed type,
 * backs class_ref, JniPeerMembers, ThresholdClass and ThresholdType. The public constructor asks
 * that object to create the Java peer and then attaches its handle. The protected constructor
 * instead wraps a Java reference that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.MivoDex.Readerdk.Tool {
	/// <summary>
	/// Maps this type to the JNI class name given here; DoNotGenerateAcw=true means no Android
	/// callable wrapper is produced for it, so the Java class must already exist at run time.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/mivoDex/readerdk/Tool/DK", DoNotGenerateAcw=true)]
	public class DK : global::Java.Lang.Object {

		/// <java-name>BUFFER_NOT_ENOUGH</java-name>
		[global::Android.Runtime.RegisterAttribute ("BUFFER_NOT_ENOUGH")]
		public const int BufferNotEnough = 61442;

		/// <java-name>CARD_ABSENT</java-name>
		[global::Android.Runtime.RegisterAttribute ("CARD_ABSENT")]
		public const int CardAbsent = 3;

		/// <java-name>CARD_PRESENT</java-name>
		[global::Android.Runtime.RegisterAttribute ("CARD_PRESENT")]
		public const int CardPresent = 1;

		/// <java-name>CARD_STATUS</java-name>
		[global::Android.Runtime.RegisterAttribute ("CARD_STATUS")]
		public const int CardStatus = 57345;

		/// <java-name>CARD_TIMEOUT</java-name>
		[global::Android.Runtime.RegisterAttribute ("CARD_TIMEOUT")]
		public const int CardTimeout = 61445;

		/// <java-name>CARD_UNKNOWN</java-name>
		[global::Android.Runtime.RegisterAttribute ("CARD_UNKNOWN")]
		public const int CardUnknown = 2;

		/// <java-name>ERROR_CMDLENGTH</java-name>
		[global::Android.Runtime.RegisterAttribute ("ERROR_CMDLENGTH")]
		public const int ErrorCmdlength = 27777;

		/// <java-name>ERROR_LENGTH</java-name>
		[global::Android.Runtime.RegisterAttribute ("ERROR_LENGTH")]
		public const int ErrorLength = 27776;

		/// <java-name>ERROR_RECEIVE_LRC</java-name>
		[global::Android.Runtime.RegisterAttribute ("ERROR_RECEIVE_LRC")]
		public const int ErrorReceiveLrc = 240;

		/// <java-name>ERROR_SEED</java-name>
		[global::Android.Runtime.RegisterAttribute ("ERROR_SEED")]
		public const int ErrorSeed = 27786;

		/// <java-name>FLASH_ERROR_ERASE</java-name>
		[global::Android.Runtime.RegisterAttribute ("FLASH_ERROR_ERASE")]
		public const int FlashErrorErase = 27783;

		/// <java-name>FLASH_ERROR_READ</java-name>
		[global::Android.Runtime.RegisterAttribute ("FLASH_ERROR_READ")]
		public const int FlashErrorRead = 27784;

		/// <java-name>FLASH_ERROR_WRITE</java-name>
		[global::Android.Runtime.RegisterAttribute ("FLASH_ERROR_WRITE")]
		public const int FlashErrorWrite = 27785;

		/// <java-name>IFD_COMMUNICATION_ERROR</java-name>
		[global::Android.Runtime.RegisterAttribute ("IFD_COMMUNICATION_ERROR")]
		public const int IfdCommunicationError = 612;

		/// <java-name>IFD_NOT_SUPPORTED</java-name>
		[global::Android.Runtime.RegisterAttribute ("IFD_NOT_SUPPORTED")]
		public const int IfdNotSupported = 614;

		/// <java-name>NOMROEDATA</java-name>
		[global::Android.Runtime.RegisterAttribute ("NOMROEDATA")]
		public const int Nomroedata = 61443;

		/// <java-name>PROTO_NOT_SUPPORT</java-name>
		[global::Android.Runtime.RegisterAttribute ("PROTO_NOT_SUPPORT")]
		public const int ProtoNotSupport = -1;

		/// <java-name>READER_NOT_SUPPORT</java-name>
		[global::Android.Runtime.RegisterAttribute ("READER_NOT_SUPPORT")]
		public const int ReaderNotSupport = 57347;

		/// <java-name>RETURN_ERROR</java-name>
		[global::Android.Runtime.RegisterAttribute ("RETURN_ERROR")]
		public const int ReturnError = 65281;

		/// <java-name>RETURN_SUCCESS</java-name>
		[global::Android.Runtime.RegisterAttribute ("RETURN_SUCCESS")]
		public const int ReturnSuccess = 0;

		/// <java-name>TIMEOUT</java-name>
		[global::Android.Runtime.RegisterAttribute ("TIMEOUT")]
		public const int Timeout = 61444;

		/// <java-name>TRANS_RETURN_ERROR</java-name>
		[global::Android.Runtime.RegisterAttribute ("TRANS_RETURN_ERROR")]
		public const int TransReturnError = 61441;

		/// <java-name>UID_EXIST</java-name>
		[global::Android.Runtime.RegisterAttribute ("UID_EXIST")]
		public const int UidExist = 27778;

		/// <java-name>UID_GEN_ERROR</java-name>
		[global::Android.Runtime.RegisterAttribute ("UID_GEN_ERROR")]
		public const int UidGenError = 27779;
		/// <summary>
		/// Returns the raw JNI class handle held by the shared _members; the new modifier hides the
		/// base class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's own member table, so member lookups resolve
		/// against this JNI class rather than the base one.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which JNI class and managed type this
		/// binding stands for, both read from the same _members.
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
		/// Used when a Java reference already exists; transfer states whether this object takes
		/// ownership of that reference or leaves it with the caller.
		/// </summary>
		protected DK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Ties this constructor to the Java no-argument constructor signature "()V".
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe DK () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is normally still zero here; if a handle
			// is already attached, returning early avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than typeof(DK) lets a managed subclass be matched to its
			// own type; the result is a local JNI reference.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef gives this object ownership of the local reference returned by the
			// previous step.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same signature; it must follow SetHandle because it
			// works on this, which needs its handle first.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		/// <summary>
		/// Initialized once per type; its JNI name must match the one in the Register attribute on
		/// the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoDex/readerdk/Tool/DK", typeof (DK));
	}
}
