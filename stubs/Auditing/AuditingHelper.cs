// Stand-in for the framework.
using System;
using Ixtetor.Vcp.DependencyInjection;
using Microsoft.Extensions.Options;

namespace Ixtetor.Vcp.Auditing;

public class AuditingHelper : ITransientDependency
{
    private readonly IServiceProvider _serviceProvider;
    private readonly VcpAuditingOptions _options;

    public AuditingHelper(IServiceProvider serviceProvider, IOptions<VcpAuditingOptions> options)
    {
        _serviceProvider = serviceProvider;
        _options = options.Value;
    }

    public AuditLogInfo CreateAuditLogInfo()
    {
        var auditInfo = new AuditLogInfo();
        var context = new AuditLogContributionContext(_serviceProvider, auditInfo);
        foreach (var contributor in _options.Contributors)
        {
            contributor.PreContribute(context);
        }

        return auditInfo;
    }
}
