/*
 * Supplies the signed-in client's device id, location and description as nullable strings.
 */
namespace Ixtetor.Vcp.IdentityDevice.DeviceClientInfo;

public interface IDeviceClientInfoProvider
{
    string? DeviceId { get; }

    string? LocationInfo { get; }

    string? DeviceInfo { get; }
}
