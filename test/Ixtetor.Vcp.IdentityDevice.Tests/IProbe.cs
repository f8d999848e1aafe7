/*
 * Shared service type under which the tests resolve both probes to count proxies.
 */
namespace Ixtetor.Vcp.IdentityDevice.Tests;

public interface IProbe
{
}
