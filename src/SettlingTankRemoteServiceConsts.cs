/*
 * Holds the shared remote service name "SettlingTank" as a constant.
 */
namespace Zalvotia.Ics.SettlingTank
{
    public class SettlingTankRemoteServiceConsts
    {
        public const string RemoteServiceName = "SettlingTank";
    }
}
