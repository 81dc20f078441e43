namespace VALMELIX.Helpers
{
    /// <summary>
    /// Код защиты (автоматики).
    /// </summary>
    public enum ProtectionEnum
    {
        Default,

        // Rpa
        P50,
        P50N,
        P50BF,
        P46,
        P67,
        P67N,
        P32P,
        P32Q,
        P37,
        P48_51LR,
        P66,
        P40,
        P21,
        P21FL,
        P27R,
        P27,
        P59,
        P59N,
        P47,
        P81H,
        P81L,
        P79,
        P25,
        P49,
        P87T,
        P87M,
        PCCBF,

        // Fabt
        P50F,
        PPDRF,
        PPDRSF,
        P37F,
        PSCBF,
        P27F,
        P59F,
        PFiF,
        P59NF,
        P50NF,
        P67NF,
        P47F,
        P81LF,
        P25F,
        P32QF,

        // Rnm
        P50V,
        P59V,
        P59NV,
        P25V,

        // Abt
        P50A,
        P27A,
        P59A,
        P59NA,
        P25A,

        // Общие
        PCTS,
        PVTS,
        ASC,
        ABT,
        RNM
    }
}
