using System;
using System.Collections.Generic;
using System.Linq;
using JalbeVio.Wrapper.Logging.Services;
using Xamarin.Forms.Internals;

namespace JalbeVio.Wrapper.Ioc
{
    /// <summary>
    /// Start-up registrations; once built, DependencyService.Resolve creates registered types
    /// through their widest constructor whose parameter types are all registered, filling each
    /// parameter the same way.
    /// </summary>
    public static class IocContainer
    {
        private static readonly Dictionary<Type, Type> Registrations = new Dictionary<Type, Type>();
        private static readonly Dictionary<Type, object> Singletons = new Dictionary<Type, object>();

        /// <summary>
        /// One log service for the whole app: it owns the NLog configuration and its folders.
        /// </summary>
        private static readonly Type[] SingletonServices = { typeof(ILogService) };

        public static void RegisterType<TService, TImpl>() where TImpl : TService
        {
            Registrations[typeof(TService)] = typeof(TImpl);
        }

        public static void RegisterType<T>()
        {
            Registrations[typeof(T)] = typeof(T);
        }

        /// <summary>
        /// Types that are not registered resolve to null, so DependencyService falls back to its own
        /// registrations.
        /// </summary>
        public static void BuildContainer()
        {
            DependencyResolver.ResolveUsing(type => Resolve(type));
        }

        private static object Resolve(Type service)
        {
            if (!Registrations.TryGetValue(service, out var implementation))
                return null;

            if (!SingletonServices.Contains(service))
                return Create(implementation);

            lock (Singletons)
            {
                if (!Singletons.TryGetValue(service, out var instance))
                    Singletons[service] = instance = Create(implementation);
                return instance;
            }
        }

        private static object Create(Type implementation)
        {
            var constructor = implementation.GetConstructors()
                .Where(c => c.GetParameters().All(p => Registrations.ContainsKey(p.ParameterType)))
                .OrderByDescending(c => c.GetParameters().Length).First();
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }
    }
}
