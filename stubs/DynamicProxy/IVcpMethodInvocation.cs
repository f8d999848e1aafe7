// Stand-in for the framework.
using System.Reflection;
using System.Threading.Tasks;

namespace Ixtetor.Vcp.DynamicProxy;

public interface IVcpMethodInvocation
{
    object TargetObject { get; }

    MethodInfo Method { get; }

    Task ProceedAsync();
}
