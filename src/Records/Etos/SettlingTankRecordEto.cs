/*
 * Carries one settling tank device reading as a serializable object whose Guid Id comes from the
 * EntityDto base, along with its timestamps, the reporting device and client, and its measured
 * values and states.
 */
using System;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.SettlingTank.Enums;

namespace Zalvotia.Ics.SettlingTank.Records.Etos
{
    /// <summary>
    /// 设备数据EToClient数据
    /// </summary>
    [Serializable]
    public class SettlingTankRecordEto :
        EntityDto<Guid>
    {
        /// <summary>
        /// Server and client times are held separately, and nothing here relates one to the other.
        /// </summary>
        public DateTime ServerTime { get; set; }
        public DateTime ClientTime { get; set; }
        public string DeviceNo { get; set; }
        public Guid ClientId { get; set; }
        public SettlingTankDataType DataType { get; set; }
        public double Value { get; set; }
        public double Temperature { get; set; }
        public double Current { get; set; }
        public SettlingTankAlarmState AlarmState { get; set; }
        public SettlingTankVerificationType  Verification { get; set; }
    }
}
