/*
 * Asks for report data for one client between StartTime and EndTime; both bounds are required, not
 * nullable.
 */
using System;

namespace Zalvotia.Ics.SettlingTank.Records.Dtos
{
    public class SettlingTankRecordReportRequestDto
    {
        /// <summary>
        /// 测试源ID
        /// </summary>
        public Guid ClientId { get;  set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }
    }
}
