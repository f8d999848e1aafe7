/*
 * Contract for running device checks for one intercepted method call, described by its context.
 */
using System.Threading.Tasks;

namespace Ixtetor.Vcp.IdentityDevice;

public interface IMethodInvocationDeviceCheckerService
{
    Task CheckAsync(MethodInvocationDeviceCheckerContext context);
}
