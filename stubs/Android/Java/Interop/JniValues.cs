// Stand-in of Java.Interop's reference and argument values and the IJavaPeerable interface.
using System;
using System.Runtime.InteropServices;

namespace Java.Interop
{
    public interface IJavaPeerable
    {
        JniObjectReference PeerReference { get; }

        JniPeerMembers JniPeerMembers { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }

        public bool IsValid => Handle != IntPtr.Zero;
    }

    /// <summary>
    /// One JNI call argument (a jvalue).
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] long j;
        [FieldOffset(0)] double d;
        [FieldOffset(0)] IntPtr l;

        public JniArgumentValue(bool value) : this() { j = value ? 1 : 0; }
        public JniArgumentValue(sbyte value) : this() { j = value; }
        public JniArgumentValue(char value) : this() { j = value; }
        public JniArgumentValue(short value) : this() { j = value; }
        public JniArgumentValue(int value) : this() { j = value; }
        public JniArgumentValue(long value) : this() { j = value; }
        /// <summary>
        /// A float is kept widened to a double here, unlike Java.Interop, which stores it as a
        /// 4-byte float at offset 0.
        /// </summary>
        public JniArgumentValue(float value) : this() { d = value; }
        public JniArgumentValue(double value) : this() { d = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }
        public JniArgumentValue(JniObjectReference value) : this() { l = value.Handle; }

        internal long Int64 => j;

        internal IntPtr Reference => l;
    }
}
