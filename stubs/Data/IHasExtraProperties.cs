// Stand-in for the framework.
using System.Collections.Generic;

namespace Ixtetor.Vcp.Data;

public interface IHasExtraProperties
{
    Dictionary<string, object?> ExtraProperties { get; }
}
