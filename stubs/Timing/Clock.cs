// Stand-in for the framework.
using System;
using Ixtetor.Vcp.DependencyInjection;

namespace Ixtetor.Vcp.Timing;

public class Clock : IClock, ITransientDependency
{
    public DateTime Now => DateTime.Now;
}
