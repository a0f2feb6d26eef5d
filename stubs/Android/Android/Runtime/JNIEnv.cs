// Stand-in of Mono.Android's JNIEnv: no JVM runs on this host. Java objects (strings, arrays, streams,
// the objects of the Java class stand-ins, C# objects handed to Java) are kept in a managed reference
// table; a Java class with no stand-in (Java.Interop.JavaClasses) fails as a missing Java class does
// (Java.Lang.ClassNotFoundException).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        static readonly Dictionary<IntPtr, object> references = new Dictionary<IntPtr, object>();
        static readonly ConditionalWeakTable<object, IJavaObject> peers = new ConditionalWeakTable<object, IJavaObject>();
        static long lastReference;

        /// <summary>
        /// Looks up a Java class: only the classes that have a stand-in are loaded on this host.
        /// </summary>
        public static IntPtr FindClass(string classname)
        {
            return Add(Java.Interop.JavaClasses.Find(classname) ?? throw new Java.Lang.ClassNotFoundException(classname?.Replace('/', '.')));
        }

        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] constructorParameters)
        {
            // This returns the class handle rather than a new object, and FinishCreateInstance
            // only looks the class up again.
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
            // This always returns false, whereas JNI answers true for an instance of the class.
            return false;
        }

        public static IntPtr GetMethodID(IntPtr jclass, string name, string signature)
        {
            // This always throws, so no Java method can be looked up in this stub.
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

        /// <summary>
        /// The managed peer of a Java object: a C# object is its own; a stand-in's object always gets the
        /// same one, made at first sight as the binding type registered for its Java class (else the type
        /// asked for).
        /// </summary>
        internal static IJavaObject GetPeer(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            var value = Peek(handle);
            if (value == null)
                return null;
            if (!(value is IJavaObject peer) && !peers.TryGetValue(value, out peer))
            {
                var name = Java.Interop.JavaClasses.NameOf(value);
                var peerType = type.Assembly.GetTypes().FirstOrDefault(t => name != null && !t.IsInterface && type.IsAssignableFrom(t)
                    && t.GetCustomAttribute<RegisterAttribute>(false)?.Name == name) ?? type;
                peer = (IJavaObject)Activator.CreateInstance(peerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null, new object[] { Add(value), JniHandleOwnership.TransferLocalRef }, null);
            }
            if (transfer != JniHandleOwnership.DoNotTransfer)
                Remove(handle);
            return peer;
        }

        internal static void SetPeer(IntPtr handle, IJavaObject peer)
        {
            var value = Peek(handle);
            peers.Remove(value);
            peers.Add(value, peer);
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
