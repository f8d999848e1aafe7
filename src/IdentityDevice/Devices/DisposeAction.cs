/*
 * Wraps an action so that disposing the object runs it. CurrentDevice uses it to restore the prior
 * device.
 */
using System;

namespace Ixtetor.Vcp.IdentityDevice.Devices;

public class DisposeAction : IDisposable
{
    private readonly Action _action;

    public DisposeAction(Action action)
    {
        _action = action;
    }

    public void Dispose()
    {
        _action();
    }
}
