/*
 * Probe that asks for the device check only through the IDeviceCheckEnabled marker, with no
 * attribute.
 */
using Ixtetor.Vcp.DependencyInjection;

namespace Ixtetor.Vcp.IdentityDevice.Tests;

public class DeviceCheckEnabledProbe : IProbe, IDeviceCheckEnabled, ITransientDependency
{
}
