using Volo.Abp.Application.Dtos;
using System;
using Zalvotia.Ics.SettlingTank.Enums;

namespace Zalvotia.Ics.SettlingTank.Clients.Dtos
{
    /// <summary>
    /// 预警设置DTO
    /// </summary>
    [Serializable]
    public class SettlingTankClientAlarmSettingDto:FullAuditedEntityDto<Guid>
    {
        /// <summary>
        /// 名称
        /// </summary>

        public string Name { get; set; }

        #region 溶解氧
        /// <summary>
        /// 溶氧下限值
        /// </summary>
        public double MinValueDO { get; set; }

        /// <summary>
        /// 溶氧上限值
        /// </summary>
        public double MaxValueDO { get; set; }

        /// <summary>
        /// 温度下限值
        /// </summary>
        public double MinTemperatureDO { get; set; }

        /// <summary>
        /// 温度上限值
        /// </summary>
        public double MaxTemperatureDO { get; set; }
        #endregion

        #region ph值
        /// <summary>
        /// ph下限值
        /// </summary>
        public double MinValuePH { get; set; }

        /// <summary>
        /// ph上限值
        /// </summary>
        public double MaxValuePH { get; set; }

        /// <summary>
        /// 温度下限值
        /// </summary>
        public double MinTemperaturePH { get; set; }

        /// <summary>
        /// 温度上限值
        /// </summary>
        public double MaxTemperaturePH { get; set; }
        #endregion
        #region 水质
        /// <summary>
        /// 水质下限值
        /// </summary>
        public double MinValueWQ { get; set; }

        /// <summary>
        /// 水质上限值
        /// </summary>
        public double MaxValueWQ { get; set; }

        #endregion
        #region 报警时间
        /// <summary>
        /// 报警发送间隔时间
        /// </summary>
        public int AlarmIntervalTime { get; set; }
        #endregion
        /// <summary>
        /// 消息组ID
        /// </summary>
        public Guid? MessageGroupId { get; set; }

        /// <summary>
        /// 备注
        /// </summary>

        public string Remark { get; set; }
    }
}
