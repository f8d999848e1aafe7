/*
 * Startup module for the tests, loading VcpIdentityDeviceModule and its dependencies.
 */
using Ixtetor.Vcp.Modularity;

namespace Ixtetor.Vcp.IdentityDevice.Tests;

[DependsOn(typeof(VcpIdentityDeviceModule))]
public class TestModule : VcpModule
{
}
