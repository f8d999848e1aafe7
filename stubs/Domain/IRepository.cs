// Stand-in for the framework.
using System.Threading.Tasks;

namespace Ixtetor.Vcp.Domain;

public interface IRepository<TEntity, TKey>
    where TEntity : class, IEntity<TKey>
{
    Task<TEntity?> FindAsync(TKey id, bool includeDetails = true);

    Task<TEntity> InsertAsync(TEntity entity);
}
