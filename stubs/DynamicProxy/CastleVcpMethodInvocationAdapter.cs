// Stand-in for the framework.
using System;
using System.Reflection;
using System.Threading.Tasks;
using Castle.DynamicProxy;

namespace Ixtetor.Vcp.DynamicProxy;

public class CastleVcpMethodInvocationAdapter : IVcpMethodInvocation
{
    private readonly IInvocation _invocation;
    private readonly Func<Task> _proceed;

    public CastleVcpMethodInvocationAdapter(IInvocation invocation, Func<Task> proceed)
    {
        _invocation = invocation;
        _proceed = proceed;
    }

    public object TargetObject => _invocation.InvocationTarget!;

    // The class's own method, not the interface's: the checker reads its attributes.
    public MethodInfo Method => _invocation.MethodInvocationTarget!;

    public Task ProceedAsync()
    {
        return _proceed();
    }
}
