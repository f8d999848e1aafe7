/*
 * Startup module for the example. Its DependsOn makes AddApplication load VcpIdentityDeviceModule
 * and that module's dependencies first.
 */
using Ixtetor.Vcp.IdentityDevice;
using Ixtetor.Vcp.Modularity;

namespace Ixtetor.Vcp.Example;

[DependsOn(typeof(VcpIdentityDeviceModule))]
public class ExampleModule : VcpModule
{
}
