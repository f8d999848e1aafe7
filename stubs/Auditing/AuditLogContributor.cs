// Stand-in for the framework.
namespace Ixtetor.Vcp.Auditing;

public abstract class AuditLogContributor
{
    public virtual void PreContribute(AuditLogContributionContext context)
    {
    }
}
