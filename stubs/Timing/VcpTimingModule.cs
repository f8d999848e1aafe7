// Stand-in for the framework.
using Ixtetor.Vcp.Modularity;

namespace Ixtetor.Vcp.Timing;

public class VcpTimingModule : VcpModule
{
}
