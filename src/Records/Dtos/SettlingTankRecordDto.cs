using Volo.Abp.Application.Dtos;
using System;
using Zalvotia.Ics.SettlingTank.Enums;

namespace Zalvotia.Ics.SettlingTank.Records.Dtos
{
    /// <summary>
    /// 沉降记录数据DTO
    /// </summary>
    [Serializable]
    public class SettlingTankRecordDto : EntityDto<Guid>
    {
        /// <summary>
        /// 自动化数据时间
        /// </summary>
        public DateTime ServerTime { get; set; }

        /// <summary>
        /// 设备上报时间
        /// </summary>
        public DateTime ClientTime { get; set; }

        /// <summary>
        /// 设备编号
        /// </summary>
        public string DeviceNo { get; set; }

        /// <summary>
        /// 所属客户
        /// </summary>
        public Guid ClientId { get; set; }

        /// <summary>
        /// 数据类型   
        /// </summary>
        public SettlingTankDataType DataType { get; set; }

        /// <summary>
        /// 数据值 (目前：DO是mg/s，PH是pg)
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// 温度
        /// </summary>
        public double Temperature { get; set; }

        /// <summary>
        /// 电流
        /// </summary>
        public double Current { get; set; }


        /// <summary>
        /// 报警状态
        /// </summary>
        public SettlingTankAlarmState AlarmState { get; set; }


        /// <summary>
        /// 校比类型
        /// </summary>
        public SettlingTankVerificationType Verification { get; set; }
    }
}
