/*
 * Finds devices by handing the id and includeDetails straight to the injected Guid-keyed
 * repository. It has neither RequiresDevice nor IDeviceCheckEnabled, and the tests expect it to be
 * resolved without a proxy.
 */
using System;
using System.Threading.Tasks;
using Ixtetor.Vcp.DependencyInjection;
using Ixtetor.Vcp.Domain;

namespace Ixtetor.Vcp.IdentityDevice.Devices;

public class IdentityDeviceManager : IIdentityDeviceManager, ITransientDependency
{
    protected IRepository<Device, Guid> DeviceRepository { get; }

    public IdentityDeviceManager(IRepository<Device, Guid> deviceRepository)
    {
        DeviceRepository = deviceRepository;
    }

    public virtual Task<Device?> FindAsync(Guid id, bool includeDetails)
    {
        return DeviceRepository.FindAsync(id, includeDetails);
    }
}
