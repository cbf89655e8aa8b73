using Zalvotia.Ics.SettlingTank.Enums;
using Volo.Abp.Application.Dtos;
using System;

namespace Zalvotia.Ics.SettlingTank.Records.Dtos
{
    /// <summary>
    /// 报警数据列表请求DTO
    /// </summary>
    [Serializable]
    public class SettlingTankAlertRecordRequestDto : PagedAndSortedResultRequestDto
    {
        /// <summary>
        /// 查询开始时间
        /// </summary>
        public DateTime? StartTime { get; set; }


        /// <summary>
        /// 查询结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// 所属客户
        /// </summary>
        public Guid? ClientId { get; set; }



    }
}
