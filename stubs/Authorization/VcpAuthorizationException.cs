// Stand-in for the framework.
using System;

namespace Ixtetor.Vcp.Authorization;

public class VcpAuthorizationException : Exception
{
    public string? Code { get; }

    public VcpAuthorizationException(string? message = null, string? code = null)
        : base(message)
    {
        Code = code;
    }

    public VcpAuthorizationException WithData(string name, object value)
    {
        Data[name] = value;
        return this;
    }
}
