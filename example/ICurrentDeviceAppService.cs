/*
 * Contract the example resolves. Registration by convention maps it to CurrentDeviceAppService,
 * possibly behind an interception proxy.
 */
using System;
using System.Threading.Tasks;

namespace Ixtetor.Vcp.Example;

public interface ICurrentDeviceAppService
{
    Task<Guid?> GetCurrentDeviceIdAsync();
}
