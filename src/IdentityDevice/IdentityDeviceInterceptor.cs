/*
 * Wraps intercepted calls so that device requirements are checked first and the call then runs
 * with the current device set to the user's device. InterceptAsync runs the check unless the
 * target already has the DeviceChecking concern applied, and in both cases it then hands off to
 * ProceedWithCurrentDeviceAsync. Each of the two steps creates its own service scope to resolve
 * the services it needs.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Ixtetor.Vcp.Aspects;
using Ixtetor.Vcp.DependencyInjection;
using Ixtetor.Vcp.DynamicProxy;
using Ixtetor.Vcp.IdentityDevice.Devices;
using Ixtetor.Vcp.Users;

namespace Ixtetor.Vcp.IdentityDevice;

public class IdentityDeviceInterceptor : VcpInterceptor, ITransientDependency
{
    private readonly IServiceScopeFactory _serviceScopeFactory;

    public IdentityDeviceInterceptor(IServiceScopeFactory serviceScopeFactory)
    {
        _serviceScopeFactory = serviceScopeFactory;
    }

    public async override Task InterceptAsync(IVcpMethodInvocation invocation)
    {
        if (VcpCrossCuttingConcerns.IsApplied(invocation.TargetObject, "DeviceChecking"))
        {
            // When the concern is already applied, only the check is skipped; the device switch
            // below still happens.
            await ProceedWithCurrentDeviceAsync(invocation);
            return;
        }

        await CheckDeviceAsync(invocation);

        await ProceedWithCurrentDeviceAsync(invocation);
    }

    protected virtual async Task ProceedWithCurrentDeviceAsync(IVcpMethodInvocation invocation)
    {
        // A target that already has the CurrentDevice concern applied proceeds without any device
        // lookup.
        if (VcpCrossCuttingConcerns.IsApplied(invocation.TargetObject, "CurrentDevice"))
        {
            await invocation.ProceedAsync();
            return;
        }

        using (var scope = _serviceScopeFactory.CreateScope())
        {
            var currentUser = scope.ServiceProvider.GetRequiredService<ICurrentUser>();
            var deviceId = currentUser.FindDeviceId();
            if (deviceId.HasValue)
            {
                var identityDeviceManager = scope.ServiceProvider.GetRequiredService<IIdentityDeviceManager>();
                var currentDevice = scope.ServiceProvider.GetRequiredService<ICurrentDevice>();
                var device = await identityDeviceManager.FindAsync(deviceId.Value, true);
                // The device is switched only when its id differs from the current one; a lookup
                // that finds nothing yields a null id in this comparison.
                if (device?.Id != currentDevice.Id)
                {
                    // The using block ties the lifetime of the device change to this single call.
                    using (currentDevice.Change(device))
                    {
                        await invocation.ProceedAsync();
                        return;
                    }
                }
            }
        }

        // Reached when the user has no device id or the found device is already current, after the
        // scope has been disposed.
        await invocation.ProceedAsync();
    }

    protected virtual async Task CheckDeviceAsync(IVcpMethodInvocation invocation)
    {
        using (var scope = _serviceScopeFactory.CreateScope())
        {
            // Any exception thrown by the checker propagates out of InterceptAsync, so the
            // intercepted call never proceeds.
            await scope.ServiceProvider
                .GetRequiredService<IMethodInvocationDeviceCheckerService>()
                .CheckAsync(
                    new MethodInvocationDeviceCheckerContext(
                        invocation.Method
                    )
                );
        }
    }
}
