/*
 * Fills device fields on an audit record before other contribution work. It resolves the device
 * client info provider from the context's service provider and copies its device id, location and
 * device info into the audit info.
 */
using Ixtetor.Vcp.DependencyInjection;
using Ixtetor.Vcp.IdentityDevice.DeviceClientInfo;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Vcp.Auditing;

public class IdentityDeviceAuditLogContributor : AuditLogContributor, ITransientDependency
{
    public override void PreContribute(
        AuditLogContributionContext context)
    {
        var deviceClientInfoProvider = context.ServiceProvider.GetRequiredService<IDeviceClientInfoProvider>();

        // Each field is written only while it still reads null, so a value already stored on the
        // record wins over the provider's value.
        if (context.AuditInfo.GetDeviceId() == null)
        {
            context.AuditInfo.SetDeviceId(deviceClientInfoProvider.DeviceId);
        }

        if (context.AuditInfo.GetLocationInfo() == null)
        {
            context.AuditInfo.SetLocationInfo(deviceClientInfoProvider.LocationInfo);
        }

        if (context.AuditInfo.GetDeviceInfo() == null)
        {
            context.AuditInfo.SetDeviceInfo(deviceClientInfoProvider.DeviceInfo);
        }
    }
}
