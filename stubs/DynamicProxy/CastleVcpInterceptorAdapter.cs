// Stand-in for the framework.
using System;
using System.Threading.Tasks;
using Castle.DynamicProxy;

namespace Ixtetor.Vcp.DynamicProxy;

public class CastleVcpInterceptorAdapter : AsyncInterceptorBase
{
    private readonly VcpInterceptor _vcpInterceptor;

    public CastleVcpInterceptorAdapter(VcpInterceptor vcpInterceptor)
    {
        _vcpInterceptor = vcpInterceptor;
    }

    protected override Task InterceptAsync(IInvocation invocation, IInvocationProceedInfo proceedInfo, Func<IInvocation, IInvocationProceedInfo, Task> proceed)
    {
        return _vcpInterceptor.InterceptAsync(new CastleVcpMethodInvocationAdapter(invocation, () => proceed(invocation, proceedInfo)));
    }

    protected override async Task<TResult> InterceptAsync<TResult>(IInvocation invocation, IInvocationProceedInfo proceedInfo, Func<IInvocation, IInvocationProceedInfo, Task<TResult>> proceed)
    {
        TResult result = default!;
        await _vcpInterceptor.InterceptAsync(new CastleVcpMethodInvocationAdapter(invocation, async () => result = await proceed(invocation, proceedInfo)));
        return result;
    }
}
