// Stand-in for the framework.
using System.Security.Claims;

namespace Ixtetor.Vcp.Users;

public interface ICurrentUser
{
    Claim? FindClaim(string claimType);
}
