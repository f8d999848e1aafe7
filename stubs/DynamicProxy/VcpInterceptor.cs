// Stand-in for the framework.
using System.Threading.Tasks;

namespace Ixtetor.Vcp.DynamicProxy;

public abstract class VcpInterceptor
{
    public abstract Task InterceptAsync(IVcpMethodInvocation invocation);
}
