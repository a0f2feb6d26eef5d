// Stand-in of the Java classes behind the bindings (003): no JVM runs on this host, so a Java class that
// the app's jobs need is a C# class here marked [JavaClass] (the vendors' SDK stand-ins, Stubs.Android.Vendors).
// Its constructors, methods and fields marked [JavaMember] answer the JNI calls by their "name.signature" id;
// objects cross as handles of JNIEnv's reference table.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Field)]
    internal sealed class JavaMemberAttribute : Attribute
    {
        public JavaMemberAttribute(string id)
        {
            Id = id;
        }

        public string Id { get; }
    }

    internal static unsafe class JavaClasses
    {
        private static readonly Dictionary<string, Type> Classes = typeof(JavaClasses).Assembly.GetTypes()
            .Where(t => t.IsDefined(typeof(JavaClassAttribute), false))
            .ToDictionary(t => t.GetCustomAttribute<JavaClassAttribute>().Name);

        /// <summary>
        /// The stand-in of a Java class ("a/b/C" or "a.b.C"), or null when it has none.
        /// </summary>
        public static Type Find(string name) => name != null && Classes.TryGetValue(name.Replace('.', '/'), out var type) ? type : null;

        /// <summary>
        /// The Java class name of a stand-in's object.
        /// </summary>
        public static string NameOf(object value) => value.GetType().GetCustomAttribute<JavaClassAttribute>()?.Name;

        /// <summary>
        /// Runs a constructor or method, or reads a field, of a Java class; self is null for a static
        /// member or a constructor. A member the stand-in lacks fails as in Java.
        /// </summary>
        public static object Invoke(Type type, object self, string id, JniArgumentValue* parameters)
        {
            var member = Member(type, id);
            if (member is FieldInfo field)
                return field.GetValue(self);
            var types = ParameterTypes(id);
            var args = new object[types.Count];
            for (var i = 0; i < args.Length; i++)
            {
                args[i] = types[i] == 'Z' ? parameters[i].Int64 != 0
                    : types[i] == 'I' ? (int)parameters[i].Int64
                    : JNIEnv.Peek(parameters[i].Reference);
            }
            return Run(() => member is ConstructorInfo constructor ? constructor.Invoke(args) : ((MethodInfo)member).Invoke(self, args));
        }

        public static void Set(Type type, object self, string id, object value) => ((FieldInfo)Member(type, id)).SetValue(self, value);

        /// <summary>
        /// Java calling a C# object handed to it (a listener): the method bound to that Java name and
        /// signature by its [Register] attribute.
        /// </summary>
        public static void Call(IJavaObject target, string name, string signature, params object[] args)
        {
            var method = target.GetType().GetInterfaces().SelectMany(i => i.GetMethods()).First(m =>
                m.GetCustomAttribute<RegisterAttribute>() is RegisterAttribute register && register.Name == name && register.Signature == signature);
            Run(() => method.Invoke(target, args));
        }

        private static MemberInfo Member(Type type, string id) =>
            type.GetMembers(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
                .FirstOrDefault(m => m.GetCustomAttribute<JavaMemberAttribute>()?.Id == id)
            ?? throw new Java.Lang.NoSuchMethodError(id);

        /// <summary>
        /// The first character of each parameter's type in a "name.(...)R" id: Z, I, L or [.
        /// </summary>
        private static List<char> ParameterTypes(string id)
        {
            var types = new List<char>();
            var start = id.IndexOf('(');
            for (var i = start + 1; start >= 0 && id[i] != ')'; i++)
            {
                types.Add(id[i]);
                while (id[i] == '[')
                    i++;
                if (id[i] == 'L')
                    i = id.IndexOf(';', i);
            }
            return types;
        }

        /// <summary>
        /// A Java exception thrown by the stand-in reaches the binding's caller as itself.
        /// </summary>
        private static object Run(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
