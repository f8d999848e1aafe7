/*
 * Contract the tests call through the proxy. Its three methods meet the device check in different
 * ways.
 */
using System;
using System.Threading.Tasks;

namespace Ixtetor.Vcp.IdentityDevice.Tests;

public interface ITestService
{
    Task<Guid?> GetCurrentDeviceIdAsync();

    Task<Guid?> GetWithCheckDisabledAsync();

    Task<Guid?> GetThroughNonPublicMethodAsync();
}
