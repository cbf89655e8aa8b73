/*
 * Plain carrier for a verification setting's device number, owning client, data type, state,
 * verification type and time window; unlike the verification-setting DTO it has no Id, audit
 * fields or client name.
 */
using Zalvotia.Ics.SettlingTank.Enums;
using System;

namespace Zalvotia.Ics.SettlingTank.Clients.Etos
{
    /// <summary>
    /// Event payload copying the verification-setting fields.
    /// </summary>
    public class SettlingTankClientVerificationSettingEto
    {
        public string DeviceNo { get; set; }

        public Guid ClientId { get; set; }

        public SettlingTankDataType DataType { get; set; }

        public SettlingTankVerificationSettingState State { get; set; }

        public SettlingTankVerificationType VerificationType { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }
    }
}
