/*
 * Assigns explicit int codes to board types, with 0 meaning no board is installed; the codes are
 * not contiguous.
 */
namespace VALMELIX.Configuration
{
    public enum BoardTypeEnum : int
    {
        NotInstalled = 0,
        AB_Type_1 = 1,
        AB_Type_2 = 2,
        DB_Type_1 = 3,
        PB_Type_1 = 4,
        PB_Type_2 = 5,
        IB_Type_2 = 6,
        MB_Type_1 = 7,
        AB_Type_3 = 8,
        IB_Type_3 = 9,
        MB_Type_2 = 10,
        AB_Type_4 = 11,
        AB_Type_5 = 12,
        AB_Type_6 = 13,
        AB_Type_7 = 14,
        PB_Type_3 = 15,
        PB_Type_4 = 16,
        PB_Type_5 = 17,
        DB_Type_2 = 18,
        MB_Type_3 = 19,
        AB_Type_8 = 20,
        MB_Type_4 = 21,
        MB_Type_5 = 22,
        /// <summary>
        /// Numbering jumps from 22 to 40 here and then to 50, so neighbouring codes cannot be
        /// assumed to exist.
        /// </summary>
        MB_04_Type_1 = 40,
        AB_50_Type_1 = 50,
        DB_50_Type_1 = 51,
        DB_50_Type_2 = 52,
        PB_50_Type_1 = 53,
        IB_50_Type_1 = 54,
        MB_50_Type_1 = 55,
        AB_50_Type_2 = 56,
        // Платы расширения, которые называет паспорт (PassportDocument): их коды в исходниках не указаны,
        // номера даны по порядку после последнего известного
        EX_SKZ_Type_1 = 57,
        /// <summary>
        /// The sequence continues upward from 57; a new member must take a code not already used in
        /// this enum.
        /// </summary>
        DB_50_Type_3 = 58,
        PB_50_Type_2 = 59,
        DB_50_Type_4 = 60,
        PB_50_Type_3 = 61
    }
}
