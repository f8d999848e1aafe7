// Stand-in for the framework.
using Ixtetor.Vcp.Modularity;

namespace Ixtetor.Vcp.Application;

public class VcpDddApplicationContractsModule : VcpModule
{
}
