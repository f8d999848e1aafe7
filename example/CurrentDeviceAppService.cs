/*
 * Returns the id of the device that is current for the call, read from the injected
 * ICurrentDevice. The class-level RequiresDevice attribute, with IsActive set, asks for the
 * active-device check on its methods.
 */
using System;
using System.Threading.Tasks;
using Ixtetor.Vcp.DependencyInjection;
using Ixtetor.Vcp.IdentityDevice;
using Ixtetor.Vcp.IdentityDevice.Devices;

namespace Ixtetor.Vcp.Example;

[RequiresDevice(IsActive = true)]
public class CurrentDeviceAppService : ICurrentDeviceAppService, ITransientDependency
{
    private readonly ICurrentDevice _currentDevice;

    public CurrentDeviceAppService(ICurrentDevice currentDevice)
    {
        _currentDevice = currentDevice;
    }

    public Task<Guid?> GetCurrentDeviceIdAsync()
    {
        return Task.FromResult(_currentDevice.Id);
    }
}
