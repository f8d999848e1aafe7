using System;

namespace Ixtetor.Vcp.IdentityDevice;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
public class RequiresDeviceAttribute : Attribute
{
    public bool IsActive { get; set; }

    public bool IsMain { get; set; }

    public TimeSpan? MinAge { get; }

    public RequiresDeviceAttribute()
    {
    }

    /// <summary>
    /// Attribute syntax cannot set a TimeSpan, so the minimum age is given in days.
    /// </summary>
    public RequiresDeviceAttribute(int minAgeInDays)
    {
        MinAge = TimeSpan.FromDays(minAgeInDays);
    }
}
