/*
 * Holds the current Device in an AsyncLocal, so each async flow sees its own value. Change sets a
 * new device and returns a handle whose disposal restores the device that was current before, so
 * nested changes must be undone innermost first.
 */
using System;
using System.Threading;
using Ixtetor.Vcp.DependencyInjection;

namespace Ixtetor.Vcp.IdentityDevice.Devices;

public class CurrentDevice : ICurrentDevice, ITransientDependency
{
    // Static, since the class is transient.
    private static readonly AsyncLocal<Device?> Current = new();

    public Guid? Id => Current.Value?.Id;

    public IDisposable Change(Device? device)
    {
        var parent = Current.Value;
        Current.Value = device;
        return new DisposeAction(() => Current.Value = parent);
    }
}
