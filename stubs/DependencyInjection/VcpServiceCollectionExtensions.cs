// Stand-in for the framework.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Castle.DynamicProxy;
using Ixtetor.Vcp.DependencyInjection;
using Ixtetor.Vcp.DynamicProxy;
using Ixtetor.Vcp.Modularity;

namespace Microsoft.Extensions.DependencyInjection;

public static class VcpServiceCollectionExtensions
{
    private static readonly ProxyGenerator ProxyGenerator = new();
    private static readonly ConditionalWeakTable<IServiceCollection, List<Action<IOnServiceRegistredContext>>> RegistrationActions = new();

    public static void OnRegistered(this IServiceCollection services, Action<IOnServiceRegistredContext> registrationAction)
    {
        RegistrationActions.GetOrCreateValue(services).Add(registrationAction);
    }

    public static IServiceCollection AddApplication<TStartupModule>(this IServiceCollection services)
        where TStartupModule : VcpModule
    {
        var modules = new List<VcpModule>();
        AddModule(typeof(TStartupModule), modules);
        var context = new ServiceConfigurationContext(services);
        foreach (var module in modules)
        {
            module.Services = services;
            module.PreConfigureServices(context);
        }

        foreach (var assembly in modules.Select(module => module.GetType().Assembly).Distinct())
        {
            RegisterByConvention(services, assembly);
        }

        foreach (var module in modules)
        {
            module.ConfigureServices(context);
        }

        return services;
    }

    private static void AddModule(Type moduleType, List<VcpModule> modules)
    {
        if (modules.Any(module => module.GetType() == moduleType))
        {
            return;
        }

        foreach (var dependedType in moduleType.GetCustomAttributes<DependsOnAttribute>().SelectMany(attribute => attribute.DependedTypes))
        {
            AddModule(dependedType, modules);
        }

        modules.Add((VcpModule)Activator.CreateInstance(moduleType)!);
    }

    private static void RegisterByConvention(IServiceCollection services, Assembly assembly)
    {
        foreach (var type in assembly.GetTypes().Where(type => type.IsClass && !type.IsAbstract && typeof(ITransientDependency).IsAssignableFrom(type)))
        {
            var context = new OnServiceRegistredContext(type);
            foreach (var registrationAction in RegistrationActions.GetOrCreateValue(services))
            {
                registrationAction(context);
            }

            services.AddTransient(type);
            foreach (var serviceType in type.GetInterfaces())
            {
                services.AddTransient(serviceType, provider => context.Interceptors.Count == 0
                    ? provider.GetRequiredService(type)
                    : ProxyGenerator.CreateInterfaceProxyWithTarget(
                        serviceType,
                        provider.GetRequiredService(type),
                        context.Interceptors.Select(interceptorType => new CastleVcpInterceptorAdapter((VcpInterceptor)provider.GetRequiredService(interceptorType))).ToArray<IAsyncInterceptor>()));
            }
        }
    }
}
