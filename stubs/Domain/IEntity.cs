// Stand-in for the framework.
namespace Ixtetor.Vcp.Domain;

public interface IEntity<TKey>
{
    TKey Id { get; }
}
