namespace VALMELIX.Helpers
{
    /// <summary>
    /// Цифровые входы: 24 общих входа (Constants.NDI_VariableCount), затем входы функций.
    /// Номера входов функций в таблице терминала в исходниках отсутствуют: порядок взят из CreateNDIInfoList.
    /// </summary>
    public enum NDI
    {
        NDI1 = 0,
        NDI2,
        NDI3,
        NDI4,
        NDI5,
        NDI6,
        NDI7,
        NDI8,
        NDI9,
        NDI10,
        NDI11,
        NDI12,
        NDI13,
        NDI14,
        NDI15,
        NDI16,
        NDI17,
        NDI18,
        NDI19,
        NDI20,
        NDI21,
        NDI22,
        NDI23,
        NDI24,

        NDI_RESET = 24,
        NDI_DCO,
        NDI_DCC,
        NDI_OVC_BLOCK,
        NDI_REL_SET_CHG,
        NDI_START_OSC,
        NDI_DCO_1VV,
        NDI_DCO_2VV,
        NDI_DCC_1VV,
        NDI_DCC_2VV,
        NDI_OVC_BLOCK_1BS,
        NDI_OVC_BLOCK_2BS
    }
}
