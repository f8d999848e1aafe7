// Stand-in for the framework.
namespace Ixtetor.Vcp.DependencyInjection;

public interface ITransientDependency
{
}
