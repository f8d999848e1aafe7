/*
 * Two boolean settings, one for device checking and one for applying the current device.
 */
namespace Ixtetor.Vcp.IdentityDevice;

public class VcpIdentityDeviceOptions
{
    public bool DeviceCheckEnabled { get; set; }

    public bool ApplyCurrentDevice { get; set; }
}
