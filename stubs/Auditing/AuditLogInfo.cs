// Stand-in for the framework.
using System.Collections.Generic;
using Ixtetor.Vcp.Data;

namespace Ixtetor.Vcp.Auditing;

public class AuditLogInfo : IHasExtraProperties
{
    public Dictionary<string, object?> ExtraProperties { get; } = new();
}
