namespace VALMELIX.Helpers
{
    /// <summary>
    /// Thirty-two signals numbered 0 to 31 by position, starting from HMI_RESET = 0.
    /// </summary>
    public enum HMI
    {
        HMI_RESET = 0,
        HMI_LBC,
        HMI_LBO,
        HMI_START_OSC,
        /// <summary>
        /// HMI_USER_1 to HMI_USER_16 take the values 4 to 19.
        /// </summary>
        HMI_USER_1,
        HMI_USER_2,
        HMI_USER_3,
        HMI_USER_4,
        HMI_USER_5,
        HMI_USER_6,
        HMI_USER_7,
        HMI_USER_8,
        HMI_USER_9,
        HMI_USER_10,
        HMI_USER_11,
        HMI_USER_12,
        HMI_USER_13,
        HMI_USER_14,
        HMI_USER_15,
        HMI_USER_16,

        /// <summary>
        /// Each reserve name matches its value, with HMI_RESERVE_20 being 20.
        /// </summary>
        HMI_RESERVE_20,
        HMI_RESERVE_21,
        HMI_RESERVE_22,
        HMI_RESERVE_23,
        HMI_RESERVE_24,
        HMI_RESERVE_25,
        HMI_RESERVE_26,
        HMI_RESERVE_27,
        HMI_RESERVE_28,
        HMI_RESERVE_29,
        HMI_RESERVE_30,
        HMI_RESERVE_31,
    }
}
