/*
 * Exposes a Java enum to C# as a sealed wrapper class whose constants are read through JNI. The
 * static _members table holds the Java class and its managed peer type. Every constant property,
 * ValueOf and Values use it to find their Java field or method by a "name.signature" key, then
 * wrap the returned local reference with GetObject or GetArray. Nothing is cached on the managed
 * side, so each property read is a new JNI call. Managed names match the Java constant names
 * except Nok and Ok, which stand for the Java names NOK and OK.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BE.Bridavan.Zseidlib.Domain;

// Register ties this class to the Java type at this path. DoNotGenerateAcw means no Java callable
// wrapper is generated, because the Java class already exists and this sealed class adds nothing
// to it.
[global::Android.Runtime.Register("be/bridavan/zseidlib/domain/ReturnCode", DoNotGenerateAcw = true)]
#nullable disable
public sealed class ReturnCode : global::Java.Lang.Enum
{
    /// <summary>
    /// Returns the JNI handle of the Java class, read from the same _members entry as
    /// ThresholdClass. The reference belongs to _members, so callers must not delete it.
    /// </summary>
    internal static IntPtr class_ref
    {
        get
        {
            return _members.JniPeerType.PeerReference.Handle;
        }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers
    {
        // Gives the binding runtime this class's member table when it works from an instance
        // rather than from the type.
        get
        {
            return _members;
        }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override IntPtr ThresholdClass
    {
        get
        {
            return _members.JniPeerType.PeerReference.Handle;
        }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override global::System.Type ThresholdType
    {
        get
        {
            // Because the class is sealed, an instance's type always equals this value.
            return _members.ManagedPeerType;
        }
    }

    /// <summary>
    /// Called by the binding runtime to wrap a Java ReturnCode reference it already holds. transfer
    /// says whether the new wrapper takes over that JNI reference. Since the constructor is
    /// internal, outside code cannot make constants. They come only from the static properties,
    /// ValueOf and Values.
    /// </summary>
    internal ReturnCode(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    /// <summary>
    /// Created once when the type initializes and shared by every member below. The string is the
    /// JNI class name with slashes, and it must match the Java package and class exactly or every
    /// lookup in this class fails.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("be/bridavan/zseidlib/domain/ReturnCode", typeof(ReturnCode));
    /// <summary>
    /// Register records the Java field name. It usually equals the C# property name, but not for
    /// Nok and Ok.
    /// </summary>
    [global::Android.Runtime.Register("BlueToothNotEnabled")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode BlueToothNotEnabled
    {
        get
        {
            // The key is the field name, a dot, then the JNI type descriptor of the field.
            // GetObjectValue returns a local reference to the Java constant, and TransferLocalRef
            // hands that reference to GetObject, which releases it once the wrapper holds its own.
            // No cleanup is needed in the getter.
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("BlueToothNotEnabled.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("BlueToothNotPresent")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode BlueToothNotPresent
    {
        get
        {
            // Like every getter in this class, reading this property performs a JNI static field
            // read. Store the result in a local when it is compared many times.
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("BlueToothNotPresent.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("BlueToothNotSupported")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode BlueToothNotSupported
    {
        get
        {
            // The trailing ! only affects nullable analysis. It adds no check at run time.
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("BlueToothNotSupported.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("BtSocketError")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode BtSocketError
    {
        get
        {
            // Each key ends with the same descriptor "Lbe/bridavan/zseidlib/domain/ReturnCode;"
            // because every field holds a ReturnCode. Only the part before the dot changes from
            // getter to getter.
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("BtSocketError.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("CardError")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode CardError
    {
        get
        {
            // To expose another constant of the Java enum, copy one of these getters and change
            // both the Register name and the field name in the key. Both must match the Java field
            // exactly, case included.
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("CardError.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("CardNotPresent")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode CardNotPresent
    {
        get
        {
            // A Java enum has exactly one object per constant. So this getter and Values yield the
            // same Java object for the same name.
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("CardNotPresent.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("CardNotSupported")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode CardNotSupported
    {
        get
        {
            // The inherited Name() of Java.Lang.Enum returns the Java constant name, such as
            // "CardNotSupported" here. That name is what ValueOf accepts.
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("CardNotSupported.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("CardReadError")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode CardReadError
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("CardReadError.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("ConvertError")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode ConvertError
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("ConvertError.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("DigestAlgoUnsupported")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode DigestAlgoUnsupported
    {
        get
        {
            // Like every getter here, this one is independent of the others. A typo in one key
            // breaks only that property, not the class.
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("DigestAlgoUnsupported.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("DigestLength")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode DigestLength
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("DigestLength.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("FunctionNotSupported")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode FunctionNotSupported
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("FunctionNotSupported.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("InvalidBtDevice")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode InvalidBtDevice
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("InvalidBtDevice.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("ManufacturerNameNotSupported")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode ManufacturerNameNotSupported
    {
        get
        {
            // This is the longest field name in the class. The key is still the plain field name
            // followed by the shared descriptor.
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("ManufacturerNameNotSupported.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    /// <summary>
    /// Register uses the Java name NOK while the property is Nok. The key below must keep the Java
    /// spelling. ValueOf("NOK") returns this constant, but ValueOf("Nok") matches nothing, because
    /// Java constant names are case-sensitive.
    /// </summary>
    [global::Android.Runtime.Register("NOK")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode Nok
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("NOK.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("NoReader")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode NoReader
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("NoReader.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    /// <summary>
    /// Here the Java name keeps its upper-case prefix and the C# property matches it unchanged,
    /// unlike Nok and Ok.
    /// </summary>
    [global::Android.Runtime.Register("OEMNotSupported")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode OEMNotSupported
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("OEMNotSupported.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    /// <summary>
    /// This is the same renaming as Nok. The Java field is OK, so the key and any ValueOf call must
    /// use "OK".
    /// </summary>
    [global::Android.Runtime.Register("OK")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode Ok
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("OK.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("ParseError")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode ParseError
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("ParseError.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    /// <summary>
    /// PinAttemptsLef1, PinAttemptsLef2 and PinAttemptsLef3 are three separate constants. The digit
    /// is part of each Java field name, and this binding takes no numeric argument, so code that
    /// maps them must match each name.
    /// </summary>
    [global::Android.Runtime.Register("PinAttemptsLef1")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode PinAttemptsLef1
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("PinAttemptsLef1.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("PinAttemptsLef2")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode PinAttemptsLef2
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("PinAttemptsLef2.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("PinAttemptsLef3")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode PinAttemptsLef3
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("PinAttemptsLef3.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("PinBlocked")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode PinBlocked
    {
        get
        {
            // Getters have no side effects on the Java side. They only read a static field, so
            // they can be called in any order and from any thread that can use JNI.
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("PinBlocked.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("PinCancelled")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode PinCancelled
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("PinCancelled.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("PinIncorrect")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode PinIncorrect
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("PinIncorrect.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("PinLength")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode PinLength
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("PinLength.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("PinTimeOut")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode PinTimeOut
    {
        get
        {
            // The Java name is "PinTimeOut" with a capital O. It must be spelled that way in the
            // key and in ValueOf.
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("PinTimeOut.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("PinTooLong")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode PinTooLong
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("PinTooLong.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("PinTooShort")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode PinTooShort
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("PinTooShort.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("ReaderModelNotSupported")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode ReaderModelNotSupported
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("ReaderModelNotSupported.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("ReaderNameNotSupported")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode ReaderNameNotSupported
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("ReaderNameNotSupported.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("ReaderNotPresent")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode ReaderNotPresent
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("ReaderNotPresent.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("ReaderNotSupported")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode ReaderNotSupported
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("ReaderNotSupported.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("ReadError")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode ReadError
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("ReadError.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("TransmitError")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode TransmitError
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("TransmitError.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("Unsupported")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode Unsupported
    {
        get
        {
            // Unsupported and the various NotSupported names are distinct Java constants. This
            // binding does not group them, so a caller that treats them alike must list each one.
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("Unsupported.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("UsbNotSupported")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode UsbNotSupported
    {
        get
        {
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("UsbNotSupported.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    [global::Android.Runtime.Register("WrongPinType")]
    public static global::BE.Bridavan.Zseidlib.Domain.ReturnCode WrongPinType
    {
        get
        {
            // This is the last constant getter. ValueOf and Values below reach the same constants
            // by name and all together.
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(_members.StaticFields.GetObjectValue("WrongPinType.Lbe/bridavan/zseidlib/domain/ReturnCode;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/enum[@name='ReturnCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [global::Android.Runtime.Register("valueOf", "(Ljava/lang/String;)Lbe/bridavan/zseidlib/domain/ReturnCode;", "")]
    public static unsafe global::BE.Bridavan.Zseidlib.Domain.ReturnCode ValueOf(string name)
    {
        // NewString creates a JNI local reference to a Java copy of name. It is not handed to any
        // wrapper, so the finally block must delete it.
        IntPtr native_name = JNIEnv.NewString(name);
        try
        {
            // One argument slot is allocated on the stack, so the call makes no managed array. The
            // slot stays valid because the Java call finishes before this method returns.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(native_name);
            // Calls the Java enum's static valueOf, which accepts only a declared constant name.
            // For any other name the Java method throws, and the exception reaches the caller
            // after the finally block has freed the string.
            var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lbe/bridavan/zseidlib/domain/ReturnCode;", __args);
            // The returned local reference goes to GetObject with TransferLocalRef, the same way
            // as in the constant getters.
            return global::Java.Lang.Object.GetObject<global::BE.Bridavan.Zseidlib.Domain.ReturnCode>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
        finally
        {
            // Runs on success and on failure, so the string reference is freed even when valueOf
            // throws.
            JNIEnv.DeleteLocalRef(native_name);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/enum[@name='ReturnCode']/method[@name='values' and count(parameter)=0]"
    [global::Android.Runtime.Register("values", "()[Lbe/bridavan/zseidlib/domain/ReturnCode;", "")]
    public static unsafe global::BE.Bridavan.Zseidlib.Domain.ReturnCode[]? Values()
    {
        // The key is the method name, a dot, then the JNI signature: no parameters, returning an
        // array of ReturnCode.
        const string __id = "values.()[Lbe/bridavan/zseidlib/domain/ReturnCode;";
        // Passing null as the argument list is valid because values takes no parameters.
        var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
        // GetArray builds a new managed ReturnCode[] of wrappers and releases the Java array's
        // local reference. The elements follow the Java declaration order, which need not match
        // the order of the properties above. Each call returns a fresh array, so changing it
        // affects no later call.
        return (global::BE.Bridavan.Zseidlib.Domain.ReturnCode[]?)JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::BE.Bridavan.Zseidlib.Domain.ReturnCode));
    }
}
