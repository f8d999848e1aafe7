/*
 * Reads the current device id and swaps the current device for a disposable scope.
 */
using System;

namespace Ixtetor.Vcp.IdentityDevice.Devices;

public interface ICurrentDevice
{
    Guid? Id { get; }

    IDisposable Change(Device? device);
}
