// Stand-in for the framework: the signed-in user, from Thread.CurrentPrincipal set by the host.
using System.Security.Claims;
using System.Threading;
using Ixtetor.Vcp.DependencyInjection;

namespace Ixtetor.Vcp.Users;

public class CurrentUser : ICurrentUser, ITransientDependency
{
    public Claim? FindClaim(string claimType)
    {
        return (Thread.CurrentPrincipal as ClaimsPrincipal)?.FindFirst(claimType);
    }
}
