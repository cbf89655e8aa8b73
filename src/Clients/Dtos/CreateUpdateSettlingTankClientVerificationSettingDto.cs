using Zalvotia.Ics.SettlingTank.Enums;
using System;

namespace Zalvotia.Ics.SettlingTank.Clients.Dtos
{
    /// <summary>
    /// 创建修改校比设置DTO
    /// </summary>
    [Serializable]
    public class CreateUpdateSettlingTankClientVerificationSettingDto
    {
        /// <summary>
        /// 设备编号
        /// </summary>
        
        public string DeviceNo { get; set; }

        /// <summary>
        /// 所属测试源
        /// </summary>
        public Guid ClientId { get; set; }


        /// <summary>
        /// 数据类型   
        /// </summary>
        public SettlingTankDataType DataType { get; set; }

        /// <summary>
        /// 状态(是否校比中)
        /// </summary>
        public SettlingTankVerificationSettingState State { get; set; }

        /// <summary>
        /// 校比类型（触发校比 时的类型）
        /// </summary>

        public SettlingTankVerificationType VerificationType { get; set; }


        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
    }
}
