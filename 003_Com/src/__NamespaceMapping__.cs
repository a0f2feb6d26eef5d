using System;

/// <summary>
/// JNI entry shape: env, class, sbyte, handle, three ints; returns void.
/// </summary>
delegate void _JniMarshal_PPBLIII_V (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, int p2, int p3, int p4);
