// Stand-in of Java.Interop's JniPeerMembers: no JVM runs on this host. A binding's call of a Java class
// that has a stand-in (JavaClasses) goes to that stand-in; any other class fails on first use as a
// missing Java class does (see JNIEnv.FindClass).
using System;
using Android.Runtime;

namespace Java.Interop
{
    public class JniPeerMembers
    {
        JniType jniPeerType;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface = false)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }

        public Type ManagedPeerType { get; }

        /// <summary>
        /// The Java class, looked up on first use.
        /// </summary>
        public JniType JniPeerType => jniPeerType ?? (jniPeerType = new JniType(JniPeerTypeName));

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniInstanceFields InstanceFields { get; }

        public JniStaticFields StaticFields { get; }

        /// <summary>
        /// Runs a "name.signature" member of the Java class on the Java object behind self (null: static).
        /// </summary>
        internal unsafe object Invoke(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return JavaClasses.Invoke(JniPeerType.Class, Target(self), encodedMember, parameters);
        }

        internal void Set(string encodedMember, IJavaPeerable self, object value)
        {
            JavaClasses.Set(JniPeerType.Class, Target(self), encodedMember, value);
        }

        /// <summary>
        /// A returned Java object as a new local reference.
        /// </summary>
        internal static JniObjectReference Reference(object value)
        {
            return new JniObjectReference(value == null ? IntPtr.Zero : JNIEnv.Add(value));
        }

        static object Target(IJavaPeerable self) => self == null ? null : JNIEnv.Peek(self.PeerReference.Handle);
    }

    /// <summary>
    /// A loaded Java class.
    /// </summary>
    public sealed class JniType
    {
        public JniType(string classname)
        {
            PeerReference = new JniObjectReference(JNIEnv.FindClass(classname));
            Class = (Type)JNIEnv.Peek(PeerReference.Handle);
        }

        public JniObjectReference PeerReference { get; }

        /// <summary>
        /// The class's stand-in.
        /// </summary>
        internal Type Class { get; }
    }

    public sealed unsafe class JniInstanceMethods
    {
        readonly JniPeerMembers members;

        internal JniInstanceMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        /// <summary>
        /// Creates the Java object; its constructor runs here too, so FinishCreateInstance has nothing left to do.
        /// </summary>
        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            return JniPeerMembers.Reference(members.Invoke("<init>." + constructorSignature, null, parameters));
        }

        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
        }

        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            members.Invoke(encodedMember, self, parameters);
        }

        public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return (bool)members.Invoke(encodedMember, self, parameters);
        }

        public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return (int)members.Invoke(encodedMember, self, parameters);
        }

        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return JniPeerMembers.Reference(members.Invoke(encodedMember, self, parameters));
        }
    }

    public sealed unsafe class JniStaticMethods
    {
        readonly JniPeerMembers members;

        internal JniStaticMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters)
        {
            members.Invoke(encodedMember, null, parameters);
        }

        public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters)
        {
            return (bool)members.Invoke(encodedMember, null, parameters);
        }

        public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters)
        {
            return (int)members.Invoke(encodedMember, null, parameters);
        }

        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
        {
            return JniPeerMembers.Reference(members.Invoke(encodedMember, null, parameters));
        }
    }

    public sealed unsafe class JniInstanceFields
    {
        readonly JniPeerMembers members;

        internal JniInstanceFields(JniPeerMembers members)
        {
            this.members = members;
        }

        public bool GetBooleanValue(string encodedMember, IJavaPeerable self)
        {
            return (bool)members.Invoke(encodedMember, self, null);
        }

        public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self)
        {
            return JniPeerMembers.Reference(members.Invoke(encodedMember, self, null));
        }

        public void SetValue(string encodedMember, IJavaPeerable self, bool value)
        {
            members.Set(encodedMember, self, value);
        }

        public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value)
        {
            members.Set(encodedMember, self, JNIEnv.Peek(value.Handle));
        }
    }

    public sealed unsafe class JniStaticFields
    {
        readonly JniPeerMembers members;

        internal JniStaticFields(JniPeerMembers members)
        {
            this.members = members;
        }

        public int GetInt32Value(string encodedMember)
        {
            return (int)members.Invoke(encodedMember, null, null);
        }

        public JniObjectReference GetObjectValue(string encodedMember)
        {
            return JniPeerMembers.Reference(members.Invoke(encodedMember, null, null));
        }

        public void SetValue(string encodedMember, int value)
        {
            members.Set(encodedMember, null, value);
        }

        public void SetValue(string encodedMember, JniObjectReference value)
        {
            members.Set(encodedMember, null, JNIEnv.Peek(value.Handle));
        }
    }
}
