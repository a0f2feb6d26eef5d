// Stand-in of Mono.Android's Android.Runtime binding helpers (attributes, ownership, peer members, stream adapters).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
            : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }

        public string Signature { get; set; }

        public string Connector { get; set; }

        public bool DoNotGenerateAcw { get; set; }

        public int ApiSince { get; set; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface = false)
            : base(jniPeerTypeName, managedPeerType, isInterface)
        {
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Wraps a marshal method for registration with Java; without a JVM the method itself is used.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg ?? throw new ArgumentNullException(nameof(dlg));
        }
    }

    /// <summary>
    /// A jvalue for the JNIEnv call helpers.
    /// </summary>
    public struct JValue
    {
        readonly JniArgumentValue value;

        public JValue(IntPtr value) { this.value = new JniArgumentValue(value); }
        public JValue(int value) { this.value = new JniArgumentValue(value); }
        public JValue(bool value) { this.value = new JniArgumentValue(value); }
        public JValue(long value) { this.value = new JniArgumentValue(value); }
    }

    public static class InputStreamAdapter
    {
        /// <summary>
        /// Hands a .NET stream to Java as a java.io.InputStream reference.
        /// </summary>
        public static IntPtr ToLocalJniHandle(Stream value)
        {
            return value == null ? IntPtr.Zero : JNIEnv.Add(value);
        }
    }

    public static class OutputStreamAdapter
    {
        /// <summary>
        /// Hands a .NET stream to Java as a java.io.OutputStream reference.
        /// </summary>
        public static IntPtr ToLocalJniHandle(Stream value)
        {
            return value == null ? IntPtr.Zero : JNIEnv.Add(value);
        }
    }

    public sealed class JavaList<T>
    {
        /// <summary>
        /// The managed view of a java.util.List reference.
        /// </summary>
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var list = (System.Collections.IList)JNIEnv.Take(handle, transfer);
            return list?.Cast<object>().Select(item => (T)JNIEnv.GetPeer(JNIEnv.Add(item), JniHandleOwnership.TransferLocalRef, typeof(T))).ToList();
        }
    }
}
