// Stand-in for the framework.
using System;

namespace Ixtetor.Vcp.Timing;

public interface IClock
{
    DateTime Now { get; }
}
