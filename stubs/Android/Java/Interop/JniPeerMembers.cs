// Stand-in of Java.Interop's JniPeerMembers: no JVM runs on this host, so every member lookup
// first resolves the Java class, which fails as a missing Java class does (see JNIEnv.FindClass).
using System;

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
        /// Resolves a "name.signature" member of the Java class; the class lookup throws when the class is absent.
        /// </summary>
        internal JniObjectReference Resolve(string encodedMember)
        {
            return JniPeerType.GetMember(encodedMember);
        }
    }

    /// <summary>
    /// A loaded Java class.
    /// </summary>
    public sealed class JniType
    {
        public JniType(string classname)
        {
            PeerReference = new JniObjectReference(global::Android.Runtime.JNIEnv.FindClass(classname));
        }

        public JniObjectReference PeerReference { get; }

        internal JniObjectReference GetMember(string encodedMember)
        {
            throw new global::Java.Lang.NoSuchMethodError(encodedMember);
        }
    }

    public sealed unsafe class JniInstanceMethods
    {
        readonly JniPeerMembers members;

        internal JniInstanceMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            return members.Resolve("<init>." + constructorSignature);
        }

        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
            members.Resolve("<init>." + constructorSignature);
        }

        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            members.Resolve(encodedMember);
        }

        public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            members.Resolve(encodedMember);
            return false;
        }

        public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            members.Resolve(encodedMember);
            return 0;
        }

        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return members.Resolve(encodedMember);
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
            members.Resolve(encodedMember);
        }

        public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters)
        {
            members.Resolve(encodedMember);
            return false;
        }

        public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters)
        {
            members.Resolve(encodedMember);
            return 0;
        }

        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
        {
            return members.Resolve(encodedMember);
        }
    }

    public sealed class JniInstanceFields
    {
        readonly JniPeerMembers members;

        internal JniInstanceFields(JniPeerMembers members)
        {
            this.members = members;
        }

        public bool GetBooleanValue(string encodedMember, IJavaPeerable self)
        {
            members.Resolve(encodedMember);
            return false;
        }

        public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self)
        {
            return members.Resolve(encodedMember);
        }

        public void SetValue(string encodedMember, IJavaPeerable self, bool value)
        {
            members.Resolve(encodedMember);
        }

        public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value)
        {
            members.Resolve(encodedMember);
        }
    }

    public sealed class JniStaticFields
    {
        readonly JniPeerMembers members;

        internal JniStaticFields(JniPeerMembers members)
        {
            this.members = members;
        }

        public int GetInt32Value(string encodedMember)
        {
            members.Resolve(encodedMember);
            return 0;
        }

        public JniObjectReference GetObjectValue(string encodedMember)
        {
            return members.Resolve(encodedMember);
        }

        public void SetValue(string encodedMember, int value)
        {
            members.Resolve(encodedMember);
        }

        public void SetValue(string encodedMember, JniObjectReference value)
        {
            members.Resolve(encodedMember);
        }
    }
}
