/*
 * Carries the reflected method of an intercepted call to the device checking service.
 */
using System.Reflection;

namespace Ixtetor.Vcp.IdentityDevice;

public class MethodInvocationDeviceCheckerContext
{
    public MethodInfo Method { get; }

    public MethodInvocationDeviceCheckerContext(
        MethodInfo method)
    {
        Method = method;
    }
}
