using Volo.Abp.Application.Dtos;
using System;

namespace Zalvotia.Ics.SettlingTank.Clients.Dtos
{
    /// <summary>
    /// 测试源DTO
    /// </summary>
    [Serializable]
    public class SettlingTankClientDto : EntityDto<Guid>
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
         public string Name { get; set; }

        /// <summary>
        /// 报警配置ID
        /// </summary>
        public Guid? AlarmSettingId { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 预警消息组ID
        /// </summary>
        public Guid? MessageCenterGroupId { get; set; }

    }
}
