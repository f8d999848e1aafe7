/*
 * Looks up a stored device by id. The result is null when none matches.
 */
using System;
using System.Threading.Tasks;

namespace Ixtetor.Vcp.IdentityDevice.Devices;

public interface IIdentityDeviceManager
{
    Task<Device?> FindAsync(Guid id, bool includeDetails);
}
