// Stand-in for the framework.
using System;

namespace Ixtetor.Vcp.DependencyInjection;

public interface IOnServiceRegistredContext
{
    TypeList Interceptors { get; }

    Type ImplementationType { get; }
}
