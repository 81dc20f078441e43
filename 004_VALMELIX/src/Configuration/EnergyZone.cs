/*
 * Lists energy zones from PerHour (0) up to PerAllTime (4).
 */
namespace VALMELIX.Configuration
{
    public enum EnergyZone : int
    {
        PerHour = 0,
        PerDay = 1,
        PerWeek = 2,
        PerMonth = 3,
        PerAllTime = 4
    }
}
