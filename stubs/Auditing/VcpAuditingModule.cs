// Stand-in for the framework.
using Ixtetor.Vcp.Modularity;

namespace Ixtetor.Vcp.Auditing;

public class VcpAuditingModule : VcpModule
{
}
