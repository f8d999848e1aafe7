/*
 * Decides at service registration time whether an implementation type gets the device interceptor.
 * A type qualifies if it is not in the proxy ignore list and meets one of three tests. It
 * implements IDeviceCheckEnabled, carries RequiresDeviceAttribute itself or by inheritance, or has
 * an instance method, public or not, that carries it.
 */
using System;
using System.Linq;
using System.Reflection;
using Ixtetor.Vcp.Aspects;
using Ixtetor.Vcp.DependencyInjection;
using Ixtetor.Vcp.DynamicProxy;

namespace Ixtetor.Vcp.IdentityDevice;

public static class IdentityDeviceInterceptorRegistrar
{
    public static void RegisterIfNeeded(IOnServiceRegistredContext context)
    {
        if (ShouldIntercept(context.ImplementationType))
        {
            context.Interceptors.TryAdd<IdentityDeviceInterceptor>();
        }
    }

    private static bool ShouldIntercept(Type type)
    {
        if (DynamicProxyIgnoreTypes.Contains(type))
        {
            return false;
        }

        if (typeof(IDeviceCheckEnabled).IsAssignableFrom(type))
        {
            return true;
        }

        if (type.IsDefined(typeof(RequiresDeviceAttribute), true) || AnyMethodHasRequiresDeviceAttribute(type))
        {
            return true;
        }

        return false;
    }

    private static bool AnyMethodHasRequiresDeviceAttribute(Type implementationType)
    {
        // Static methods are not scanned, so an attribute placed only on a static method does not
        // cause interception.
        return implementationType.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Any(HasRequiresDeviceAttribute);
    }

    private static bool HasRequiresDeviceAttribute(MemberInfo methodInfo)
    {
        return methodInfo.IsDefined(typeof(RequiresDeviceAttribute), true);
    }
}
