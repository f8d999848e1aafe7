// Stand-in for the framework.
using System.Collections.Generic;

namespace Ixtetor.Vcp.Aspects;

public interface IAvoidDuplicateCrossCuttingConcerns
{
    List<string> AppliedCrossCuttingConcerns { get; }
}
