// Stand-in for the framework.
using System.Collections.Generic;

namespace Ixtetor.Vcp.Auditing;

public class VcpAuditingOptions
{
    public List<AuditLogContributor> Contributors { get; } = new();
}
