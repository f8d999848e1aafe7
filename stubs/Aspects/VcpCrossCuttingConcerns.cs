// Stand-in for the framework.
namespace Ixtetor.Vcp.Aspects;

public static class VcpCrossCuttingConcerns
{
    public static bool IsApplied(object obj, string concern)
    {
        return obj is IAvoidDuplicateCrossCuttingConcerns target && target.AppliedCrossCuttingConcerns.Contains(concern);
    }
}
