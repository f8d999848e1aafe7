/*
 * Claim type names shared by the claim readers, the tests and the example.
 */
namespace Ixtetor.Vcp.IdentityDevice;

public static class IdentityDeviceClaimTypes
{
    public const string DeviceId = "device_id";

    public const string LocationInfo = "location_info";

    public const string DeviceInfo = "device_info";
}
