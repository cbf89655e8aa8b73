using Zalvotia.Ics.SettlingTank.Clients.Dtos;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.SettlingTank.Clients
{
    /// <summary>
    /// 测试源服务
    /// </summary>
    public interface ISettlingTankClientAppService:
        ICrudAppService<
            SettlingTankClientDto,
            Guid,
            PagedAndSortedResultRequestDto,
            CreateUpdateSettlingTankClientDto>
    {
        /// <summary>
        /// 获取全部数据
        /// </summary>
        /// <returns></returns>
        Task<ListResultDto<SettlingTankClientDto>> GetAllListAsync();

    }
}
