/*
 * Device-guarded test service whose methods all return the current device id. A test can therefore
 * see both whether a call passed the check and whether the device was set. The concerns list lets
 * a test mark the device check as already applied.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ixtetor.Vcp.Aspects;
using Ixtetor.Vcp.DependencyInjection;
using Ixtetor.Vcp.IdentityDevice.Devices;

namespace Ixtetor.Vcp.IdentityDevice.Tests;

[RequiresDevice(IsActive = true)]
public class TestService : ITestService, IAvoidDuplicateCrossCuttingConcerns, ITransientDependency
{
    private readonly ICurrentDevice _currentDevice;

    public TestService(ICurrentDevice currentDevice)
    {
        _currentDevice = currentDevice;
    }

    public List<string> AppliedCrossCuttingConcerns { get; } = new();

    public Task<Guid?> GetCurrentDeviceIdAsync()
    {
        return Task.FromResult(_currentDevice.Id);
    }

    [DisableDeviceCheck]
    public Task<Guid?> GetWithCheckDisabledAsync()
    {
        return Task.FromResult(_currentDevice.Id);
    }

    /// <summary>
    /// This is an explicit implementation, so it is private on the class. The tests expect it to
    /// bypass the class-level check.
    /// </summary>
    Task<Guid?> ITestService.GetThroughNonPublicMethodAsync()
    {
        return Task.FromResult(_currentDevice.Id);
    }
}
