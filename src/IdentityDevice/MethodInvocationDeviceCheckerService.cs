/*
 * Turns device attributes on a called method into device checks. Unless the method carries
 * DisableDeviceCheckAttribute, it collects RequiresDeviceAttribute instances from the method and,
 * for public methods, from the declaring type. It then runs IDeviceChecker once per attribute in
 * turn, and the first failing check throws and stops the rest.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Ixtetor.Vcp.DependencyInjection;

namespace Ixtetor.Vcp.IdentityDevice;

public class MethodInvocationDeviceCheckerService : IMethodInvocationDeviceCheckerService, ITransientDependency
{
    private readonly IDeviceChecker _deviceChecker;

    public MethodInvocationDeviceCheckerService(
        IDeviceChecker deviceChecker)
    {
        _deviceChecker = deviceChecker;
    }

    public async Task CheckAsync(MethodInvocationDeviceCheckerContext context)
    {
        if (IsDeviceCheckDisabled(context))
        {
            return;
        }

        foreach (var attribute in GetRequiredDeviceAttributes(context.Method))
        {
            await _deviceChecker.CheckAsync(attribute.IsActive, attribute.IsMain, attribute.MinAge);
        }
    }

    protected virtual bool IsDeviceCheckDisabled(MethodInvocationDeviceCheckerContext context)
    {
        // The disable attribute wins even when the same method also carries requirements.
        return context.Method.GetCustomAttributes(true).OfType<DisableDeviceCheckAttribute>().Any();
    }

    protected virtual IEnumerable<RequiresDeviceAttribute> GetRequiredDeviceAttributes(MethodInfo methodInfo)
    {
        var attributes = methodInfo.GetCustomAttributes(true).OfType<RequiresDeviceAttribute>();

        // Class-level requirements apply only to public methods; Union drops attributes that are
        // equal by value, so an identical requirement on both method and class runs once.
        if (methodInfo.IsPublic)
        {
            attributes = attributes.Union(
                methodInfo.DeclaringType.GetCustomAttributes(true).OfType<RequiresDeviceAttribute>()
            );
        }

        return attributes;
    }
}
