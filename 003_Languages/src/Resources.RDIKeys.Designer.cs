namespace Languages {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string RDI_CB_FAULT_C {
            get {
                return ResourceManager.GetString("RDI_CB_FAULT_C", resourceCulture);
            }
        }
        
        public static string RDI_CB_NREADY {
            get {
                return ResourceManager.GetString("RDI_CB_NREADY", resourceCulture);
            }
        }
        
        public static string RDI_CB_NREADY_1VV {
            get {
                return ResourceManager.GetString("RDI_CB_NREADY_1VV", resourceCulture);
            }
        }
        
        public static string RDI_CB_NREADY_2VV {
            get {
                return ResourceManager.GetString("RDI_CB_NREADY_2VV", resourceCulture);
            }
        }
        
        public static string RDI_CB_NREADY_A {
            get {
                return ResourceManager.GetString("RDI_CB_NREADY_A", resourceCulture);
            }
        }
        
        public static string RDI_CB_NREADY_B {
            get {
                return ResourceManager.GetString("RDI_CB_NREADY_B", resourceCulture);
            }
        }
        
        public static string RDI_CB_NREADY_C {
            get {
                return ResourceManager.GetString("RDI_CB_NREADY_C", resourceCulture);
            }
        }
        
        public static string RDI_CB_OPEN {
            get {
                return ResourceManager.GetString("RDI_CB_OPEN", resourceCulture);
            }
        }
        
        public static string RDI_CB_OPEN_1SV {
            get {
                return ResourceManager.GetString("RDI_CB_OPEN_1SV", resourceCulture);
            }
        }
        
        public static string RDI_CB_OPEN_1VV {
            get {
                return ResourceManager.GetString("RDI_CB_OPEN_1VV", resourceCulture);
            }
        }
        
        public static string RDI_CB_OPEN_2SV {
            get {
                return ResourceManager.GetString("RDI_CB_OPEN_2SV", resourceCulture);
            }
        }
        
        public static string RDI_CB_OPEN_2VV {
            get {
                return ResourceManager.GetString("RDI_CB_OPEN_2VV", resourceCulture);
            }
        }
        
        public static string RDI_CB_OPEN_3VV {
            get {
                return ResourceManager.GetString("RDI_CB_OPEN_3VV", resourceCulture);
            }
        }
        
        public static string RDI_CB_OPEN_4VV {
            get {
                return ResourceManager.GetString("RDI_CB_OPEN_4VV", resourceCulture);
            }
        }
        
        public static string RDI_CB_OPEN_5VV {
            get {
                return ResourceManager.GetString("RDI_CB_OPEN_5VV", resourceCulture);
            }
        }
        
        public static string RDI_CB_OPEN_6VV {
            get {
                return ResourceManager.GetString("RDI_CB_OPEN_6VV", resourceCulture);
            }
        }
        
        public static string RDI_CB_OPEN_A {
            get {
                return ResourceManager.GetString("RDI_CB_OPEN_A", resourceCulture);
            }
        }
        
        public static string RDI_CB_OPEN_B {
            get {
                return ResourceManager.GetString("RDI_CB_OPEN_B", resourceCulture);
            }
        }
        
        public static string RDI_CB_OPEN_C {
            get {
                return ResourceManager.GetString("RDI_CB_OPEN_C", resourceCulture);
            }
        }
        
        public static string RDI_CB_OPEN_SV {
            get {
                return ResourceManager.GetString("RDI_CB_OPEN_SV", resourceCulture);
            }
        }
        
        public static string RDI_CB_OPEN_SV_BP {
            get {
                return ResourceManager.GetString("RDI_CB_OPEN_SV_BP", resourceCulture);
            }
        }
        
        public static string RDI_CB_READY {
            get {
                return ResourceManager.GetString("RDI_CB_READY", resourceCulture);
            }
        }
        
        public static string RDI_CB_READY_1VV {
            get {
                return ResourceManager.GetString("RDI_CB_READY_1VV", resourceCulture);
            }
        }
        
        public static string RDI_CB_READY_2VV {
            get {
                return ResourceManager.GetString("RDI_CB_READY_2VV", resourceCulture);
            }
        }
        
        public static string RDI_CB_READY_A {
            get {
                return ResourceManager.GetString("RDI_CB_READY_A", resourceCulture);
            }
        }
        
        public static string RDI_CB_READY_B {
            get {
                return ResourceManager.GetString("RDI_CB_READY_B", resourceCulture);
            }
        }
        
        public static string RDI_CB_READY_C {
            get {
                return ResourceManager.GetString("RDI_CB_READY_C", resourceCulture);
            }
        }
        
        public static string RDI_CBC_MCB_CLOSED {
            get {
                return ResourceManager.GetString("RDI_CBC_MCB_CLOSED", resourceCulture);
            }
        }
        
        public static string RDI_CBC_MCB_CLOSED_1VV {
            get {
                return ResourceManager.GetString("RDI_CBC_MCB_CLOSED_1VV", resourceCulture);
            }
        }
        
        public static string RDI_CBC_MCB_CLOSED_2VV {
            get {
                return ResourceManager.GetString("RDI_CBC_MCB_CLOSED_2VV", resourceCulture);
            }
        }
        
        public static string RDI_CBC_MCB_CLOSED_A {
            get {
                return ResourceManager.GetString("RDI_CBC_MCB_CLOSED_A", resourceCulture);
            }
        }
        
        public static string RDI_CBC_MCB_CLOSED_B {
            get {
                return ResourceManager.GetString("RDI_CBC_MCB_CLOSED_B", resourceCulture);
            }
        }
        
        public static string RDI_CBC_MCB_CLOSED_C {
            get {
                return ResourceManager.GetString("RDI_CBC_MCB_CLOSED_C", resourceCulture);
            }
        }
        
        public static string RDI_COMM_BLOCK_1SV {
            get {
                return ResourceManager.GetString("RDI_COMM_BLOCK_1SV", resourceCulture);
            }
        }
        
        public static string RDI_COMM_BLOCK_1VV {
            get {
                return ResourceManager.GetString("RDI_COMM_BLOCK_1VV", resourceCulture);
            }
        }
        
        public static string RDI_COMM_BLOCK_2SV {
            get {
                return ResourceManager.GetString("RDI_COMM_BLOCK_2SV", resourceCulture);
            }
        }
        
        public static string RDI_COMM_BLOCK_2VV {
            get {
                return ResourceManager.GetString("RDI_COMM_BLOCK_2VV", resourceCulture);
            }
        }
        
        public static string RDI_COMM_BLOCK_3VV {
            get {
                return ResourceManager.GetString("RDI_COMM_BLOCK_3VV", resourceCulture);
            }
        }
        
        public static string RDI_COMM_BLOCK_4VV {
            get {
                return ResourceManager.GetString("RDI_COMM_BLOCK_4VV", resourceCulture);
            }
        }
        
        public static string RDI_COMM_BLOCK_5VV {
            get {
                return ResourceManager.GetString("RDI_COMM_BLOCK_5VV", resourceCulture);
            }
        }
        
        public static string RDI_COMM_BLOCK_6VV {
            get {
                return ResourceManager.GetString("RDI_COMM_BLOCK_6VV", resourceCulture);
            }
        }
        
        public static string RDI_COMM_BLOCK_SV {
            get {
                return ResourceManager.GetString("RDI_COMM_BLOCK_SV", resourceCulture);
            }
        }
        
        public static string RDI_COMM_BLOCK_SV_BP {
            get {
                return ResourceManager.GetString("RDI_COMM_BLOCK_SV_BP", resourceCulture);
            }
        }
        
        public static string RDI_DC_KEY {
            get {
                return ResourceManager.GetString("RDI_DC_KEY", resourceCulture);
            }
        }
        
        public static string RDI_DCC {
            get {
                return ResourceManager.GetString("RDI_DCC", resourceCulture);
            }
        }
        
        public static string RDI_DCC_1VV {
            get {
                return ResourceManager.GetString("RDI_DCC_1VV", resourceCulture);
            }
        }
        
        public static string RDI_DCC_2VV {
            get {
                return ResourceManager.GetString("RDI_DCC_2VV", resourceCulture);
            }
        }
        
        public static string RDI_DCO {
            get {
                return ResourceManager.GetString("RDI_DCO", resourceCulture);
            }
        }
        
        public static string RDI_DCO_1VV {
            get {
                return ResourceManager.GetString("RDI_DCO_1VV", resourceCulture);
            }
        }
        
        public static string RDI_DCO_2VV {
            get {
                return ResourceManager.GetString("RDI_DCO_2VV", resourceCulture);
            }
        }
        
        public static string RDI_ES_OFF {
            get {
                return ResourceManager.GetString("RDI_ES_OFF", resourceCulture);
            }
        }
        
        public static string RDI_ES_OFF_1VV {
            get {
                return ResourceManager.GetString("RDI_ES_OFF_1VV", resourceCulture);
            }
        }
        
        public static string RDI_ES_OFF_2VV {
            get {
                return ResourceManager.GetString("RDI_ES_OFF_2VV", resourceCulture);
            }
        }
        
        public static string RDI_ES_ON {
            get {
                return ResourceManager.GetString("RDI_ES_ON", resourceCulture);
            }
        }
        
        public static string RDI_ES_ON_1VV {
            get {
                return ResourceManager.GetString("RDI_ES_ON_1VV", resourceCulture);
            }
        }
        
        public static string RDI_ES_ON_2VV {
            get {
                return ResourceManager.GetString("RDI_ES_ON_2VV", resourceCulture);
            }
        }
        
        public static string RDI_FABT_KEY {
            get {
                return ResourceManager.GetString("RDI_FABT_KEY", resourceCulture);
            }
        }
        
        public static string RDI_FUSE_FAIL_1BS {
            get {
                return ResourceManager.GetString("RDI_FUSE_FAIL_1BS", resourceCulture);
            }
        }
        
        public static string RDI_FUSE_FAIL_1VV {
            get {
                return ResourceManager.GetString("RDI_FUSE_FAIL_1VV", resourceCulture);
            }
        }
        
        public static string RDI_FUSE_FAIL_2BS {
            get {
                return ResourceManager.GetString("RDI_FUSE_FAIL_2BS", resourceCulture);
            }
        }
        
        public static string RDI_FUSE_FAIL_2VV {
            get {
                return ResourceManager.GetString("RDI_FUSE_FAIL_2VV", resourceCulture);
            }
        }
        
        public static string RDI_FUSE_FAIL_3BS {
            get {
                return ResourceManager.GetString("RDI_FUSE_FAIL_3BS", resourceCulture);
            }
        }
        
        public static string RDI_FUSE_FAIL_3VV {
            get {
                return ResourceManager.GetString("RDI_FUSE_FAIL_3VV", resourceCulture);
            }
        }
        
        public static string RDI_FUSE_FAIL_BS {
            get {
                return ResourceManager.GetString("RDI_FUSE_FAIL_BS", resourceCulture);
            }
        }
        
        public static string RDI_FUSE_FAIL_VV {
            get {
                return ResourceManager.GetString("RDI_FUSE_FAIL_VV", resourceCulture);
            }
        }
        
        public static string RDI_LBC {
            get {
                return ResourceManager.GetString("RDI_LBC", resourceCulture);
            }
        }
        
        public static string RDI_LBC_1VV {
            get {
                return ResourceManager.GetString("RDI_LBC_1VV", resourceCulture);
            }
        }
        
        public static string RDI_LBC_2VV {
            get {
                return ResourceManager.GetString("RDI_LBC_2VV", resourceCulture);
            }
        }
        
        public static string RDI_LBO {
            get {
                return ResourceManager.GetString("RDI_LBO", resourceCulture);
            }
        }
        
        public static string RDI_LBO_1VV {
            get {
                return ResourceManager.GetString("RDI_LBO_1VV", resourceCulture);
            }
        }
        
        public static string RDI_LBO_2VV {
            get {
                return ResourceManager.GetString("RDI_LBO_2VV", resourceCulture);
            }
        }
        
        public static string RDI_MBT_1BS {
            get {
                return ResourceManager.GetString("RDI_MBT_1BS", resourceCulture);
            }
        }
        
        public static string RDI_MBT_2BS {
            get {
                return ResourceManager.GetString("RDI_MBT_2BS", resourceCulture);
            }
        }
        
        public static string RDI_MBT_3BS {
            get {
                return ResourceManager.GetString("RDI_MBT_3BS", resourceCulture);
            }
        }
        
        public static string RDI_MRNM {
            get {
                return ResourceManager.GetString("RDI_MRNM", resourceCulture);
            }
        }
        
        public static string RDI_NOT_USED {
            get {
                return ResourceManager.GetString("RDI_NOT_USED", resourceCulture);
            }
        }
        
        public static string RDI_OLTC_COMM_DOWN {
            get {
                return ResourceManager.GetString("RDI_OLTC_COMM_DOWN", resourceCulture);
            }
        }
        
        public static string RDI_OLTC_COMM_UP {
            get {
                return ResourceManager.GetString("RDI_OLTC_COMM_UP", resourceCulture);
            }
        }
        
        public static string RDI_OLTC_CONTR_DOWN {
            get {
                return ResourceManager.GetString("RDI_OLTC_CONTR_DOWN", resourceCulture);
            }
        }
        
        public static string RDI_OLTC_CONTR_UP {
            get {
                return ResourceManager.GetString("RDI_OLTC_CONTR_UP", resourceCulture);
            }
        }
        
        public static string RDI_OPERATED_BC {
            get {
                return ResourceManager.GetString("RDI_OPERATED_BC", resourceCulture);
            }
        }
        
        public static string RDI_OVC_BLOCK {
            get {
                return ResourceManager.GetString("RDI_OVC_BLOCK", resourceCulture);
            }
        }
        
        public static string RDI_OVC_BLOCK_1BS {
            get {
                return ResourceManager.GetString("RDI_OVC_BLOCK_1BS", resourceCulture);
            }
        }
        
        public static string RDI_OVC_BLOCK_2BS {
            get {
                return ResourceManager.GetString("RDI_OVC_BLOCK_2BS", resourceCulture);
            }
        }
        
        public static string RDI_PROTECTION_OPEN {
            get {
                return ResourceManager.GetString("RDI_PROTECTION_OPEN", resourceCulture);
            }
        }
        
        public static string RDI_PROTECTION_OPEN_1VV {
            get {
                return ResourceManager.GetString("RDI_PROTECTION_OPEN_1VV", resourceCulture);
            }
        }
        
        public static string RDI_PROTECTION_OPEN_2VV {
            get {
                return ResourceManager.GetString("RDI_PROTECTION_OPEN_2VV", resourceCulture);
            }
        }
        
        public static string RDI_READY_1SV {
            get {
                return ResourceManager.GetString("RDI_READY_1SV", resourceCulture);
            }
        }
        
        public static string RDI_READY_1VV {
            get {
                return ResourceManager.GetString("RDI_READY_1VV", resourceCulture);
            }
        }
        
        public static string RDI_READY_2SV {
            get {
                return ResourceManager.GetString("RDI_READY_2SV", resourceCulture);
            }
        }
        
        public static string RDI_READY_2VV {
            get {
                return ResourceManager.GetString("RDI_READY_2VV", resourceCulture);
            }
        }
        
        public static string RDI_READY_3VV {
            get {
                return ResourceManager.GetString("RDI_READY_3VV", resourceCulture);
            }
        }
        
        public static string RDI_READY_4VV {
            get {
                return ResourceManager.GetString("RDI_READY_4VV", resourceCulture);
            }
        }
        
        public static string RDI_READY_5VV {
            get {
                return ResourceManager.GetString("RDI_READY_5VV", resourceCulture);
            }
        }
        
        public static string RDI_READY_6VV {
            get {
                return ResourceManager.GetString("RDI_READY_6VV", resourceCulture);
            }
        }
        
        public static string RDI_READY_SCM_B1 {
            get {
                return ResourceManager.GetString("RDI_READY_SCM_B1", resourceCulture);
            }
        }
        
        public static string RDI_READY_SCM_B2 {
            get {
                return ResourceManager.GetString("RDI_READY_SCM_B2", resourceCulture);
            }
        }
        
        public static string RDI_READY_SV {
            get {
                return ResourceManager.GetString("RDI_READY_SV", resourceCulture);
            }
        }
        
        public static string RDI_READY_SV_BP {
            get {
                return ResourceManager.GetString("RDI_READY_SV_BP", resourceCulture);
            }
        }
        
        public static string RDI_REL_SET_CHG {
            get {
                return ResourceManager.GetString("RDI_REL_SET_CHG", resourceCulture);
            }
        }
        
        public static string RDI_RESET {
            get {
                return ResourceManager.GetString("RDI_RESET", resourceCulture);
            }
        }
        
        public static string RDI_RNM_CLOSE {
            get {
                return ResourceManager.GetString("RDI_RNM_CLOSE", resourceCulture);
            }
        }
        
        public static string RDI_RNM_CLOSE_1VV {
            get {
                return ResourceManager.GetString("RDI_RNM_CLOSE_1VV", resourceCulture);
            }
        }
        
        public static string RDI_RNM_CLOSE_2VV {
            get {
                return ResourceManager.GetString("RDI_RNM_CLOSE_2VV", resourceCulture);
            }
        }
        
        public static string RDI_RNM_KEY {
            get {
                return ResourceManager.GetString("RDI_RNM_KEY", resourceCulture);
            }
        }
        
        public static string RDI_RNM_OPEN {
            get {
                return ResourceManager.GetString("RDI_RNM_OPEN", resourceCulture);
            }
        }
        
        public static string RDI_RPA_BLOCK_1VV {
            get {
                return ResourceManager.GetString("RDI_RPA_BLOCK_1VV", resourceCulture);
            }
        }
        
        public static string RDI_RPA_BLOCK_2VV {
            get {
                return ResourceManager.GetString("RDI_RPA_BLOCK_2VV", resourceCulture);
            }
        }
        
        public static string RDI_RPA_BLOCK_3VV {
            get {
                return ResourceManager.GetString("RDI_RPA_BLOCK_3VV", resourceCulture);
            }
        }
        
        public static string RDI_RPA_BLOCK_4VV {
            get {
                return ResourceManager.GetString("RDI_RPA_BLOCK_4VV", resourceCulture);
            }
        }
        
        public static string RDI_RPA_BLOCK_5VV {
            get {
                return ResourceManager.GetString("RDI_RPA_BLOCK_5VV", resourceCulture);
            }
        }
        
        public static string RDI_RPA_BLOCK_6VV {
            get {
                return ResourceManager.GetString("RDI_RPA_BLOCK_6VV", resourceCulture);
            }
        }
        
        public static string RDI_SF6_FAULT {
            get {
                return ResourceManager.GetString("RDI_SF6_FAULT", resourceCulture);
            }
        }
        
        public static string RDI_SF6_FAULT_1VV {
            get {
                return ResourceManager.GetString("RDI_SF6_FAULT_1VV", resourceCulture);
            }
        }
        
        public static string RDI_SF6_FAULT_2VV {
            get {
                return ResourceManager.GetString("RDI_SF6_FAULT_2VV", resourceCulture);
            }
        }
        
        public static string RDI_SF6_FAULT_A {
            get {
                return ResourceManager.GetString("RDI_SF6_FAULT_A", resourceCulture);
            }
        }
        
        public static string RDI_SF6_FAULT_B {
            get {
                return ResourceManager.GetString("RDI_SF6_FAULT_B", resourceCulture);
            }
        }
        
        public static string RDI_SF6_FAULT_C {
            get {
                return ResourceManager.GetString("RDI_SF6_FAULT_C", resourceCulture);
            }
        }
        
        public static string RDI_SF6_LOW {
            get {
                return ResourceManager.GetString("RDI_SF6_LOW", resourceCulture);
            }
        }
        
        public static string RDI_SF6_LOW_1VV {
            get {
                return ResourceManager.GetString("RDI_SF6_LOW_1VV", resourceCulture);
            }
        }
        
        public static string RDI_SF6_LOW_2VV {
            get {
                return ResourceManager.GetString("RDI_SF6_LOW_2VV", resourceCulture);
            }
        }
        
        public static string RDI_SF6_LOW_A {
            get {
                return ResourceManager.GetString("RDI_SF6_LOW_A", resourceCulture);
            }
        }
        
        public static string RDI_SF6_LOW_B {
            get {
                return ResourceManager.GetString("RDI_SF6_LOW_B", resourceCulture);
            }
        }
        
        public static string RDI_SF6_LOW_C {
            get {
                return ResourceManager.GetString("RDI_SF6_LOW_C", resourceCulture);
            }
        }
        
        public static string RDI_SF6_NORM {
            get {
                return ResourceManager.GetString("RDI_SF6_NORM", resourceCulture);
            }
        }
        
        public static string RDI_SF6_NORM_1VV {
            get {
                return ResourceManager.GetString("RDI_SF6_NORM_1VV", resourceCulture);
            }
        }
        
        public static string RDI_SF6_NORM_2VV {
            get {
                return ResourceManager.GetString("RDI_SF6_NORM_2VV", resourceCulture);
            }
        }
        
        public static string RDI_SF6_NORM_A {
            get {
                return ResourceManager.GetString("RDI_SF6_NORM_A", resourceCulture);
            }
        }
        
        public static string RDI_SF6_NORM_B {
            get {
                return ResourceManager.GetString("RDI_SF6_NORM_B", resourceCulture);
            }
        }
        
        public static string RDI_SF6_NORM_C {
            get {
                return ResourceManager.GetString("RDI_SF6_NORM_C", resourceCulture);
            }
        }
        
        public static string RDI_SHOW_MNEMO {
            get {
                return ResourceManager.GetString("RDI_SHOW_MNEMO", resourceCulture);
            }
        }
        
        public static string RDI_SHOW_RECORDER {
            get {
                return ResourceManager.GetString("RDI_SHOW_RECORDER", resourceCulture);
            }
        }
        
        public static string RDI_SPRING_NREADY {
            get {
                return ResourceManager.GetString("RDI_SPRING_NREADY", resourceCulture);
            }
        }
        
        public static string RDI_SPRING_NREADY_1VV {
            get {
                return ResourceManager.GetString("RDI_SPRING_NREADY_1VV", resourceCulture);
            }
        }
        
        public static string RDI_SPRING_NREADY_2VV {
            get {
                return ResourceManager.GetString("RDI_SPRING_NREADY_2VV", resourceCulture);
            }
        }
        
        public static string RDI_SPRING_NREADY_A {
            get {
                return ResourceManager.GetString("RDI_SPRING_NREADY_A", resourceCulture);
            }
        }
        
        public static string RDI_SPRING_NREADY_B {
            get {
                return ResourceManager.GetString("RDI_SPRING_NREADY_B", resourceCulture);
            }
        }
        
        public static string RDI_SPRING_NREADY_C {
            get {
                return ResourceManager.GetString("RDI_SPRING_NREADY_C", resourceCulture);
            }
        }
        
        public static string RDI_SPRING_READY {
            get {
                return ResourceManager.GetString("RDI_SPRING_READY", resourceCulture);
            }
        }
        
        public static string RDI_SPRING_READY_1VV {
            get {
                return ResourceManager.GetString("RDI_SPRING_READY_1VV", resourceCulture);
            }
        }
        
        public static string RDI_SPRING_READY_2VV {
            get {
                return ResourceManager.GetString("RDI_SPRING_READY_2VV", resourceCulture);
            }
        }
        
        public static string RDI_SPRING_READY_A {
            get {
                return ResourceManager.GetString("RDI_SPRING_READY_A", resourceCulture);
            }
        }
        
        public static string RDI_SPRING_READY_B {
            get {
                return ResourceManager.GetString("RDI_SPRING_READY_B", resourceCulture);
            }
        }
        
        public static string RDI_SPRING_READY_C {
            get {
                return ResourceManager.GetString("RDI_SPRING_READY_C", resourceCulture);
            }
        }
        
        public static string RDI_START_ABT_1BS {
            get {
                return ResourceManager.GetString("RDI_START_ABT_1BS", resourceCulture);
            }
        }
        
        public static string RDI_START_ABT_2BS {
            get {
                return ResourceManager.GetString("RDI_START_ABT_2BS", resourceCulture);
            }
        }
        
        public static string RDI_START_ABT_3BS {
            get {
                return ResourceManager.GetString("RDI_START_ABT_3BS", resourceCulture);
            }
        }
        
        public static string RDI_START_FABT_1BS {
            get {
                return ResourceManager.GetString("RDI_START_FABT_1BS", resourceCulture);
            }
        }
        
        public static string RDI_START_FABT_2BS {
            get {
                return ResourceManager.GetString("RDI_START_FABT_2BS", resourceCulture);
            }
        }
        
        public static string RDI_START_FABT_3BS {
            get {
                return ResourceManager.GetString("RDI_START_FABT_3BS", resourceCulture);
            }
        }
        
        public static string RDI_START_OSC {
            get {
                return ResourceManager.GetString("RDI_START_OSC", resourceCulture);
            }
        }
        
        public static string RDI_START_SA_RNM_1BS {
            get {
                return ResourceManager.GetString("RDI_START_SA_RNM_1BS", resourceCulture);
            }
        }
        
        public static string RDI_START_SA_RNM_2BS {
            get {
                return ResourceManager.GetString("RDI_START_SA_RNM_2BS", resourceCulture);
            }
        }
        
        public static string RDI_START_SA_RNM_3BS {
            get {
                return ResourceManager.GetString("RDI_START_SA_RNM_3BS", resourceCulture);
            }
        }
        
        public static string RDI_TRUCK_CONTR_POS {
            get {
                return ResourceManager.GetString("RDI_TRUCK_CONTR_POS", resourceCulture);
            }
        }
        
        public static string RDI_TRUCK_CONTR_POS_1VV {
            get {
                return ResourceManager.GetString("RDI_TRUCK_CONTR_POS_1VV", resourceCulture);
            }
        }
        
        public static string RDI_TRUCK_CONTR_POS_2VV {
            get {
                return ResourceManager.GetString("RDI_TRUCK_CONTR_POS_2VV", resourceCulture);
            }
        }
        
        public static string RDI_TRUCK_OPER_POS {
            get {
                return ResourceManager.GetString("RDI_TRUCK_OPER_POS", resourceCulture);
            }
        }
        
        public static string RDI_TRUCK_OPER_POS_1VV {
            get {
                return ResourceManager.GetString("RDI_TRUCK_OPER_POS_1VV", resourceCulture);
            }
        }
        
        public static string RDI_TRUCK_OPER_POS_2VV {
            get {
                return ResourceManager.GetString("RDI_TRUCK_OPER_POS_2VV", resourceCulture);
            }
        }
        
        public static string RDI_USER {
            get {
                return ResourceManager.GetString("RDI_USER", resourceCulture);
            }
        }
        
        public static string RDI_VT_MCB_CLOSED_1BS {
            get {
                return ResourceManager.GetString("RDI_VT_MCB_CLOSED_1BS", resourceCulture);
            }
        }
        
        public static string RDI_VT_MCB_CLOSED_1VV {
            get {
                return ResourceManager.GetString("RDI_VT_MCB_CLOSED_1VV", resourceCulture);
            }
        }
        
        public static string RDI_VT_MCB_CLOSED_2BS {
            get {
                return ResourceManager.GetString("RDI_VT_MCB_CLOSED_2BS", resourceCulture);
            }
        }
        
        public static string RDI_VT_MCB_CLOSED_2VV {
            get {
                return ResourceManager.GetString("RDI_VT_MCB_CLOSED_2VV", resourceCulture);
            }
        }
        
        public static string RDI_VT_MCB_CLOSED_3BS {
            get {
                return ResourceManager.GetString("RDI_VT_MCB_CLOSED_3BS", resourceCulture);
            }
        }
        
        public static string RDI_VT_MCB_CLOSED_BS {
            get {
                return ResourceManager.GetString("RDI_VT_MCB_CLOSED_BS", resourceCulture);
            }
        }
        
        public static string RDI_VT_MCB_CLOSED_VV {
            get {
                return ResourceManager.GetString("RDI_VT_MCB_CLOSED_VV", resourceCulture);
            }
        }
        
        public static string RDI_VT_MCB_OPEN_1BS {
            get {
                return ResourceManager.GetString("RDI_VT_MCB_OPEN_1BS", resourceCulture);
            }
        }
        
        public static string RDI_VT_MCB_OPEN_1VV {
            get {
                return ResourceManager.GetString("RDI_VT_MCB_OPEN_1VV", resourceCulture);
            }
        }
        
        public static string RDI_VT_MCB_OPEN_2BS {
            get {
                return ResourceManager.GetString("RDI_VT_MCB_OPEN_2BS", resourceCulture);
            }
        }
        
        public static string RDI_VT_MCB_OPEN_2VV {
            get {
                return ResourceManager.GetString("RDI_VT_MCB_OPEN_2VV", resourceCulture);
            }
        }
        
        public static string RDI_VT_MCB_OPEN_3BS {
            get {
                return ResourceManager.GetString("RDI_VT_MCB_OPEN_3BS", resourceCulture);
            }
        }
        
        public static string RDI_VT_MCB_OPEN_BS {
            get {
                return ResourceManager.GetString("RDI_VT_MCB_OPEN_BS", resourceCulture);
            }
        }
        
        public static string RDI_VT_MCB_OPEN_VV {
            get {
                return ResourceManager.GetString("RDI_VT_MCB_OPEN_VV", resourceCulture);
            }
        }
        
        public static string RDIZoneText {
            get {
                return ResourceManager.GetString("RDIZoneText", resourceCulture);
            }
        }
        
        public static string ReactiveEnergyText {
            get {
                return ResourceManager.GetString("ReactiveEnergyText", resourceCulture);
            }
        }
        
        public static string ReactivePowerKiloUnitText {
            get {
                return ResourceManager.GetString("ReactivePowerKiloUnitText", resourceCulture);
            }
        }
        
        public static string ReactivePowerMegaUnitText {
            get {
                return ResourceManager.GetString("ReactivePowerMegaUnitText", resourceCulture);
            }
        }
        
        public static string ReactivePowerText {
            get {
                return ResourceManager.GetString("ReactivePowerText", resourceCulture);
            }
        }
        
        public static string ReactivePowerUnitText {
            get {
                return ResourceManager.GetString("ReactivePowerUnitText", resourceCulture);
            }
        }
        
        public static string ReadinessAbtText {
            get {
                return ResourceManager.GetString("ReadinessAbtText", resourceCulture);
            }
        }
        
        public static string ReadinessControlBC_BPText {
            get {
                return ResourceManager.GetString("ReadinessControlBC_BPText", resourceCulture);
            }
        }
        
        public static string ReadinessControlBCText {
            get {
                return ResourceManager.GetString("ReadinessControlBCText", resourceCulture);
            }
        }
        
        public static string ReadinessControlIFBText {
            get {
                return ResourceManager.GetString("ReadinessControlIFBText", resourceCulture);
            }
        }
        
        public static string ReadinessFabtText {
            get {
                return ResourceManager.GetString("ReadinessFabtText", resourceCulture);
            }
        }
        
        public static string ReadinessRnmText {
            get {
                return ResourceManager.GetString("ReadinessRnmText", resourceCulture);
            }
        }
        
        public static string ReadinessText {
            get {
                return ResourceManager.GetString("ReadinessText", resourceCulture);
            }
        }
        
        public static string ReadStatusError {
            get {
                return ResourceManager.GetString("ReadStatusError", resourceCulture);
            }
        }
        
        public static string RealTimeText {
            get {
                return ResourceManager.GetString("RealTimeText", resourceCulture);
            }
        }
        
        public static string ReassignedWithoutUsedWarning {
            get {
                return ResourceManager.GetString("ReassignedWithoutUsedWarning", resourceCulture);
            }
        }
        
        public static string ReceivedCharactersText {
            get {
                return ResourceManager.GetString("ReceivedCharactersText", resourceCulture);
            }
        }
        
        public static string ReceivedPackagesText {
            get {
                return ResourceManager.GetString("ReceivedPackagesText", resourceCulture);
            }
        }
        
        public static string RecordingDurationToolTipText {
            get {
                return ResourceManager.GetString("RecordingDurationToolTipText", resourceCulture);
            }
        }
        
        public static string RecordLengthAfterText {
            get {
                return ResourceManager.GetString("RecordLengthAfterText", resourceCulture);
            }
        }
        
        public static string RecordLengthBeforeText {
            get {
                return ResourceManager.GetString("RecordLengthBeforeText", resourceCulture);
            }
        }
        
        public static string RecordLengthText {
            get {
                return ResourceManager.GetString("RecordLengthText", resourceCulture);
            }
        }
        
        public static string RedoText {
            get {
                return ResourceManager.GetString("RedoText", resourceCulture);
            }
        }
        
        public static string RegistersCountText {
            get {
                return ResourceManager.GetString("RegistersCountText", resourceCulture);
            }
        }
        
        public static string RegistrationOfLaunchesText {
            get {
                return ResourceManager.GetString("RegistrationOfLaunchesText", resourceCulture);
            }
        }
        
        public static string RelayTimeText {
            get {
                return ResourceManager.GetString("RelayTimeText", resourceCulture);
            }
        }
    }
}
