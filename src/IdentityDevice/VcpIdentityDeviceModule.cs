/*
 * Wires the device feature into the module system. It hooks every service registration so the
 * registrar can attach the interceptor, and it adds the device audit contributor to the auditing
 * options.
 */
using Ixtetor.Vcp.Application;
using Ixtetor.Vcp.Auditing;
using Ixtetor.Vcp.Modularity;
using Ixtetor.Vcp.Timing;
using Ixtetor.Vcp.IdentityDevice.DeviceClientInfo;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Vcp.IdentityDevice;

[DependsOn(
    typeof(IdentityDeviceAbstractionsModule),
    typeof(VcpAuditingModule),
    typeof(VcpTimingModule),
    typeof(VcpDddApplicationContractsModule)
    )]
public class VcpIdentityDeviceModule : VcpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        // Running in PreConfigureServices puts the hook in place before the services it must
        // inspect are registered.
        context.Services.OnRegistered(IdentityDeviceInterceptorRegistrar.RegisterIfNeeded);
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<VcpAuditingOptions>(options =>
        {
            options.Contributors.Add(new IdentityDeviceAuditLogContributor());
        });
    }
}
