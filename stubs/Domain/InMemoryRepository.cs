// Stand-in for the framework: an in-memory repository in place of the database.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixtetor.Vcp.Domain;

public class InMemoryRepository<TEntity, TKey> : IRepository<TEntity, TKey>
    where TEntity : class, IEntity<TKey>
    where TKey : notnull
{
    private readonly ConcurrentDictionary<TKey, TEntity> _entities = new();

    public Task<TEntity?> FindAsync(TKey id, bool includeDetails = true)
    {
        return Task.FromResult(_entities.GetValueOrDefault(id));
    }

    public Task<TEntity> InsertAsync(TEntity entity)
    {
        _entities[entity.Id] = entity;
        return Task.FromResult(entity);
    }
}
