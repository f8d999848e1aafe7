// Stand-in for the framework.
using System;
using System.Collections.Generic;

namespace Ixtetor.Vcp.DependencyInjection;

public class TypeList : List<Type>
{
    public void TryAdd<T>()
    {
        if (!Contains(typeof(T)))
        {
            Add(typeof(T));
        }
    }
}
