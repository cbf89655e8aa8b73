using Zalvotia.Ics.SettlingTank.Enums;
using System;

namespace Zalvotia.Ics.SettlingTank.Records.Dtos
{
    /// <summary>
    /// 修改预警数据DTO
    /// </summary>
    [Serializable]
    public class UpdateSettlingTankAlertRecordDto
    {
        /// <summary>
        /// 入库时间
        /// </summary>
        public DateTime ServerTime { get; set; }

        /// <summary>
        /// 预警时间
        /// </summary>
        public DateTime AlertTime { get; set; }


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
        /// 设备数据状态
        /// </summary>
        public SettlingTankAlarmState AlarmState { get; set; }


        /// <summary>
        /// 数据下限
        /// </summary>
        public double MinValue { get; set; }

        /// <summary>
        /// 数据上限
        /// </summary>
        public double MaxValue { get; set; }

        /// <summary>
        /// 报警发送间隔时间
        /// </summary>
        public int AlarmIntervalTime { get; set; }

        /// <summary>
        /// 消息组ID
        /// </summary>
        public Guid? MessageGroupId { get; set; }
    }
}
