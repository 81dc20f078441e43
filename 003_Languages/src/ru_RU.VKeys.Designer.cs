namespace Languages {
    internal partial class ru_RU {
        
        internal static string V_CONTR_FAULT_4VV_Text {
            get {
                return ResourceManager.GetString("V_CONTR_FAULT_4VV_Text", resourceCulture);
            }
        }
        
        internal static string V_CONTR_FAULT_A_Text {
            get {
                return ResourceManager.GetString("V_CONTR_FAULT_A_Text", resourceCulture);
            }
        }
        
        internal static string V_CONTR_FAULT_B_Text {
            get {
                return ResourceManager.GetString("V_CONTR_FAULT_B_Text", resourceCulture);
            }
        }
        
        internal static string V_CONTR_FAULT_C_Text {
            get {
                return ResourceManager.GetString("V_CONTR_FAULT_C_Text", resourceCulture);
            }
        }
        
        internal static string V_CONTR_FAULT_SV_BP_FL_Text {
            get {
                return ResourceManager.GetString("V_CONTR_FAULT_SV_BP_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_CONTR_FAULT_SV_BP_Text {
            get {
                return ResourceManager.GetString("V_CONTR_FAULT_SV_BP_Text", resourceCulture);
            }
        }
        
        internal static string V_CONTR_FAULT_SV_FL_Text {
            get {
                return ResourceManager.GetString("V_CONTR_FAULT_SV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_CONTR_FAULT_SV_Text {
            get {
                return ResourceManager.GetString("V_CONTR_FAULT_SV_Text", resourceCulture);
            }
        }
        
        internal static string V_CONTR_FAULT_Text {
            get {
                return ResourceManager.GetString("V_CONTR_FAULT_Text", resourceCulture);
            }
        }
        
        internal static string V_CUR_PR_Text {
            get {
                return ResourceManager.GetString("V_CUR_PR_Text", resourceCulture);
            }
        }
        
        internal static string V_DCC_1VV_Text {
            get {
                return ResourceManager.GetString("V_DCC_1VV_Text", resourceCulture);
            }
        }
        
        internal static string V_DCC_2VV_Text {
            get {
                return ResourceManager.GetString("V_DCC_2VV_Text", resourceCulture);
            }
        }
        
        internal static string V_DCC_Text {
            get {
                return ResourceManager.GetString("V_DCC_Text", resourceCulture);
            }
        }
        
        internal static string V_DCO_1VV_Text {
            get {
                return ResourceManager.GetString("V_DCO_1VV_Text", resourceCulture);
            }
        }
        
        internal static string V_DCO_2VV_Text {
            get {
                return ResourceManager.GetString("V_DCO_2VV_Text", resourceCulture);
            }
        }
        
        internal static string V_DCO_Text {
            get {
                return ResourceManager.GetString("V_DCO_Text", resourceCulture);
            }
        }
        
        internal static string V_FABT_READY_1BS_Text {
            get {
                return ResourceManager.GetString("V_FABT_READY_1BS_Text", resourceCulture);
            }
        }
        
        internal static string V_FABT_READY_2BS_Text {
            get {
                return ResourceManager.GetString("V_FABT_READY_2BS_Text", resourceCulture);
            }
        }
        
        internal static string V_FABT_READY_3BS_Text {
            get {
                return ResourceManager.GetString("V_FABT_READY_3BS_Text", resourceCulture);
            }
        }
        
        internal static string V_FABT_READY_Text {
            get {
                return ResourceManager.GetString("V_FABT_READY_Text", resourceCulture);
            }
        }
        
        internal static string V_FAIL_WORK_ABT_1BS_Text {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_ABT_1BS_Text", resourceCulture);
            }
        }
        
        internal static string V_FAIL_WORK_ABT_2BS_Text {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_ABT_2BS_Text", resourceCulture);
            }
        }
        
        internal static string V_FAIL_WORK_ABT_3BS_Text {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_ABT_3BS_Text", resourceCulture);
            }
        }
        
        internal static string V_FAIL_WORK_FABT_1BS_Text {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_FABT_1BS_Text", resourceCulture);
            }
        }
        
        internal static string V_FAIL_WORK_FABT_2BS_Text {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_FABT_2BS_Text", resourceCulture);
            }
        }
        
        internal static string V_FAIL_WORK_FABT_3BS_Text {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_FABT_3BS_Text", resourceCulture);
            }
        }
        
        internal static string V_FAIL_WORK_OFF_ASC_Text {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_OFF_ASC_Text", resourceCulture);
            }
        }
        
        internal static string V_FAIL_WORK_ON_ASC_Text {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_ON_ASC_Text", resourceCulture);
            }
        }
        
        internal static string V_FAIL_WORK_RNM_1BS_Text {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_RNM_1BS_Text", resourceCulture);
            }
        }
        
        internal static string V_FAIL_WORK_RNM_2BS_Text {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_RNM_2BS_Text", resourceCulture);
            }
        }
        
        internal static string V_FAIL_WORK_RNM_3BS_Text {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_RNM_3BS_Text", resourceCulture);
            }
        }
        
        internal static string V_LBC_1VV_Text {
            get {
                return ResourceManager.GetString("V_LBC_1VV_Text", resourceCulture);
            }
        }
        
        internal static string V_LBC_2VV_Text {
            get {
                return ResourceManager.GetString("V_LBC_2VV_Text", resourceCulture);
            }
        }
        
        internal static string V_LBC_Text {
            get {
                return ResourceManager.GetString("V_LBC_Text", resourceCulture);
            }
        }
        
        internal static string V_LBO_1VV_Text {
            get {
                return ResourceManager.GetString("V_LBO_1VV_Text", resourceCulture);
            }
        }
        
        internal static string V_LBO_2VV_Text {
            get {
                return ResourceManager.GetString("V_LBO_2VV_Text", resourceCulture);
            }
        }
        
        internal static string V_LBO_Text {
            get {
                return ResourceManager.GetString("V_LBO_Text", resourceCulture);
            }
        }
        
        internal static string V_MCB_VT_FAULT_1BS_Text {
            get {
                return ResourceManager.GetString("V_MCB_VT_FAULT_1BS_Text", resourceCulture);
            }
        }
        
        internal static string V_MCB_VT_FAULT_1VV_Text {
            get {
                return ResourceManager.GetString("V_MCB_VT_FAULT_1VV_Text", resourceCulture);
            }
        }
        
        internal static string V_MCB_VT_FAULT_2BS_Text {
            get {
                return ResourceManager.GetString("V_MCB_VT_FAULT_2BS_Text", resourceCulture);
            }
        }
        
        internal static string V_MCB_VT_FAULT_2VV_Text {
            get {
                return ResourceManager.GetString("V_MCB_VT_FAULT_2VV_Text", resourceCulture);
            }
        }
        
        internal static string V_MCB_VT_FAULT_3BS_Text {
            get {
                return ResourceManager.GetString("V_MCB_VT_FAULT_3BS_Text", resourceCulture);
            }
        }
        
        internal static string V_MCB_VT_FAULT_3VV_Text {
            get {
                return ResourceManager.GetString("V_MCB_VT_FAULT_3VV_Text", resourceCulture);
            }
        }
        
        internal static string V_MCB_VT_FAULT_BS_Text {
            get {
                return ResourceManager.GetString("V_MCB_VT_FAULT_BS_Text", resourceCulture);
            }
        }
        
        internal static string V_MCB_VT_FAULT_VV_Text {
            get {
                return ResourceManager.GetString("V_MCB_VT_FAULT_VV_Text", resourceCulture);
            }
        }
        
        internal static string V_OFF_1SV_FL_Text {
            get {
                return ResourceManager.GetString("V_OFF_1SV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_OFF_1VV_FL_Text {
            get {
                return ResourceManager.GetString("V_OFF_1VV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_OFF_2SV_FL_Text {
            get {
                return ResourceManager.GetString("V_OFF_2SV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_OFF_2VV_FL_Text {
            get {
                return ResourceManager.GetString("V_OFF_2VV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_OFF_3VV_FL_Text {
            get {
                return ResourceManager.GetString("V_OFF_3VV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_OFF_4VV_FL_Text {
            get {
                return ResourceManager.GetString("V_OFF_4VV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_OFF_ASC_FL_Text {
            get {
                return ResourceManager.GetString("V_OFF_ASC_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_OFF_FL_Text {
            get {
                return ResourceManager.GetString("V_OFF_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_OFF_SV_BP_FL_Text {
            get {
                return ResourceManager.GetString("V_OFF_SV_BP_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_OFF_SV_FL_Text {
            get {
                return ResourceManager.GetString("V_OFF_SV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_OLTC_DOWN_Text {
            get {
                return ResourceManager.GetString("V_OLTC_DOWN_Text", resourceCulture);
            }
        }
        
        internal static string V_OLTC_UP_Text {
            get {
                return ResourceManager.GetString("V_OLTC_UP_Text", resourceCulture);
            }
        }
        
        internal static string V_ON_1SV_FL_Text {
            get {
                return ResourceManager.GetString("V_ON_1SV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_ON_1VV_FL_Text {
            get {
                return ResourceManager.GetString("V_ON_1VV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_ON_2SV_FL_Text {
            get {
                return ResourceManager.GetString("V_ON_2SV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_ON_2VV_FL_Text {
            get {
                return ResourceManager.GetString("V_ON_2VV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_ON_3VV_FL_Text {
            get {
                return ResourceManager.GetString("V_ON_3VV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_ON_4VV_FL_Text {
            get {
                return ResourceManager.GetString("V_ON_4VV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_ON_ASC_FL_Text {
            get {
                return ResourceManager.GetString("V_ON_ASC_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_ON_FL_Text {
            get {
                return ResourceManager.GetString("V_ON_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_ON_SV_BP_FL_Text {
            get {
                return ResourceManager.GetString("V_ON_SV_BP_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_ON_SV_FL_Text {
            get {
                return ResourceManager.GetString("V_ON_SV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_OPERATION_ABT_1BS_Text {
            get {
                return ResourceManager.GetString("V_OPERATION_ABT_1BS_Text", resourceCulture);
            }
        }
        
        internal static string V_OPERATION_ABT_2BS_Text {
            get {
                return ResourceManager.GetString("V_OPERATION_ABT_2BS_Text", resourceCulture);
            }
        }
        
        internal static string V_OPERATION_ABT_3BS_Text {
            get {
                return ResourceManager.GetString("V_OPERATION_ABT_3BS_Text", resourceCulture);
            }
        }
        
        internal static string V_OPERATION_FABT_1BS_Text {
            get {
                return ResourceManager.GetString("V_OPERATION_FABT_1BS_Text", resourceCulture);
            }
        }
        
        internal static string V_OPERATION_FABT_2BS_Text {
            get {
                return ResourceManager.GetString("V_OPERATION_FABT_2BS_Text", resourceCulture);
            }
        }
        
        internal static string V_OPERATION_FABT_3BS_Text {
            get {
                return ResourceManager.GetString("V_OPERATION_FABT_3BS_Text", resourceCulture);
            }
        }
        
        internal static string V_OPERATION_OSC_Text {
            get {
                return ResourceManager.GetString("V_OPERATION_OSC_Text", resourceCulture);
            }
        }
        
        internal static string V_OPERATION_RNM_1BS_Text {
            get {
                return ResourceManager.GetString("V_OPERATION_RNM_1BS_Text", resourceCulture);
            }
        }
        
        internal static string V_OPERATION_RNM_2BS_Text {
            get {
                return ResourceManager.GetString("V_OPERATION_RNM_2BS_Text", resourceCulture);
            }
        }
        
        internal static string V_OPERATION_RNM_3BS_Text {
            get {
                return ResourceManager.GetString("V_OPERATION_RNM_3BS_Text", resourceCulture);
            }
        }
        
        internal static string V_PPS_PULSE_Text {
            get {
                return ResourceManager.GetString("V_PPS_PULSE_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_ABT_1BS_FL_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_ABT_1BS_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_ABT_2BS_FL_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_ABT_2BS_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_ABT_3BS_FL_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_ABT_3BS_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_ABT_FL_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_ABT_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_ABT_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_ABT_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_ASC_FL_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_ASC_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_ASC_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_ASC_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_FABT_1BS_FL_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_FABT_1BS_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_FABT_2BS_FL_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_FABT_2BS_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_FABT_3BS_FL_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_FABT_3BS_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_FABT_FL_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_FABT_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_FABT_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_FABT_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_MBT_1BS_FL_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_MBT_1BS_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_MBT_2BS_FL_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_MBT_2BS_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_MBT_3BS_FL_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_MBT_3BS_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_MRNM_FL_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_MRNM_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_RNM_1BS_FL_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_RNM_1BS_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_RNM_1BS_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_RNM_1BS_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_RNM_2BS_FL_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_RNM_2BS_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_RNM_2BS_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_RNM_2BS_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_RNM_3BS_FL_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_RNM_3BS_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_PROHIBITION_RNM_3BS_Text {
            get {
                return ResourceManager.GetString("V_PROHIBITION_RNM_3BS_Text", resourceCulture);
            }
        }
        
        internal static string V_RESET_FL_Text {
            get {
                return ResourceManager.GetString("V_RESET_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_RESET_Text {
            get {
                return ResourceManager.GetString("V_RESET_Text", resourceCulture);
            }
        }
        
        internal static string V_RNM_BBC_OPEN_Text {
            get {
                return ResourceManager.GetString("V_RNM_BBC_OPEN_Text", resourceCulture);
            }
        }
        
        internal static string V_RNM_CB_CLOSE_Text {
            get {
                return ResourceManager.GetString("V_RNM_CB_CLOSE_Text", resourceCulture);
            }
        }
        
        internal static string V_RNM_READY_1BS_Text {
            get {
                return ResourceManager.GetString("V_RNM_READY_1BS_Text", resourceCulture);
            }
        }
        
        internal static string V_RNM_READY_2BS_Text {
            get {
                return ResourceManager.GetString("V_RNM_READY_2BS_Text", resourceCulture);
            }
        }
        
        internal static string V_RNM_READY_3BS_Text {
            get {
                return ResourceManager.GetString("V_RNM_READY_3BS_Text", resourceCulture);
            }
        }
        
        internal static string V_START_ABT_1BS_Text {
            get {
                return ResourceManager.GetString("V_START_ABT_1BS_Text", resourceCulture);
            }
        }
        
        internal static string V_START_ABT_2BS_Text {
            get {
                return ResourceManager.GetString("V_START_ABT_2BS_Text", resourceCulture);
            }
        }
        
        internal static string V_START_ABT_3BS_Text {
            get {
                return ResourceManager.GetString("V_START_ABT_3BS_Text", resourceCulture);
            }
        }
        
        internal static string V_START_CUR_PR_Text {
            get {
                return ResourceManager.GetString("V_START_CUR_PR_Text", resourceCulture);
            }
        }
        
        internal static string V_START_DEFAULT_OSC_Text {
            get {
                return ResourceManager.GetString("V_START_DEFAULT_OSC_Text", resourceCulture);
            }
        }
        
        internal static string V_START_FABT_1BS_Text {
            get {
                return ResourceManager.GetString("V_START_FABT_1BS_Text", resourceCulture);
            }
        }
        
        internal static string V_START_FABT_2BS_Text {
            get {
                return ResourceManager.GetString("V_START_FABT_2BS_Text", resourceCulture);
            }
        }
        
        internal static string V_START_FABT_3BS_Text {
            get {
                return ResourceManager.GetString("V_START_FABT_3BS_Text", resourceCulture);
            }
        }
        
        internal static string V_START_OSC_Text {
            get {
                return ResourceManager.GetString("V_START_OSC_Text", resourceCulture);
            }
        }
        
        internal static string V_START_RNM_1BS_Text {
            get {
                return ResourceManager.GetString("V_START_RNM_1BS_Text", resourceCulture);
            }
        }
        
        internal static string V_START_RNM_2BS_Text {
            get {
                return ResourceManager.GetString("V_START_RNM_2BS_Text", resourceCulture);
            }
        }
        
        internal static string V_START_RNM_3BS_Text {
            get {
                return ResourceManager.GetString("V_START_RNM_3BS_Text", resourceCulture);
            }
        }
        
        internal static string V_TERMINAL_FAULT_FL_Text {
            get {
                return ResourceManager.GetString("V_TERMINAL_FAULT_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_TERMINAL_FAULT_Text {
            get {
                return ResourceManager.GetString("V_TERMINAL_FAULT_Text", resourceCulture);
            }
        }
        
        internal static string V_TIS_PO_1VV_Text {
            get {
                return ResourceManager.GetString("V_TIS_PO_1VV_Text", resourceCulture);
            }
        }
        
        internal static string V_TIS_PO_2VV_Text {
            get {
                return ResourceManager.GetString("V_TIS_PO_2VV_Text", resourceCulture);
            }
        }
        
        internal static string V_TIS_PO_Text {
            get {
                return ResourceManager.GetString("V_TIS_PO_Text", resourceCulture);
            }
        }
        
        internal static string V_TRUCK_POS_CONTR_Text {
            get {
                return ResourceManager.GetString("V_TRUCK_POS_CONTR_Text", resourceCulture);
            }
        }
        
        internal static string V_TWCB_ERROR_1SV_Text {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_1SV_Text", resourceCulture);
            }
        }
        
        internal static string V_TWCB_ERROR_1VV_Text {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_1VV_Text", resourceCulture);
            }
        }
        
        internal static string V_TWCB_ERROR_2SV_Text {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_2SV_Text", resourceCulture);
            }
        }
        
        internal static string V_TWCB_ERROR_2VV_Text {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_2VV_Text", resourceCulture);
            }
        }
        
        internal static string V_TWCB_ERROR_3VV_Text {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_3VV_Text", resourceCulture);
            }
        }
        
        internal static string V_TWCB_ERROR_4VV_Text {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_4VV_Text", resourceCulture);
            }
        }
        
        internal static string V_TWCB_ERROR_A_Text {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_A_Text", resourceCulture);
            }
        }
        
        internal static string V_TWCB_ERROR_B_Text {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_B_Text", resourceCulture);
            }
        }
        
        internal static string V_TWCB_ERROR_C_Text {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_C_Text", resourceCulture);
            }
        }
        
        internal static string V_TWCB_ERROR_SV_BP_Text {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_SV_BP_Text", resourceCulture);
            }
        }
        
        internal static string V_TWCB_ERROR_SV_Text {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_SV_Text", resourceCulture);
            }
        }
        
        internal static string V_TWCB_ERROR_Text {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_Text", resourceCulture);
            }
        }
        
        internal static string V_VT_FAULT_1BS_Text {
            get {
                return ResourceManager.GetString("V_VT_FAULT_1BS_Text", resourceCulture);
            }
        }
        
        internal static string V_VT_FAULT_1VV_Text {
            get {
                return ResourceManager.GetString("V_VT_FAULT_1VV_Text", resourceCulture);
            }
        }
        
        internal static string V_VT_FAULT_2BS_Text {
            get {
                return ResourceManager.GetString("V_VT_FAULT_2BS_Text", resourceCulture);
            }
        }
        
        internal static string V_VT_FAULT_2VV_Text {
            get {
                return ResourceManager.GetString("V_VT_FAULT_2VV_Text", resourceCulture);
            }
        }
        
        internal static string V_VT_FAULT_3BS_Text {
            get {
                return ResourceManager.GetString("V_VT_FAULT_3BS_Text", resourceCulture);
            }
        }
        
        internal static string V_VT_FAULT_3VV_Text {
            get {
                return ResourceManager.GetString("V_VT_FAULT_3VV_Text", resourceCulture);
            }
        }
        
        internal static string V_VT_FAULT_BS_Text {
            get {
                return ResourceManager.GetString("V_VT_FAULT_BS_Text", resourceCulture);
            }
        }
        
        internal static string V_VT_FAULT_VV_Text {
            get {
                return ResourceManager.GetString("V_VT_FAULT_VV_Text", resourceCulture);
            }
        }
        
        internal static string V_VTC_FAIL_1BS_FL_Text {
            get {
                return ResourceManager.GetString("V_VTC_FAIL_1BS_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_VTC_FAIL_1VV_FL_Text {
            get {
                return ResourceManager.GetString("V_VTC_FAIL_1VV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_VTC_FAIL_2BS_FL_Text {
            get {
                return ResourceManager.GetString("V_VTC_FAIL_2BS_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_VTC_FAIL_2VV_FL_Text {
            get {
                return ResourceManager.GetString("V_VTC_FAIL_2VV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_VTC_FAIL_3BS_FL_Text {
            get {
                return ResourceManager.GetString("V_VTC_FAIL_3BS_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_VTC_FAIL_3VV_FL_Text {
            get {
                return ResourceManager.GetString("V_VTC_FAIL_3VV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_VTC_FAIL_BS_FL_Text {
            get {
                return ResourceManager.GetString("V_VTC_FAIL_BS_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_VTC_FAIL_VV_FL_Text {
            get {
                return ResourceManager.GetString("V_VTC_FAIL_VV_FL_Text", resourceCulture);
            }
        }
        
        internal static string V_WORK_OFF_ASC_Text {
            get {
                return ResourceManager.GetString("V_WORK_OFF_ASC_Text", resourceCulture);
            }
        }
        
        internal static string V_WORK_ON_ASC_Text {
            get {
                return ResourceManager.GetString("V_WORK_ON_ASC_Text", resourceCulture);
            }
        }
        
        internal static string ValidRangeText {
            get {
                return ResourceManager.GetString("ValidRangeText", resourceCulture);
            }
        }
        
        internal static string ValueText {
            get {
                return ResourceManager.GetString("ValueText", resourceCulture);
            }
        }
        
        internal static string VariablesText {
            get {
                return ResourceManager.GetString("VariablesText", resourceCulture);
            }
        }
        
        internal static string VariableText {
            get {
                return ResourceManager.GetString("VariableText", resourceCulture);
            }
        }
        
        internal static string VectorDiagramsText {
            get {
                return ResourceManager.GetString("VectorDiagramsText", resourceCulture);
            }
        }
        
        internal static string VertexAddedText {
            get {
                return ResourceManager.GetString("VertexAddedText", resourceCulture);
            }
        }
        
        internal static string VertexMovedText {
            get {
                return ResourceManager.GetString("VertexMovedText", resourceCulture);
            }
        }
        
        internal static string VertexRemovedText {
            get {
                return ResourceManager.GetString("VertexRemovedText", resourceCulture);
            }
        }
        
        internal static string VerticesRemovedText {
            get {
                return ResourceManager.GetString("VerticesRemovedText", resourceCulture);
            }
        }
        
        internal static string VEZoneText {
            get {
                return ResourceManager.GetString("VEZoneText", resourceCulture);
            }
        }
        
        internal static string VI_BLOCK_OLTC_DOWN_Text {
            get {
                return ResourceManager.GetString("VI_BLOCK_OLTC_DOWN_Text", resourceCulture);
            }
        }
        
        internal static string VI_BLOCK_OLTC_Text {
            get {
                return ResourceManager.GetString("VI_BLOCK_OLTC_Text", resourceCulture);
            }
        }
        
        internal static string VI_BLOCK_OLTC_UP_Text {
            get {
                return ResourceManager.GetString("VI_BLOCK_OLTC_UP_Text", resourceCulture);
            }
        }
        
        internal static string VI_BLOCK_PERIOD_Text {
            get {
                return ResourceManager.GetString("VI_BLOCK_PERIOD_Text", resourceCulture);
            }
        }
        
        internal static string VI_BLOCK_U2_1BS_Text {
            get {
                return ResourceManager.GetString("VI_BLOCK_U2_1BS_Text", resourceCulture);
            }
        }
        
        internal static string VI_BLOCK_U2_1VV_Text {
            get {
                return ResourceManager.GetString("VI_BLOCK_U2_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_BLOCK_U2_2BS_Text {
            get {
                return ResourceManager.GetString("VI_BLOCK_U2_2BS_Text", resourceCulture);
            }
        }
        
        internal static string VI_BLOCK_U2_2VV_Text {
            get {
                return ResourceManager.GetString("VI_BLOCK_U2_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_BLOCK_U2_3BS_Text {
            get {
                return ResourceManager.GetString("VI_BLOCK_U2_3BS_Text", resourceCulture);
            }
        }
        
        internal static string VI_BLOCK_U2_3VV_Text {
            get {
                return ResourceManager.GetString("VI_BLOCK_U2_3VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_BLOCK_U2_BS_Text {
            get {
                return ResourceManager.GetString("VI_BLOCK_U2_BS_Text", resourceCulture);
            }
        }
        
        internal static string VI_BLOCK_U2_VV_Text {
            get {
                return ResourceManager.GetString("VI_BLOCK_U2_VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_CLOSED_1SV_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_1SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_CLOSED_1VV_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_1VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_CLOSED_2SV_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_2SV_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_CLOSED_2VV_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_2VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_CLOSED_3VV_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_3VV_Text", resourceCulture);
            }
        }
        
        internal static string VI_CB_CONTR_CLOSED_4VV_Text {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_4VV_Text", resourceCulture);
            }
        }
    }
}
