/*
 * Indexes the fields of an identification zone, from UniqueId at 0 to the last reserved slot at
 * 22.
 */
namespace VALMELIX.Configuration
{
    public enum IdZoneEnum : int
    {
        UniqueId = 0,
        MB_Revision = 1,
        FirmwareVersionMajor = 2,
        FirmwareVersionMinor = 3,
        FirmwareVersionPatch = 4,
        FirmwareVersionBetaBuild = 5,
        SerialNumber = 6,
        Epoch = 7,
        Result = 8,
        Status = 9,
        Busy = 10,
        TerminalType = 11,
        SchemeType = 12,
        PermittedTerminalType = 13,
        PermittedSchemeType = 14,
        PB_Revision = 15,
        /// <summary>
        /// Codes 16 to 22 are named only as reserved, filling the range so every index up to 22 has
        /// a member.
        /// </summary>
        RESERVED_16 = 16,
        RESERVED_17 = 17,
        RESERVED_18 = 18,
        RESERVED_19 = 19,
        RESERVED_20 = 20,
        RESERVED_21 = 21,
        RESERVED_22 = 22
    }
}
