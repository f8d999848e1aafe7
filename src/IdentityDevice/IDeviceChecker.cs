/*
 * Contract for checking the current device against activity, main-device and minimum-age
 * requirements.
 */
using System;
using System.Threading.Tasks;

namespace Ixtetor.Vcp.IdentityDevice;

public interface IDeviceChecker
{
    Task CheckAsync(bool isActive, bool isMain, TimeSpan? minAge);
}
