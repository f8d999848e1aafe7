/*
 * Checks the current user's device against the requested conditions and throws an authorization
 * exception with a code when one fails. It reads the device id from the current user and loads the
 * device through the device manager. It then tests activity, the main flag and minimum age in that
 * order, stopping at the first failure.
 */
using System;
using System.Threading.Tasks;
using Ixtetor.Vcp.Authorization;
using Ixtetor.Vcp.DependencyInjection;
using Ixtetor.Vcp.IdentityDevice.Devices;
using Ixtetor.Vcp.Timing;
using Ixtetor.Vcp.Users;

namespace Ixtetor.Vcp.IdentityDevice;

public class DeviceChecker : IDeviceChecker, ITransientDependency
{
    protected ICurrentUser CurrentUser { get; }
    protected IIdentityDeviceManager IdentityDeviceManager { get; }
    protected IClock Clock { get; }

    public DeviceChecker(
        ICurrentUser currentUser,
        IIdentityDeviceManager identityDeviceManager,
        IClock clock)
    {
        CurrentUser = currentUser;
        IdentityDeviceManager = identityDeviceManager;
        Clock = clock;
    }

    public async virtual Task CheckAsync(bool isActive, bool isMain, TimeSpan? minAge)
    {
        var deviceId = CurrentUser.FindDeviceId();

        if (!deviceId.HasValue)
        {
            // A missing device id and an unknown device share this code; only the unknown-device
            // case carries the id as data.
            throw new VcpAuthorizationException(code: "Ixtetor.IdentityDevice:010001");
        }

        var device = await IdentityDeviceManager.FindAsync(deviceId.Value, false);
        if (device == null)
        {
            throw new VcpAuthorizationException(code: "Ixtetor.IdentityDevice:010001")
                .WithData("DeviceId", deviceId.Value);
        }

        if (isActive)
        {
            // A null IsActive counts as false, so a device whose flag was never set fails this
            // check; the IsMain check below works the same way.
            if (!device.IsActive.GetValueOrDefault())
                throw new VcpAuthorizationException(code: "Ixtetor.IdentityDevice:010002")
                    .WithData("DeviceId", deviceId.Value);
        }

        if (isMain)
        {
            if (!device.IsMain.GetValueOrDefault())
                throw new VcpAuthorizationException(code: "Ixtetor.IdentityDevice:010003")
                    .WithData("DeviceId", deviceId.Value);
        }

        if (minAge.HasValue)
        {
            // Age is the clock's now minus the creation time, and a device with no creation time
            // always fails. Example: minAge of 7 days and a device created 3 days ago gives 3 days
            // < 7, so it throws.
            if (device.CreationTime == null || Clock.Now.Subtract(device.CreationTime.Value) < minAge.Value)
            {
                throw new VcpAuthorizationException(code: "Ixtetor.IdentityDevice:010004")
                    .WithData("DeviceId", deviceId.Value)
                    .WithData("MinAge", minAge.Value);
            }
        }
    }
}
