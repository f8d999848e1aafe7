/*
 * Marker interface. The tests expect implementers to be proxied even without RequiresDevice.
 */
namespace Ixtetor.Vcp.IdentityDevice;

public interface IDeviceCheckEnabled
{
}
