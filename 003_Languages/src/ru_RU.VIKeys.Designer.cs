namespace Languages {
    internal partial class ru_RU {
        
        internal static string VI_CB_CONTR_CLOSED_A_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_A_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_CLOSED_B_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_B_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_CLOSED_C_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_C_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_CLOSED_SV_BP_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_SV_BP_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_CLOSED_SV_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_CLOSED_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_OPENED_1SV_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_OPENED_1SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_OPENED_1VV_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_OPENED_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_OPENED_2SV_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_OPENED_2SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_OPENED_2VV_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_OPENED_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_OPENED_3VV_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_OPENED_3VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_OPENED_4VV_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_OPENED_4VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_OPENED_A_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_OPENED_A_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_OPENED_B_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_OPENED_B_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_OPENED_C_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_OPENED_C_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_OPENED_SV_BP_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_OPENED_SV_BP_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_OPENED_SV_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_OPENED_SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_OPENED_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_OPENED_Text", resourceCulture);
            }
        }
        
        internal static string VI_CIRCUITRY_READY_ABT_Text {
            get {
                return ResourceManager.GetString("VI_CIRCUITRY_READY_ABT_Text", resourceCulture);
            }
        }
        
        internal static string VI_CIRCUITRY_READY_FABT_Text {
            get {
                return ResourceManager.GetString("VI_CIRCUITRY_READY_FABT_Text", resourceCulture);
            }
        }
        
        internal static string VI_CIRCUITRY_READY_Text {
            get {
                return ResourceManager.GetString("VI_CIRCUITRY_READY_Text", resourceCulture);
            }
        }
        
        internal static string VI_COMM_OFF_1SV_Text {
            get {
                return ResourceManager.GetString("VI_COMM_OFF_1SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_COMM_OFF_1VV_Text {
            get {
                return ResourceManager.GetString("VI_COMM_OFF_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_COMM_OFF_2SV_Text {
            get {
                return ResourceManager.GetString("VI_COMM_OFF_2SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_COMM_OFF_2VV_Text {
            get {
                return ResourceManager.GetString("VI_COMM_OFF_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_COMM_OFF_3VV_Text {
            get {
                return ResourceManager.GetString("VI_COMM_OFF_3VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_COMM_OFF_4VV_Text {
            get {
                return ResourceManager.GetString("VI_COMM_OFF_4VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_COMM_OFF_A_Text {
            get {
                return ResourceManager.GetString("VI_COMM_OFF_A_Text", resourceCulture);
            }
        }
        
        internal static string VI_COMM_OFF_B_Text {
            get {
                return ResourceManager.GetString("VI_COMM_OFF_B_Text", resourceCulture);
            }
        }
        
        internal static string VI_COMM_OFF_C_Text {
            get {
                return ResourceManager.GetString("VI_COMM_OFF_C_Text", resourceCulture);
            }
        }
        
        internal static string VI_COMM_OFF_SV_BP_Text {
            get {
                return ResourceManager.GetString("VI_COMM_OFF_SV_BP_Text", resourceCulture);
            }
        }
        
        internal static string VI_COMM_OFF_SV_Text {
            get {
                return ResourceManager.GetString("VI_COMM_OFF_SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_COMM_OFF_Text {
            get {
                return ResourceManager.GetString("VI_COMM_OFF_Text", resourceCulture);
            }
        }
        
        internal static string VI_FAIL_WORK_ABT_1BS_Text {
            get {
                return ResourceManager.GetString("VI_FAIL_WORK_ABT_1BS_Text", resourceCulture);
            }
        }
        
        internal static string VI_FAIL_WORK_ABT_2BS_Text {
            get {
                return ResourceManager.GetString("VI_FAIL_WORK_ABT_2BS_Text", resourceCulture);
            }
        }
        
        internal static string VI_FAIL_WORK_ABT_3BS_Text {
            get {
                return ResourceManager.GetString("VI_FAIL_WORK_ABT_3BS_Text", resourceCulture);
            }
        }
        
        internal static string VI_FAIL_WORK_FABT_1BS_Text {
            get {
                return ResourceManager.GetString("VI_FAIL_WORK_FABT_1BS_Text", resourceCulture);
            }
        }
        
        internal static string VI_FAIL_WORK_FABT_2BS_Text {
            get {
                return ResourceManager.GetString("VI_FAIL_WORK_FABT_2BS_Text", resourceCulture);
            }
        }
        
        internal static string VI_FAIL_WORK_FABT_3BS_Text {
            get {
                return ResourceManager.GetString("VI_FAIL_WORK_FABT_3BS_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_1SV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_1SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_1VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_2SV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_2SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_2VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_3VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_3VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_4VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_4VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_50BF_ABT_1VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_50BF_ABT_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_50BF_ABT_2VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_50BF_ABT_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_50BF_ABT_3VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_50BF_ABT_3VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_50BF_ABT_4VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_50BF_ABT_4VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_50BF_ABT_SV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_50BF_ABT_SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_50BF_FABT_1VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_50BF_FABT_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_50BF_FABT_2VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_50BF_FABT_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_50BF_FABT_3VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_50BF_FABT_3VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_50BF_FABT_4VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_50BF_FABT_4VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_50BF_FABT_SV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_50BF_FABT_SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_ABT_1VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_ABT_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_ABT_2VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_ABT_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_ASC_1VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_ASC_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_ASC_2VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_ASC_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_ASC_3VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_ASC_3VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_ASC_4VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_ASC_4VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_ASC_A_Text {
            get {
                return ResourceManager.GetString("VI_OFF_ASC_A_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_ASC_B_Text {
            get {
                return ResourceManager.GetString("VI_OFF_ASC_B_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_ASC_C_Text {
            get {
                return ResourceManager.GetString("VI_OFF_ASC_C_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_ASC_SV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_ASC_SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_ASC_VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_ASC_VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_FABT_1VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_FABT_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_FABT_2VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_FABT_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_FABT_SV_BP_Text {
            get {
                return ResourceManager.GetString("VI_OFF_FABT_SV_BP_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_MBT_1VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_MBT_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_MBT_2VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_MBT_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_MRNM_1BS_SV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_MRNM_1BS_SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_MRNM_2BS_SV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_MRNM_2BS_SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_MRNM_3VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_MRNM_3VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_MRNM_4VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_MRNM_4VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_RNM_2VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_RNM_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_RNM_3VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_RNM_3VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_RNM_4VV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_RNM_4VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_RNM_SV_1BS_Text {
            get {
                return ResourceManager.GetString("VI_OFF_RNM_SV_1BS_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_RNM_SV_2BS_Text {
            get {
                return ResourceManager.GetString("VI_OFF_RNM_SV_2BS_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_RNM_SV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_RNM_SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_SV_BP_Text {
            get {
                return ResourceManager.GetString("VI_OFF_SV_BP_Text", resourceCulture);
            }
        }
        
        internal static string VI_OFF_SV_Text {
            get {
                return ResourceManager.GetString("VI_OFF_SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_1SV_Text {
            get {
                return ResourceManager.GetString("VI_ON_1SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_1VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_2SV_Text {
            get {
                return ResourceManager.GetString("VI_ON_2SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_2VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_3VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_3VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_4VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_4VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_ABT_1VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_ABT_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_ABT_2VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_ABT_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_ABT_3VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_ABT_3VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_ABT_4VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_ABT_4VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_ABT_SV_1BS_Text {
            get {
                return ResourceManager.GetString("VI_ON_ABT_SV_1BS_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_ABT_SV_2BS_Text {
            get {
                return ResourceManager.GetString("VI_ON_ABT_SV_2BS_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_ABT_SV_Text {
            get {
                return ResourceManager.GetString("VI_ON_ABT_SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_ASC_1VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_ASC_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_ASC_2VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_ASC_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_ASC_3VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_ASC_3VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_ASC_4VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_ASC_4VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_ASC_A_Text {
            get {
                return ResourceManager.GetString("VI_ON_ASC_A_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_ASC_B_Text {
            get {
                return ResourceManager.GetString("VI_ON_ASC_B_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_ASC_C_Text {
            get {
                return ResourceManager.GetString("VI_ON_ASC_C_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_ASC_SV_Text {
            get {
                return ResourceManager.GetString("VI_ON_ASC_SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_ASC_VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_ASC_VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_FABT_1VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_FABT_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_FABT_2VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_FABT_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_FABT_3VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_FABT_3VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_FABT_4VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_FABT_4VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_FABT_SV_1BS_Text {
            get {
                return ResourceManager.GetString("VI_ON_FABT_SV_1BS_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_FABT_SV_2BS_Text {
            get {
                return ResourceManager.GetString("VI_ON_FABT_SV_2BS_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_FABT_SV_BP_Text {
            get {
                return ResourceManager.GetString("VI_ON_FABT_SV_BP_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_FABT_SV_Text {
            get {
                return ResourceManager.GetString("VI_ON_FABT_SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_MBT_1BS_SV_Text {
            get {
                return ResourceManager.GetString("VI_ON_MBT_1BS_SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_MBT_1VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_MBT_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_MBT_2BS_SV_Text {
            get {
                return ResourceManager.GetString("VI_ON_MBT_2BS_SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_MBT_2VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_MBT_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_MBT_3VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_MBT_3VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_MBT_4VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_MBT_4VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_MRNM_1VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_MRNM_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_MRNM_2VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_MRNM_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_RNM_1VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_RNM_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_RNM_2VV_Text {
            get {
                return ResourceManager.GetString("VI_ON_RNM_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_SV_BP_Text {
            get {
                return ResourceManager.GetString("VI_ON_SV_BP_Text", resourceCulture);
            }
        }
        
        internal static string VI_ON_SV_Text {
            get {
                return ResourceManager.GetString("VI_ON_SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_PROHIBITION_RNM_Text {
            get {
                return ResourceManager.GetString("VI_PROHIBITION_RNM_Text", resourceCulture);
            }
        }
        
        internal static string VI_START_MATRIX_OSC_Text {
            get {
                return ResourceManager.GetString("VI_START_MATRIX_OSC_Text", resourceCulture);
            }
        }
        
        internal static string VisualSnappingText {
            get {
                return ResourceManager.GetString("VisualSnappingText", resourceCulture);
            }
        }
        
        internal static string VIZoneText {
            get {
                return ResourceManager.GetString("VIZoneText", resourceCulture);
            }
        }
        
        internal static string VLZoneText {
            get {
                return ResourceManager.GetString("VLZoneText", resourceCulture);
            }
        }
        
        internal static string VoltageMeasureV0CalcText {
            get {
                return ResourceManager.GetString("VoltageMeasureV0CalcText", resourceCulture);
            }
        }
        
        internal static string VoltageMeasureV0CalcToolTipText {
            get {
                return ResourceManager.GetString("VoltageMeasureV0CalcToolTipText", resourceCulture);
            }
        }
        
        internal static string VoltageMeasureV0Meas3Text {
            get {
                return ResourceManager.GetString("VoltageMeasureV0Meas3Text", resourceCulture);
            }
        }
        
        internal static string VoltageMeasureV0Meas3ToolTipText {
            get {
                return ResourceManager.GetString("VoltageMeasureV0Meas3ToolTipText", resourceCulture);
            }
        }
        
        internal static string VoltageMeasureV0MeasV3Text {
            get {
                return ResourceManager.GetString("VoltageMeasureV0MeasV3Text", resourceCulture);
            }
        }
        
        internal static string VoltageMeasureV0MeasV3ToolTipText {
            get {
                return ResourceManager.GetString("VoltageMeasureV0MeasV3ToolTipText", resourceCulture);
            }
        }
        
        internal static string VoltageMeasureV0NoneText {
            get {
                return ResourceManager.GetString("VoltageMeasureV0NoneText", resourceCulture);
            }
        }
        
        internal static string VoltageMeasureV0Text {
            get {
                return ResourceManager.GetString("VoltageMeasureV0Text", resourceCulture);
            }
        }
        
        internal static string VoltageModeInterphaseText {
            get {
                return ResourceManager.GetString("VoltageModeInterphaseText", resourceCulture);
            }
        }
        
        internal static string VoltageModePhaseText {
            get {
                return ResourceManager.GetString("VoltageModePhaseText", resourceCulture);
            }
        }
        
        internal static string VoltageModePositiveSeqText {
            get {
                return ResourceManager.GetString("VoltageModePositiveSeqText", resourceCulture);
            }
        }
        
        internal static string VoltageModeText {
            get {
                return ResourceManager.GetString("VoltageModeText", resourceCulture);
            }
        }
        
        internal static string VoltageNominalLineText {
            get {
                return ResourceManager.GetString("VoltageNominalLineText", resourceCulture);
            }
        }
        
        internal static string VoltagePrimaryText {
            get {
                return ResourceManager.GetString("VoltagePrimaryText", resourceCulture);
            }
        }
        
        internal static string VoltageScheme2UlText {
            get {
                return ResourceManager.GetString("VoltageScheme2UlText", resourceCulture);
            }
        }
        
        internal static string VoltageScheme3UlText {
            get {
                return ResourceManager.GetString("VoltageScheme3UlText", resourceCulture);
            }
        }
        
        internal static string VoltageScheme3UphText {
            get {
                return ResourceManager.GetString("VoltageScheme3UphText", resourceCulture);
            }
        }
        
        internal static string VoltageSchemeUlText {
            get {
                return ResourceManager.GetString("VoltageSchemeUlText", resourceCulture);
            }
        }
        
        internal static string VoltageSecondaryText {
            get {
                return ResourceManager.GetString("VoltageSecondaryText", resourceCulture);
            }
        }
        
        internal static string VoltageSettingText {
            get {
                return ResourceManager.GetString("VoltageSettingText", resourceCulture);
            }
        }
        
        internal static string VoltageSourceBBVTText {
            get {
                return ResourceManager.GetString("VoltageSourceBBVTText", resourceCulture);
            }
        }
        
        internal static string VoltageSourceCLVTText {
            get {
                return ResourceManager.GetString("VoltageSourceCLVTText", resourceCulture);
            }
        }
        
        internal static string VoltageStartText {
            get {
                return ResourceManager.GetString("VoltageStartText", resourceCulture);
            }
        }
        
        internal static string VoltagesText {
            get {
                return ResourceManager.GetString("VoltagesText", resourceCulture);
            }
        }
        
        internal static string VoltageTransformerText {
            get {
                return ResourceManager.GetString("VoltageTransformerText", resourceCulture);
            }
        }
        
        internal static string VoltKiloUnitText {
            get {
                return ResourceManager.GetString("VoltKiloUnitText", resourceCulture);
            }
        }
        
        internal static string VoltUnitText {
            get {
                return ResourceManager.GetString("VoltUnitText", resourceCulture);
            }
        }
        
        internal static string VT_SchemeText {
            get {
                return ResourceManager.GetString("VT_SchemeText", resourceCulture);
            }
        }
        
        internal static string VtBreakerSupervisionText {
            get {
                return ResourceManager.GetString("VtBreakerSupervisionText", resourceCulture);
            }
        }
        
        internal static string VTSText {
            get {
                return ResourceManager.GetString("VTSText", resourceCulture);
            }
        }
        
        internal static string VtSupervisionText {
            get {
                return ResourceManager.GetString("VtSupervisionText", resourceCulture);
            }
        }
        
        internal static string VTText {
            get {
                return ResourceManager.GetString("VTText", resourceCulture);
            }
        }
        
        internal static string VZoneText {
            get {
                return ResourceManager.GetString("VZoneText", resourceCulture);
            }
        }
        
        internal static string WaitingTimeText {
            get {
                return ResourceManager.GetString("WaitingTimeText", resourceCulture);
            }
        }
        
        internal static string WaitText {
            get {
                return ResourceManager.GetString("WaitText", resourceCulture);
            }
        }
        
        internal static string WarningCalibrationText {
            get {
                return ResourceManager.GetString("WarningCalibrationText", resourceCulture);
            }
        }
        
        internal static string WarningEditTypeOrSchemeText {
            get {
                return ResourceManager.GetString("WarningEditTypeOrSchemeText", resourceCulture);
            }
        }
        
        internal static string WarningPasswordLengthText {
            get {
                return ResourceManager.GetString("WarningPasswordLengthText", resourceCulture);
            }
        }
        
        internal static string WarningTerminalNotConnectText {
            get {
                return ResourceManager.GetString("WarningTerminalNotConnectText", resourceCulture);
            }
        }
        
        internal static string WarningTerminalVersionText {
            get {
                return ResourceManager.GetString("WarningTerminalVersionText", resourceCulture);
            }
        }
        
        internal static string WarningUpdateInProcessText {
            get {
                return ResourceManager.GetString("WarningUpdateInProcessText", resourceCulture);
            }
        }
        
        internal static string WindingGroup0Text {
            get {
                return ResourceManager.GetString("WindingGroup0Text", resourceCulture);
            }
        }
        
        internal static string WindingGroup1Text {
            get {
                return ResourceManager.GetString("WindingGroup1Text", resourceCulture);
            }
        }
        
        internal static string WindingGroup2Text {
            get {
                return ResourceManager.GetString("WindingGroup2Text", resourceCulture);
            }
        }
        
        internal static string WindingGroup3Text {
            get {
                return ResourceManager.GetString("WindingGroup3Text", resourceCulture);
            }
        }
        
        internal static string WindingGroup4Text {
            get {
                return ResourceManager.GetString("WindingGroup4Text", resourceCulture);
            }
        }
        
        internal static string WindingGroup5Text {
            get {
                return ResourceManager.GetString("WindingGroup5Text", resourceCulture);
            }
        }
        
        internal static string WindingGroup6Text {
            get {
                return ResourceManager.GetString("WindingGroup6Text", resourceCulture);
            }
        }
        
        internal static string WindingGroup7Text {
            get {
                return ResourceManager.GetString("WindingGroup7Text", resourceCulture);
            }
        }
        
        internal static string WindingGroup8Text {
            get {
                return ResourceManager.GetString("WindingGroup8Text", resourceCulture);
            }
        }
        
        internal static string WindingGroup9Text {
            get {
                return ResourceManager.GetString("WindingGroup9Text", resourceCulture);
            }
        }
        
        internal static string WindingGroupDnText {
            get {
                return ResourceManager.GetString("WindingGroupDnText", resourceCulture);
            }
        }
        
        internal static string WindingGroupDText {
            get {
                return ResourceManager.GetString("WindingGroupDText", resourceCulture);
            }
        }
        
        internal static string WindingGroupText {
            get {
                return ResourceManager.GetString("WindingGroupText", resourceCulture);
            }
        }
        
        internal static string WindingGroupVTText {
            get {
                return ResourceManager.GetString("WindingGroupVTText", resourceCulture);
            }
        }
        
        internal static string WindingGroupYnText {
            get {
                return ResourceManager.GetString("WindingGroupYnText", resourceCulture);
            }
        }
        
        internal static string WindingGroupYText {
            get {
                return ResourceManager.GetString("WindingGroupYText", resourceCulture);
            }
        }
        
        internal static string WindingText {
            get {
                return ResourceManager.GetString("WindingText", resourceCulture);
            }
        }
        
        internal static string WithAccelerationText {
            get {
                return ResourceManager.GetString("WithAccelerationText", resourceCulture);
            }
        }
        
        internal static string WithMessageText {
            get {
                return ResourceManager.GetString("WithMessageText", resourceCulture);
            }
        }
        
        internal static string WithoutTrolleyText {
            get {
                return ResourceManager.GetString("WithoutTrolleyText", resourceCulture);
            }
        }
    }
}
