// Stand-in for Volo.Abp.Ddd.Application.Contracts, which NuGet does not serve here:
// only the members that this project calls.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Modularity;

namespace Volo.Abp.Application
{
    public class AbpDddApplicationContractsModule : AbpModule
    {
    }
}

namespace Volo.Abp.Application.Dtos
{
    [Serializable]
    public class EntityDto<TKey>
    {
        public TKey Id { get; set; }
    }

    [Serializable]
    public class FullAuditedEntityDto<TKey> : EntityDto<TKey>
    {
    }

    [Serializable]
    public class PagedAndSortedResultRequestDto
    {
        /// <summary>
        /// Order of the list, such as "Name desc"; empty leaves it to the service.
        /// </summary>
        public string Sorting { get; set; }

        public int SkipCount { get; set; }

        public int MaxResultCount { get; set; } = 10;
    }

    [Serializable]
    public class ListResultDto<T>
    {
        public IReadOnlyList<T> Items { get; set; }

        public ListResultDto(IReadOnlyList<T> items)
        {
            Items = items;
        }
    }

    [Serializable]
    public class PagedResultDto<T> : ListResultDto<T>
    {
        /// <summary>
        /// How many there are in all, not only on this page.
        /// </summary>
        public long TotalCount { get; set; }

        public PagedResultDto(long totalCount, IReadOnlyList<T> items)
            : base(items)
        {
            TotalCount = totalCount;
        }
    }
}

namespace Volo.Abp.Application.Services
{
    public interface ICrudAppService<TEntityDto, in TKey, in TGetListInput, in TCreateUpdateInput>
    {
        Task<TEntityDto> GetAsync(TKey id);

        Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input);

        Task<TEntityDto> CreateAsync(TCreateUpdateInput input);

        Task<TEntityDto> UpdateAsync(TKey id, TCreateUpdateInput input);

        Task DeleteAsync(TKey id);
    }
}
