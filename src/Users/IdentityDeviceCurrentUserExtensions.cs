/*
 * Reads the device id claim as a Guid. The result is null when the claim is absent or not a valid
 * Guid; for example, "abc" gives null.
 */
using System;
using Ixtetor.Vcp.IdentityDevice;

namespace Ixtetor.Vcp.Users;

public static class IdentityDeviceCurrentUserExtensions
{
    public static Guid? FindDeviceId(this ICurrentUser currentUser)
    {
        return Guid.TryParse(currentUser.FindClaim(IdentityDeviceClaimTypes.DeviceId)?.Value, out var deviceId) ? deviceId : null;
    }
}
