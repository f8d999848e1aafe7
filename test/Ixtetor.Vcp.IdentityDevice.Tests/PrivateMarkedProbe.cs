/*
 * Probe whose only RequiresDevice attribute sits on a private method. The tests expect it to be
 * proxied.
 */
using Ixtetor.Vcp.DependencyInjection;

namespace Ixtetor.Vcp.IdentityDevice.Tests;

public class PrivateMarkedProbe : IProbe, ITransientDependency
{
    [RequiresDevice]
    private void Check()
    {
    }
}
