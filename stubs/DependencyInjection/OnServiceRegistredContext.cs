// Stand-in for the framework.
using System;

namespace Ixtetor.Vcp.DependencyInjection;

public class OnServiceRegistredContext : IOnServiceRegistredContext
{
    public TypeList Interceptors { get; } = new();

    public Type ImplementationType { get; }

    public OnServiceRegistredContext(Type implementationType)
    {
        ImplementationType = implementationType;
    }
}
