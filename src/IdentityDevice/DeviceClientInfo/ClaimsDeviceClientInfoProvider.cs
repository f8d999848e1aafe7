/*
 * Reads the device id, location and device description from the current user's claims, by the
 * names in IdentityDeviceClaimTypes. Each property is looked up afresh on every access and is null
 * when the principal lacks that claim. DeviceId stays a raw string here; FindDeviceId is the
 * variant that parses it.
 */
using Ixtetor.Vcp.DependencyInjection;
using Ixtetor.Vcp.Users;

namespace Ixtetor.Vcp.IdentityDevice.DeviceClientInfo;

public class ClaimsDeviceClientInfoProvider : IDeviceClientInfoProvider, ITransientDependency
{
    protected ICurrentUser CurrentUser { get; }

    public ClaimsDeviceClientInfoProvider(ICurrentUser currentUser)
    {
        CurrentUser = currentUser;
    }

    public string? DeviceId => CurrentUser.FindClaim(IdentityDeviceClaimTypes.DeviceId)?.Value;

    public string? LocationInfo => CurrentUser.FindClaim(IdentityDeviceClaimTypes.LocationInfo)?.Value;

    public string? DeviceInfo => CurrentUser.FindClaim(IdentityDeviceClaimTypes.DeviceInfo)?.Value;
}
