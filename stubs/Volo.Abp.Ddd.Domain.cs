// Stand-in for Volo.Abp.Ddd.Domain: an in-memory repository in place of a database. As under a unit of
// work, a change to an entity that was read is kept.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Domain.Entities
{
    public class EntityNotFoundException(Type entityType, object? id)
        : AbpException($"There is no entity {entityType.FullName} with id {id}");
}

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity, TKey> where TEntity : FullAuditedEntityDto<TKey>
    {
        Task<IQueryable<TEntity>> GetQueryableAsync();
        Task<TEntity?> FindAsync(TKey id);
        Task<TEntity> GetAsync(TKey id);
        Task<TEntity> InsertAsync(TEntity entity);
        Task DeleteAsync(TKey id);
    }

    public class InMemoryRepository<TEntity, TKey> : IRepository<TEntity, TKey>
        where TEntity : FullAuditedEntityDto<TKey>
        where TKey : notnull
    {
        private readonly ConcurrentDictionary<TKey, TEntity> _entities = new();

        public Task<IQueryable<TEntity>> GetQueryableAsync() => Task.FromResult(_entities.Values.AsQueryable());

        public Task<TEntity?> FindAsync(TKey id) => Task.FromResult(_entities.GetValueOrDefault(id));

        public async Task<TEntity> GetAsync(TKey id) =>
            await FindAsync(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);

        public Task<TEntity> InsertAsync(TEntity entity)
        {
            // Stamps CreationTime itself and overwrites any entity with the same Id, where a
            // database-backed ABP repository would reject the duplicate key.
            entity.CreationTime = DateTime.Now;
            _entities[entity.Id] = entity;
            return Task.FromResult(entity);
        }

        public Task DeleteAsync(TKey id) => Task.FromResult(_entities.TryRemove(id, out _));
    }
}
