// Stand-in for the framework.
using System;

namespace Ixtetor.Vcp.DynamicProxy;

public static class DynamicProxyIgnoreTypes
{
    public static bool Contains(Type type)
    {
        return typeof(VcpInterceptor).IsAssignableFrom(type);
    }
}
