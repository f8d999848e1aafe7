/*
 * Module that declares a dependency on VcpDddDomainModule, so AddApplication loads that module
 * first.
 */
using Ixtetor.Vcp.Domain;
using Ixtetor.Vcp.Modularity;

namespace Ixtetor.Vcp.IdentityDevice;

[DependsOn(typeof(VcpDddDomainModule))]
public class IdentityDeviceAbstractionsModule : VcpModule
{
}
