// Stand-in of Mono.Android's JNIEnv: no JVM runs on this host. Strings, arrays and streams handed to
// JNI are kept in a managed reference table; anything that needs a Java class fails as a missing
// Java class does (Java.Lang.ClassNotFoundException).
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        static readonly Dictionary<IntPtr, object> references = new Dictionary<IntPtr, object>();
        static long lastReference;

        /// <summary>
        /// Looks up a Java class; no Java classes are loaded on this host.
        /// </summary>
        public static IntPtr FindClass(string classname)
        {
            throw new Java.Lang.ClassNotFoundException(classname?.Replace('/', '.'));
        }

        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] constructorParameters)
        {
            return FindClass(jniClassName);
        }

        public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] constructorParameters)
        {
            GetObjectClass(instance);
        }

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            return FindClass(GetClassNameFromInstance(jobject));
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            var value = Peek(jobject);
            return value is string ? "java.lang.String" : value?.GetType().FullName;
        }

        public static bool IsInstanceOf(IntPtr jobject, IntPtr jclass)
        {
            return false;
        }

        public static IntPtr GetMethodID(IntPtr jclass, string name, string signature)
        {
            throw new Java.Lang.NoSuchMethodError(name + "." + signature);
        }

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms = null)
        {
            GetObjectClass(jobject);
        }

        public static IntPtr NewGlobalRef(IntPtr jobject)
        {
            var value = Peek(jobject);
            return value == null ? IntPtr.Zero : Add(value);
        }

        public static void DeleteGlobalRef(IntPtr jobject)
        {
            Remove(jobject);
        }

        public static void DeleteLocalRef(IntPtr jobject)
        {
            Remove(jobject);
        }

        public static IntPtr NewString(string text)
        {
            return text == null ? IntPtr.Zero : Add(text);
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            return (string)Take(value, transfer);
        }

        public static IntPtr NewArray<T>(T[] array)
        {
            return array == null ? IntPtr.Zero : Add(array.Clone());
        }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var array = (Array)Take(array_ptr, transfer);
            if (array == null)
                return null;
            var copy = Array.CreateInstance(element_type, array.Length);
            Array.Copy(array, copy, array.Length);
            return copy;
        }

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            var array = (T[])Peek(src);
            Array.Copy(array, dest, Math.Min(array.Length, dest.Length));
        }

        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            var array = (T[])Peek(dest);
            Array.Copy(src, array, Math.Min(array.Length, src.Length));
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null || value.Handle == IntPtr.Zero ? IntPtr.Zero : NewGlobalRef(value.Handle);
        }

        internal static IntPtr Add(object value)
        {
            lock (references)
            {
                var handle = new IntPtr(++lastReference);
                references[handle] = value;
                return handle;
            }
        }

        internal static object Peek(IntPtr handle)
        {
            lock (references)
            {
                if (handle == IntPtr.Zero)
                    return null;
                if (!references.TryGetValue(handle, out var value))
                    throw new ArgumentException($"JNI reference 0x{handle.ToInt64():x} is not valid.", nameof(handle));
                return value;
            }
        }

        internal static object Take(IntPtr handle, JniHandleOwnership transfer)
        {
            var value = Peek(handle);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                Remove(handle);
            return value;
        }

        static void Remove(IntPtr handle)
        {
            lock (references)
                references.Remove(handle);
        }
    }
}
