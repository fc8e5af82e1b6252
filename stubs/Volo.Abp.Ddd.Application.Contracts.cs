// Stand-in for Volo.Abp.Ddd.Application.Contracts; its module registers the in-memory repository.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Data;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Modularity;

namespace Volo.Abp.Application
{
    public class AbpDddApplicationContractsModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            // This stub's module registers an in-memory repository as a singleton per entity type;
            // ABP's contracts module registers no repositories.
            context.Services.AddSingleton(typeof(IRepository<,>), typeof(InMemoryRepository<,>));
        }
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class FullAuditedEntityDto<TKey>
    {
        public TKey Id { get; set; } = default!;
        public DateTime CreationTime { get; set; }
    }

    public class ExtensibleFullAuditedEntityDto<TKey> : FullAuditedEntityDto<TKey>, IHasExtraProperties
    {
        public ExtraPropertyDictionary ExtraProperties { get; set; } = new();
    }

    public class PagedAndSortedResultRequestDto
    {
        public int SkipCount { get; set; }
        public int MaxResultCount { get; set; } = 10;
        public string? Sorting { get; set; }
    }

    public class PagedResultDto<T>(long totalCount, IReadOnlyList<T> items)
    {
        public long TotalCount { get; } = totalCount;
        public IReadOnlyList<T> Items { get; } = items;
    }
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService : IRemoteService
    {
    }

    public interface ICrudAppService<TEntityDto, TKey, TGetListInput, TCreateUpdateInput> : IApplicationService
    {
        Task<TEntityDto> GetAsync(TKey id);
        Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input);
        Task<TEntityDto> CreateAsync(TCreateUpdateInput input);
        Task<TEntityDto> UpdateAsync(TKey id, TCreateUpdateInput input);
        Task DeleteAsync(TKey id);
    }
}
