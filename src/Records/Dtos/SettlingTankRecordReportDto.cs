/*
 * One report row at a point in time, holding DO and pH readings side by side, each with its value,
 * temperature and current.
 */
using System;

namespace Zalvotia.Ics.SettlingTank.Records.Dtos
{
    [Serializable]
    public class SettlingTankRecordReportDto 
    {
        public DateTime Time { get; set; }

        public double ValueDO { get; set; }

        public double TemperatureDO { get; set; }

        public double CurrentDO { get; set; }

        public double ValuePH { get; set; }

        public double TemperaturePH { get; set; }

        public double CurrentPH { get; set; }
    }
}
