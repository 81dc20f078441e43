namespace Languages {
    public partial class Resources {
        public static string V_DCO_2VV {
            get {
                return ResourceManager.GetString("V_DCO_2VV", resourceCulture);
            }
        }
        
        public static string V_ES_POS_CONTR {
            get {
                return ResourceManager.GetString("V_ES_POS_CONTR", resourceCulture);
            }
        }
        
        public static string V_ES_POS_CONTR_1VV {
            get {
                return ResourceManager.GetString("V_ES_POS_CONTR_1VV", resourceCulture);
            }
        }
        
        public static string V_ES_POS_CONTR_2VV {
            get {
                return ResourceManager.GetString("V_ES_POS_CONTR_2VV", resourceCulture);
            }
        }
        
        public static string V_FABT_READY {
            get {
                return ResourceManager.GetString("V_FABT_READY", resourceCulture);
            }
        }
        
        public static string V_FABT_READY_1BS {
            get {
                return ResourceManager.GetString("V_FABT_READY_1BS", resourceCulture);
            }
        }
        
        public static string V_FABT_READY_2BS {
            get {
                return ResourceManager.GetString("V_FABT_READY_2BS", resourceCulture);
            }
        }
        
        public static string V_FABT_READY_3BS {
            get {
                return ResourceManager.GetString("V_FABT_READY_3BS", resourceCulture);
            }
        }
        
        public static string V_FAIL_WORK_ABT_1BS {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_ABT_1BS", resourceCulture);
            }
        }
        
        public static string V_FAIL_WORK_ABT_2BS {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_ABT_2BS", resourceCulture);
            }
        }
        
        public static string V_FAIL_WORK_ABT_3BS {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_ABT_3BS", resourceCulture);
            }
        }
        
        public static string V_FAIL_WORK_FABT_1BS {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_FABT_1BS", resourceCulture);
            }
        }
        
        public static string V_FAIL_WORK_FABT_2BS {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_FABT_2BS", resourceCulture);
            }
        }
        
        public static string V_FAIL_WORK_FABT_3BS {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_FABT_3BS", resourceCulture);
            }
        }
        
        public static string V_FAIL_WORK_OFF_ASC {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_OFF_ASC", resourceCulture);
            }
        }
        
        public static string V_FAIL_WORK_ON_ASC {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_ON_ASC", resourceCulture);
            }
        }
        
        public static string V_FAIL_WORK_RNM_1BS {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_RNM_1BS", resourceCulture);
            }
        }
        
        public static string V_FAIL_WORK_RNM_2BS {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_RNM_2BS", resourceCulture);
            }
        }
        
        public static string V_FAIL_WORK_RNM_3BS {
            get {
                return ResourceManager.GetString("V_FAIL_WORK_RNM_3BS", resourceCulture);
            }
        }
        
        public static string V_LBC {
            get {
                return ResourceManager.GetString("V_LBC", resourceCulture);
            }
        }
        
        public static string V_LBC_1VV {
            get {
                return ResourceManager.GetString("V_LBC_1VV", resourceCulture);
            }
        }
        
        public static string V_LBC_2VV {
            get {
                return ResourceManager.GetString("V_LBC_2VV", resourceCulture);
            }
        }
        
        public static string V_LBO {
            get {
                return ResourceManager.GetString("V_LBO", resourceCulture);
            }
        }
        
        public static string V_LBO_1VV {
            get {
                return ResourceManager.GetString("V_LBO_1VV", resourceCulture);
            }
        }
        
        public static string V_LBO_2VV {
            get {
                return ResourceManager.GetString("V_LBO_2VV", resourceCulture);
            }
        }
        
        public static string V_MCB_VT_FAULT_1BS {
            get {
                return ResourceManager.GetString("V_MCB_VT_FAULT_1BS", resourceCulture);
            }
        }
        
        public static string V_MCB_VT_FAULT_1VV {
            get {
                return ResourceManager.GetString("V_MCB_VT_FAULT_1VV", resourceCulture);
            }
        }
        
        public static string V_MCB_VT_FAULT_2BS {
            get {
                return ResourceManager.GetString("V_MCB_VT_FAULT_2BS", resourceCulture);
            }
        }
        
        public static string V_MCB_VT_FAULT_2VV {
            get {
                return ResourceManager.GetString("V_MCB_VT_FAULT_2VV", resourceCulture);
            }
        }
        
        public static string V_MCB_VT_FAULT_3BS {
            get {
                return ResourceManager.GetString("V_MCB_VT_FAULT_3BS", resourceCulture);
            }
        }
        
        public static string V_MCB_VT_FAULT_3VV {
            get {
                return ResourceManager.GetString("V_MCB_VT_FAULT_3VV", resourceCulture);
            }
        }
        
        public static string V_MCB_VT_FAULT_4VV {
            get {
                return ResourceManager.GetString("V_MCB_VT_FAULT_4VV", resourceCulture);
            }
        }
        
        public static string V_MCB_VT_FAULT_BS {
            get {
                return ResourceManager.GetString("V_MCB_VT_FAULT_BS", resourceCulture);
            }
        }
        
        public static string V_MCB_VT_FAULT_VV {
            get {
                return ResourceManager.GetString("V_MCB_VT_FAULT_VV", resourceCulture);
            }
        }
        
        public static string V_OFF_1SV_FL {
            get {
                return ResourceManager.GetString("V_OFF_1SV_FL", resourceCulture);
            }
        }
        
        public static string V_OFF_1VV_FL {
            get {
                return ResourceManager.GetString("V_OFF_1VV_FL", resourceCulture);
            }
        }
        
        public static string V_OFF_2SV_FL {
            get {
                return ResourceManager.GetString("V_OFF_2SV_FL", resourceCulture);
            }
        }
        
        public static string V_OFF_2VV_FL {
            get {
                return ResourceManager.GetString("V_OFF_2VV_FL", resourceCulture);
            }
        }
        
        public static string V_OFF_3VV_FL {
            get {
                return ResourceManager.GetString("V_OFF_3VV_FL", resourceCulture);
            }
        }
        
        public static string V_OFF_4VV_FL {
            get {
                return ResourceManager.GetString("V_OFF_4VV_FL", resourceCulture);
            }
        }
        
        public static string V_OFF_5VV_FL {
            get {
                return ResourceManager.GetString("V_OFF_5VV_FL", resourceCulture);
            }
        }
        
        public static string V_OFF_6VV_FL {
            get {
                return ResourceManager.GetString("V_OFF_6VV_FL", resourceCulture);
            }
        }
        
        public static string V_OFF_ASC_FL {
            get {
                return ResourceManager.GetString("V_OFF_ASC_FL", resourceCulture);
            }
        }
        
        public static string V_OFF_FL {
            get {
                return ResourceManager.GetString("V_OFF_FL", resourceCulture);
            }
        }
        
        public static string V_OFF_SV_BP_FL {
            get {
                return ResourceManager.GetString("V_OFF_SV_BP_FL", resourceCulture);
            }
        }
        
        public static string V_OFF_SV_FL {
            get {
                return ResourceManager.GetString("V_OFF_SV_FL", resourceCulture);
            }
        }
        
        public static string V_OLTC_DOWN {
            get {
                return ResourceManager.GetString("V_OLTC_DOWN", resourceCulture);
            }
        }
        
        public static string V_OLTC_UP {
            get {
                return ResourceManager.GetString("V_OLTC_UP", resourceCulture);
            }
        }
        
        public static string V_ON_1SV_FL {
            get {
                return ResourceManager.GetString("V_ON_1SV_FL", resourceCulture);
            }
        }
        
        public static string V_ON_1VV_FL {
            get {
                return ResourceManager.GetString("V_ON_1VV_FL", resourceCulture);
            }
        }
        
        public static string V_ON_2SV_FL {
            get {
                return ResourceManager.GetString("V_ON_2SV_FL", resourceCulture);
            }
        }
        
        public static string V_ON_2VV_FL {
            get {
                return ResourceManager.GetString("V_ON_2VV_FL", resourceCulture);
            }
        }
        
        public static string V_ON_3VV_FL {
            get {
                return ResourceManager.GetString("V_ON_3VV_FL", resourceCulture);
            }
        }
        
        public static string V_ON_4VV_FL {
            get {
                return ResourceManager.GetString("V_ON_4VV_FL", resourceCulture);
            }
        }
        
        public static string V_ON_5VV_FL {
            get {
                return ResourceManager.GetString("V_ON_5VV_FL", resourceCulture);
            }
        }
        
        public static string V_ON_6VV_FL {
            get {
                return ResourceManager.GetString("V_ON_6VV_FL", resourceCulture);
            }
        }
        
        public static string V_ON_ASC_FL {
            get {
                return ResourceManager.GetString("V_ON_ASC_FL", resourceCulture);
            }
        }
        
        public static string V_ON_FL {
            get {
                return ResourceManager.GetString("V_ON_FL", resourceCulture);
            }
        }
        
        public static string V_ON_SV_BP_FL {
            get {
                return ResourceManager.GetString("V_ON_SV_BP_FL", resourceCulture);
            }
        }
        
        public static string V_ON_SV_FL {
            get {
                return ResourceManager.GetString("V_ON_SV_FL", resourceCulture);
            }
        }
        
        public static string V_OPERATION_ABT_1BS {
            get {
                return ResourceManager.GetString("V_OPERATION_ABT_1BS", resourceCulture);
            }
        }
        
        public static string V_OPERATION_ABT_2BS {
            get {
                return ResourceManager.GetString("V_OPERATION_ABT_2BS", resourceCulture);
            }
        }
        
        public static string V_OPERATION_ABT_3BS {
            get {
                return ResourceManager.GetString("V_OPERATION_ABT_3BS", resourceCulture);
            }
        }
        
        public static string V_OPERATION_ABT_LATCH {
            get {
                return ResourceManager.GetString("V_OPERATION_ABT_LATCH", resourceCulture);
            }
        }
        
        public static string V_OPERATION_FABT_1BS {
            get {
                return ResourceManager.GetString("V_OPERATION_FABT_1BS", resourceCulture);
            }
        }
        
        public static string V_OPERATION_FABT_2BS {
            get {
                return ResourceManager.GetString("V_OPERATION_FABT_2BS", resourceCulture);
            }
        }
        
        public static string V_OPERATION_FABT_3BS {
            get {
                return ResourceManager.GetString("V_OPERATION_FABT_3BS", resourceCulture);
            }
        }
        
        public static string V_OPERATION_FABT_LATCH {
            get {
                return ResourceManager.GetString("V_OPERATION_FABT_LATCH", resourceCulture);
            }
        }
        
        public static string V_OPERATION_OSC {
            get {
                return ResourceManager.GetString("V_OPERATION_OSC", resourceCulture);
            }
        }
        
        public static string V_OPERATION_RNM_1BS {
            get {
                return ResourceManager.GetString("V_OPERATION_RNM_1BS", resourceCulture);
            }
        }
        
        public static string V_OPERATION_RNM_2BS {
            get {
                return ResourceManager.GetString("V_OPERATION_RNM_2BS", resourceCulture);
            }
        }
        
        public static string V_OPERATION_RNM_3BS {
            get {
                return ResourceManager.GetString("V_OPERATION_RNM_3BS", resourceCulture);
            }
        }
        
        public static string V_PPS_PULSE {
            get {
                return ResourceManager.GetString("V_PPS_PULSE", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_ABT {
            get {
                return ResourceManager.GetString("V_PROHIBITION_ABT", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_ABT_1BS_FL {
            get {
                return ResourceManager.GetString("V_PROHIBITION_ABT_1BS_FL", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_ABT_2BS_FL {
            get {
                return ResourceManager.GetString("V_PROHIBITION_ABT_2BS_FL", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_ABT_3BS_FL {
            get {
                return ResourceManager.GetString("V_PROHIBITION_ABT_3BS_FL", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_ABT_FL {
            get {
                return ResourceManager.GetString("V_PROHIBITION_ABT_FL", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_ASC {
            get {
                return ResourceManager.GetString("V_PROHIBITION_ASC", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_ASC_FL {
            get {
                return ResourceManager.GetString("V_PROHIBITION_ASC_FL", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_FABT {
            get {
                return ResourceManager.GetString("V_PROHIBITION_FABT", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_FABT_1BS_FL {
            get {
                return ResourceManager.GetString("V_PROHIBITION_FABT_1BS_FL", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_FABT_2BS_FL {
            get {
                return ResourceManager.GetString("V_PROHIBITION_FABT_2BS_FL", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_FABT_3BS_FL {
            get {
                return ResourceManager.GetString("V_PROHIBITION_FABT_3BS_FL", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_FABT_FL {
            get {
                return ResourceManager.GetString("V_PROHIBITION_FABT_FL", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_MBT_1BS_FL {
            get {
                return ResourceManager.GetString("V_PROHIBITION_MBT_1BS_FL", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_MBT_2BS_FL {
            get {
                return ResourceManager.GetString("V_PROHIBITION_MBT_2BS_FL", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_MBT_3BS_FL {
            get {
                return ResourceManager.GetString("V_PROHIBITION_MBT_3BS_FL", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_MRNM_FL {
            get {
                return ResourceManager.GetString("V_PROHIBITION_MRNM_FL", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_RNM_1BS {
            get {
                return ResourceManager.GetString("V_PROHIBITION_RNM_1BS", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_RNM_1BS_FL {
            get {
                return ResourceManager.GetString("V_PROHIBITION_RNM_1BS_FL", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_RNM_2BS {
            get {
                return ResourceManager.GetString("V_PROHIBITION_RNM_2BS", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_RNM_2BS_FL {
            get {
                return ResourceManager.GetString("V_PROHIBITION_RNM_2BS_FL", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_RNM_3BS {
            get {
                return ResourceManager.GetString("V_PROHIBITION_RNM_3BS", resourceCulture);
            }
        }
        
        public static string V_PROHIBITION_RNM_3BS_FL {
            get {
                return ResourceManager.GetString("V_PROHIBITION_RNM_3BS_FL", resourceCulture);
            }
        }
        
        public static string V_RESET {
            get {
                return ResourceManager.GetString("V_RESET", resourceCulture);
            }
        }
        
        public static string V_RESET_FL {
            get {
                return ResourceManager.GetString("V_RESET_FL", resourceCulture);
            }
        }
        
        public static string V_RNM_BBC_OPEN {
            get {
                return ResourceManager.GetString("V_RNM_BBC_OPEN", resourceCulture);
            }
        }
        
        public static string V_RNM_BLOCK {
            get {
                return ResourceManager.GetString("V_RNM_BLOCK", resourceCulture);
            }
        }
        
        public static string V_RNM_CB_CLOSE {
            get {
                return ResourceManager.GetString("V_RNM_CB_CLOSE", resourceCulture);
            }
        }
        
        public static string V_RNM_READY_1BS {
            get {
                return ResourceManager.GetString("V_RNM_READY_1BS", resourceCulture);
            }
        }
        
        public static string V_RNM_READY_2BS {
            get {
                return ResourceManager.GetString("V_RNM_READY_2BS", resourceCulture);
            }
        }
        
        public static string V_RNM_READY_3BS {
            get {
                return ResourceManager.GetString("V_RNM_READY_3BS", resourceCulture);
            }
        }
        
        public static string V_START_ABT_1BS {
            get {
                return ResourceManager.GetString("V_START_ABT_1BS", resourceCulture);
            }
        }
        
        public static string V_START_ABT_2BS {
            get {
                return ResourceManager.GetString("V_START_ABT_2BS", resourceCulture);
            }
        }
        
        public static string V_START_ABT_3BS {
            get {
                return ResourceManager.GetString("V_START_ABT_3BS", resourceCulture);
            }
        }
        
        public static string V_START_CUR_PR {
            get {
                return ResourceManager.GetString("V_START_CUR_PR", resourceCulture);
            }
        }
        
        public static string V_START_DEFAULT_OSC {
            get {
                return ResourceManager.GetString("V_START_DEFAULT_OSC", resourceCulture);
            }
        }
        
        public static string V_START_FABT_1BS {
            get {
                return ResourceManager.GetString("V_START_FABT_1BS", resourceCulture);
            }
        }
        
        public static string V_START_FABT_2BS {
            get {
                return ResourceManager.GetString("V_START_FABT_2BS", resourceCulture);
            }
        }
        
        public static string V_START_FABT_3BS {
            get {
                return ResourceManager.GetString("V_START_FABT_3BS", resourceCulture);
            }
        }
        
        public static string V_START_OSC {
            get {
                return ResourceManager.GetString("V_START_OSC", resourceCulture);
            }
        }
        
        public static string V_START_RNM_1BS {
            get {
                return ResourceManager.GetString("V_START_RNM_1BS", resourceCulture);
            }
        }
        
        public static string V_START_RNM_2BS {
            get {
                return ResourceManager.GetString("V_START_RNM_2BS", resourceCulture);
            }
        }
        
        public static string V_START_RNM_3BS {
            get {
                return ResourceManager.GetString("V_START_RNM_3BS", resourceCulture);
            }
        }
        
        public static string V_TERMINAL_FAULT {
            get {
                return ResourceManager.GetString("V_TERMINAL_FAULT", resourceCulture);
            }
        }
        
        public static string V_TERMINAL_FAULT_FL {
            get {
                return ResourceManager.GetString("V_TERMINAL_FAULT_FL", resourceCulture);
            }
        }
        
        public static string V_TIS_PO {
            get {
                return ResourceManager.GetString("V_TIS_PO", resourceCulture);
            }
        }
        
        public static string V_TIS_PO_1VV {
            get {
                return ResourceManager.GetString("V_TIS_PO_1VV", resourceCulture);
            }
        }
        
        public static string V_TIS_PO_2VV {
            get {
                return ResourceManager.GetString("V_TIS_PO_2VV", resourceCulture);
            }
        }
        
        public static string V_TRUCK_POS_CONTR {
            get {
                return ResourceManager.GetString("V_TRUCK_POS_CONTR", resourceCulture);
            }
        }
        
        public static string V_TRUCK_POS_CONTR_1VV {
            get {
                return ResourceManager.GetString("V_TRUCK_POS_CONTR_1VV", resourceCulture);
            }
        }
        
        public static string V_TRUCK_POS_CONTR_2VV {
            get {
                return ResourceManager.GetString("V_TRUCK_POS_CONTR_2VV", resourceCulture);
            }
        }
        
        public static string V_TWCB_ERROR {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR", resourceCulture);
            }
        }
        
        public static string V_TWCB_ERROR_1SV {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_1SV", resourceCulture);
            }
        }
        
        public static string V_TWCB_ERROR_1VV {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_1VV", resourceCulture);
            }
        }
        
        public static string V_TWCB_ERROR_2SV {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_2SV", resourceCulture);
            }
        }
        
        public static string V_TWCB_ERROR_2VV {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_2VV", resourceCulture);
            }
        }
        
        public static string V_TWCB_ERROR_3VV {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_3VV", resourceCulture);
            }
        }
        
        public static string V_TWCB_ERROR_4VV {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_4VV", resourceCulture);
            }
        }
        
        public static string V_TWCB_ERROR_A {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_A", resourceCulture);
            }
        }
        
        public static string V_TWCB_ERROR_B {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_B", resourceCulture);
            }
        }
        
        public static string V_TWCB_ERROR_C {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_C", resourceCulture);
            }
        }
        
        public static string V_TWCB_ERROR_SV {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_SV", resourceCulture);
            }
        }
        
        public static string V_TWCB_ERROR_SV_BP {
            get {
                return ResourceManager.GetString("V_TWCB_ERROR_SV_BP", resourceCulture);
            }
        }
        
        public static string V_VT_FAULT_1BS {
            get {
                return ResourceManager.GetString("V_VT_FAULT_1BS", resourceCulture);
            }
        }
        
        public static string V_VT_FAULT_1VV {
            get {
                return ResourceManager.GetString("V_VT_FAULT_1VV", resourceCulture);
            }
        }
        
        public static string V_VT_FAULT_2BS {
            get {
                return ResourceManager.GetString("V_VT_FAULT_2BS", resourceCulture);
            }
        }
        
        public static string V_VT_FAULT_2VV {
            get {
                return ResourceManager.GetString("V_VT_FAULT_2VV", resourceCulture);
            }
        }
        
        public static string V_VT_FAULT_3BS {
            get {
                return ResourceManager.GetString("V_VT_FAULT_3BS", resourceCulture);
            }
        }
        
        public static string V_VT_FAULT_3VV {
            get {
                return ResourceManager.GetString("V_VT_FAULT_3VV", resourceCulture);
            }
        }
        
        public static string V_VT_FAULT_4VV {
            get {
                return ResourceManager.GetString("V_VT_FAULT_4VV", resourceCulture);
            }
        }
        
        public static string V_VT_FAULT_BS {
            get {
                return ResourceManager.GetString("V_VT_FAULT_BS", resourceCulture);
            }
        }
        
        public static string V_VT_FAULT_VV {
            get {
                return ResourceManager.GetString("V_VT_FAULT_VV", resourceCulture);
            }
        }
        
        public static string V_VTC_FAIL_1BS_FL {
            get {
                return ResourceManager.GetString("V_VTC_FAIL_1BS_FL", resourceCulture);
            }
        }
        
        public static string V_VTC_FAIL_1VV_FL {
            get {
                return ResourceManager.GetString("V_VTC_FAIL_1VV_FL", resourceCulture);
            }
        }
        
        public static string V_VTC_FAIL_2BS_FL {
            get {
                return ResourceManager.GetString("V_VTC_FAIL_2BS_FL", resourceCulture);
            }
        }
        
        public static string V_VTC_FAIL_2VV_FL {
            get {
                return ResourceManager.GetString("V_VTC_FAIL_2VV_FL", resourceCulture);
            }
        }
        
        public static string V_VTC_FAIL_3BS_FL {
            get {
                return ResourceManager.GetString("V_VTC_FAIL_3BS_FL", resourceCulture);
            }
        }
        
        public static string V_VTC_FAIL_3VV_FL {
            get {
                return ResourceManager.GetString("V_VTC_FAIL_3VV_FL", resourceCulture);
            }
        }
        
        public static string V_VTC_FAIL_BS_FL {
            get {
                return ResourceManager.GetString("V_VTC_FAIL_BS_FL", resourceCulture);
            }
        }
        
        public static string V_VTC_FAIL_VV_FL {
            get {
                return ResourceManager.GetString("V_VTC_FAIL_VV_FL", resourceCulture);
            }
        }
        
        public static string V_WORK_OFF_ASC {
            get {
                return ResourceManager.GetString("V_WORK_OFF_ASC", resourceCulture);
            }
        }
        
        public static string V_WORK_ON_ASC {
            get {
                return ResourceManager.GetString("V_WORK_ON_ASC", resourceCulture);
            }
        }
        
        public static string ValidRangeText {
            get {
                return ResourceManager.GetString("ValidRangeText", resourceCulture);
            }
        }
        
        public static string ValueText {
            get {
                return ResourceManager.GetString("ValueText", resourceCulture);
            }
        }
        
        public static string VariablesText {
            get {
                return ResourceManager.GetString("VariablesText", resourceCulture);
            }
        }
        
        public static string VariableText {
            get {
                return ResourceManager.GetString("VariableText", resourceCulture);
            }
        }
        
        public static string VectorDiagramsText {
            get {
                return ResourceManager.GetString("VectorDiagramsText", resourceCulture);
            }
        }
        
        public static string VertexAddedText {
            get {
                return ResourceManager.GetString("VertexAddedText", resourceCulture);
            }
        }
        
        public static string VertexMovedText {
            get {
                return ResourceManager.GetString("VertexMovedText", resourceCulture);
            }
        }
        
        public static string VertexRemovedText {
            get {
                return ResourceManager.GetString("VertexRemovedText", resourceCulture);
            }
        }
        
        public static string VerticesRemovedText {
            get {
                return ResourceManager.GetString("VerticesRemovedText", resourceCulture);
            }
        }
        
        public static string VEZoneText {
            get {
                return ResourceManager.GetString("VEZoneText", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_OLTC {
            get {
                return ResourceManager.GetString("VI_BLOCK_OLTC", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_OLTC_DOWN {
            get {
                return ResourceManager.GetString("VI_BLOCK_OLTC_DOWN", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_OLTC_UP {
            get {
                return ResourceManager.GetString("VI_BLOCK_OLTC_UP", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_PERIOD {
            get {
                return ResourceManager.GetString("VI_BLOCK_PERIOD", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_SWITCHES_1SV {
            get {
                return ResourceManager.GetString("VI_BLOCK_SWITCHES_1SV", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_SWITCHES_1VV {
            get {
                return ResourceManager.GetString("VI_BLOCK_SWITCHES_1VV", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_SWITCHES_2SV {
            get {
                return ResourceManager.GetString("VI_BLOCK_SWITCHES_2SV", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_SWITCHES_2VV {
            get {
                return ResourceManager.GetString("VI_BLOCK_SWITCHES_2VV", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_SWITCHES_3VV {
            get {
                return ResourceManager.GetString("VI_BLOCK_SWITCHES_3VV", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_SWITCHES_4VV {
            get {
                return ResourceManager.GetString("VI_BLOCK_SWITCHES_4VV", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_SWITCHES_5VV {
            get {
                return ResourceManager.GetString("VI_BLOCK_SWITCHES_5VV", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_SWITCHES_6VV {
            get {
                return ResourceManager.GetString("VI_BLOCK_SWITCHES_6VV", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_SWITCHES_SV {
            get {
                return ResourceManager.GetString("VI_BLOCK_SWITCHES_SV", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_SWITCHES_SV_BP {
            get {
                return ResourceManager.GetString("VI_BLOCK_SWITCHES_SV_BP", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_U2_1BS {
            get {
                return ResourceManager.GetString("VI_BLOCK_U2_1BS", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_U2_1VV {
            get {
                return ResourceManager.GetString("VI_BLOCK_U2_1VV", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_U2_2BS {
            get {
                return ResourceManager.GetString("VI_BLOCK_U2_2BS", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_U2_2VV {
            get {
                return ResourceManager.GetString("VI_BLOCK_U2_2VV", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_U2_3BS {
            get {
                return ResourceManager.GetString("VI_BLOCK_U2_3BS", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_U2_3VV {
            get {
                return ResourceManager.GetString("VI_BLOCK_U2_3VV", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_U2_BS {
            get {
                return ResourceManager.GetString("VI_BLOCK_U2_BS", resourceCulture);
            }
        }
        
        public static string VI_BLOCK_U2_VV {
            get {
                return ResourceManager.GetString("VI_BLOCK_U2_VV", resourceCulture);
            }
        }
        
        public static string VI_BUS_CONTR_CLOSED_B1 {
            get {
                return ResourceManager.GetString("VI_BUS_CONTR_CLOSED_B1", resourceCulture);
            }
        }
        
        public static string VI_BUS_CONTR_CLOSED_B2 {
            get {
                return ResourceManager.GetString("VI_BUS_CONTR_CLOSED_B2", resourceCulture);
            }
        }
        
        public static string VI_BUS_CONTR_OPENED_B1 {
            get {
                return ResourceManager.GetString("VI_BUS_CONTR_OPENED_B1", resourceCulture);
            }
        }
        
        public static string VI_BUS_CONTR_OPENED_B2 {
            get {
                return ResourceManager.GetString("VI_BUS_CONTR_OPENED_B2", resourceCulture);
            }
        }
        
        public static string VI_CB_CONTR_CLOSED {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED", resourceCulture);
            }
        }
        
        public static string VI_CB_CONTR_CLOSED_1SV {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_1SV", resourceCulture);
            }
        }
        
        public static string VI_CB_CONTR_CLOSED_1VV {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_1VV", resourceCulture);
            }
        }
        
        public static string VI_CB_CONTR_CLOSED_2SV {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_2SV", resourceCulture);
            }
        }
        
        public static string VI_CB_CONTR_CLOSED_2VV {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_2VV", resourceCulture);
            }
        }
        
        public static string VI_CB_CONTR_CLOSED_3VV {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_3VV", resourceCulture);
            }
        }
        
        public static string VI_CB_CONTR_CLOSED_4VV {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_4VV", resourceCulture);
            }
        }
        
        public static string VI_CB_CONTR_CLOSED_5VV {
            get {
                return ResourceManager.GetString("VI_CB_CONTR_CLOSED_5VV", resourceCulture);
            }
        }
    }
}
