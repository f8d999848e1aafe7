// Stand-in for the framework.
namespace Ixtetor.Vcp.Data;

public static class HasExtraPropertiesExtensions
{
    public static T? GetProperty<T>(this IHasExtraProperties source, string name)
    {
        return source.ExtraProperties.TryGetValue(name, out var value) ? (T?)value : default;
    }

    public static void SetProperty(this IHasExtraProperties source, string name, object? value)
    {
        source.ExtraProperties[name] = value;
    }
}
