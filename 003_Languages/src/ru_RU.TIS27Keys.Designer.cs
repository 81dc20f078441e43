namespace Languages {
    internal partial class ru_RU {
        
        internal static string TIS27_27S_2_2_4_Text {
            get {
                return ResourceManager.GetString("TIS27_27S_2_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS27_27S_2_3_4_Text {
            get {
                return ResourceManager.GetString("TIS27_27S_2_3_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS27_27S_2_4_Text {
            get {
                return ResourceManager.GetString("TIS27_27S_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS27_27S_3_4_Text {
            get {
                return ResourceManager.GetString("TIS27_27S_3_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS27_27SA_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS27_27SA_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS27_27SA_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS27_27SA_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS27_27SF_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS27_27SF_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS27_27SF_1_2_4_Text {
            get {
                return ResourceManager.GetString("TIS27_27SF_1_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS27_27SF_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS27_27SF_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS27_27SF_2_2_4_Text {
            get {
                return ResourceManager.GetString("TIS27_27SF_2_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS27R_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS27R_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS27R_1_4_Text {
            get {
                return ResourceManager.GetString("TIS27R_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS27R_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS27R_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS32P_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS32P_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS32P_1_2_4_Text {
            get {
                return ResourceManager.GetString("TIS32P_1_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS32P_1_4_Text {
            get {
                return ResourceManager.GetString("TIS32P_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS32P_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS32P_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS32P_2_2_4_Text {
            get {
                return ResourceManager.GetString("TIS32P_2_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS32P_2_4_Text {
            get {
                return ResourceManager.GetString("TIS32P_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS32Q_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS32Q_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS32Q_1_2_4_Text {
            get {
                return ResourceManager.GetString("TIS32Q_1_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS32Q_1_4_Text {
            get {
                return ResourceManager.GetString("TIS32Q_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS32Q_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS32Q_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS32Q_2_2_4_Text {
            get {
                return ResourceManager.GetString("TIS32Q_2_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS32Q_2_4_Text {
            get {
                return ResourceManager.GetString("TIS32Q_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS37_1_4_Text {
            get {
                return ResourceManager.GetString("TIS37_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS37F_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS37F_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS37F_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS37F_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS40_1_4_Text {
            get {
                return ResourceManager.GetString("TIS40_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS40_2_4_Text {
            get {
                return ResourceManager.GetString("TIS40_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS46_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS46_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS46_1_2_4_Text {
            get {
                return ResourceManager.GetString("TIS46_1_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS46_1_4_Text {
            get {
                return ResourceManager.GetString("TIS46_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS46_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS46_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS46_2_2_4_Text {
            get {
                return ResourceManager.GetString("TIS46_2_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS46_2_4_Text {
            get {
                return ResourceManager.GetString("TIS46_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS47_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS47_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS47_1_4_Text {
            get {
                return ResourceManager.GetString("TIS47_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS47_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS47_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS47F_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS47F_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS47F_1_2_4_Text {
            get {
                return ResourceManager.GetString("TIS47F_1_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS47F_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS47F_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS47F_2_2_4_Text {
            get {
                return ResourceManager.GetString("TIS47F_2_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS48_51LR_1_4_Text {
            get {
                return ResourceManager.GetString("TIS48_51LR_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS49_1_4_Text {
            get {
                return ResourceManager.GetString("TIS49_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS49_2_4_Text {
            get {
                return ResourceManager.GetString("TIS49_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50_51_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS50_51_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50_51_1_2_4_Text {
            get {
                return ResourceManager.GetString("TIS50_51_1_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50_51_1_3_4_Text {
            get {
                return ResourceManager.GetString("TIS50_51_1_3_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50_51_1_4_Text {
            get {
                return ResourceManager.GetString("TIS50_51_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50_51_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS50_51_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50_51_2_2_4_Text {
            get {
                return ResourceManager.GetString("TIS50_51_2_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50_51_2_3_4_Text {
            get {
                return ResourceManager.GetString("TIS50_51_2_3_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50_51_2_4_Text {
            get {
                return ResourceManager.GetString("TIS50_51_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50_51_3_4_Text {
            get {
                return ResourceManager.GetString("TIS50_51_3_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50_51A_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS50_51A_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50_51A_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS50_51A_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50_51F_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS50_51F_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50_51F_1_2_4_Text {
            get {
                return ResourceManager.GetString("TIS50_51F_1_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50_51F_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS50_51F_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50_51F_2_2_4_Text {
            get {
                return ResourceManager.GetString("TIS50_51F_2_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50BF_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS50BF_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50BF_1_4_Text {
            get {
                return ResourceManager.GetString("TIS50BF_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50BF_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS50BF_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50N_51N_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS50N_51N_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50N_51N_1_2_4_Text {
            get {
                return ResourceManager.GetString("TIS50N_51N_1_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50N_51N_1_3_4_Text {
            get {
                return ResourceManager.GetString("TIS50N_51N_1_3_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50N_51N_1_4_Text {
            get {
                return ResourceManager.GetString("TIS50N_51N_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50N_51N_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS50N_51N_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50N_51N_2_2_4_Text {
            get {
                return ResourceManager.GetString("TIS50N_51N_2_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50N_51N_2_3_4_Text {
            get {
                return ResourceManager.GetString("TIS50N_51N_2_3_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50N_51N_2_4_Text {
            get {
                return ResourceManager.GetString("TIS50N_51N_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS50N_51N_3_4_Text {
            get {
                return ResourceManager.GetString("TIS50N_51N_3_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59_1_2_4_Text {
            get {
                return ResourceManager.GetString("TIS59_1_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59_2_2_4_Text {
            get {
                return ResourceManager.GetString("TIS59_2_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59_2_4_Text {
            get {
                return ResourceManager.GetString("TIS59_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59A_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59A_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59A_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59A_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59F_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59F_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59F_1_2_4_Text {
            get {
                return ResourceManager.GetString("TIS59F_1_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59F_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59F_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59F_2_2_4_Text {
            get {
                return ResourceManager.GetString("TIS59F_2_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59N_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59N_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59N_1_2_4_Text {
            get {
                return ResourceManager.GetString("TIS59N_1_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59N_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59N_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59N_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59N_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59N_2_2_4_Text {
            get {
                return ResourceManager.GetString("TIS59N_2_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59N_2_4_Text {
            get {
                return ResourceManager.GetString("TIS59N_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59NA_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59NA_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59NA_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59NA_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59NF_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59NF_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59NF_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59NF_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59NV_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59NV_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59NV_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59NV_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59V_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59V_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS59V_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS59V_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS67_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS67_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS67_1_2_4_Text {
            get {
                return ResourceManager.GetString("TIS67_1_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS67_1_4_Text {
            get {
                return ResourceManager.GetString("TIS67_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS67_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS67_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS67_2_2_4_Text {
            get {
                return ResourceManager.GetString("TIS67_2_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS67_2_4_Text {
            get {
                return ResourceManager.GetString("TIS67_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS67N_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS67N_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS67N_1_2_4_Text {
            get {
                return ResourceManager.GetString("TIS67N_1_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS67N_1_4_Text {
            get {
                return ResourceManager.GetString("TIS67N_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS67N_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS67N_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS67N_2_2_4_Text {
            get {
                return ResourceManager.GetString("TIS67N_2_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS67N_2_4_Text {
            get {
                return ResourceManager.GetString("TIS67N_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS79_1_66_Text {
            get {
                return ResourceManager.GetString("TIS79_1_66_Text", resourceCulture);
            }
        }
        
        internal static string TIS79_1_67_Text {
            get {
                return ResourceManager.GetString("TIS79_1_67_Text", resourceCulture);
            }
        }
        
        internal static string TIS81H_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS81H_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81H_1_2_4_Text {
            get {
                return ResourceManager.GetString("TIS81H_1_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81H_1_4_Text {
            get {
                return ResourceManager.GetString("TIS81H_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81H_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS81H_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81H_2_2_4_Text {
            get {
                return ResourceManager.GetString("TIS81H_2_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81H_2_4_Text {
            get {
                return ResourceManager.GetString("TIS81H_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81L_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS81L_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81L_1_2_4_Text {
            get {
                return ResourceManager.GetString("TIS81L_1_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81L_1_3_4_Text {
            get {
                return ResourceManager.GetString("TIS81L_1_3_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81L_1_4_4_Text {
            get {
                return ResourceManager.GetString("TIS81L_1_4_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81L_1_4_Text {
            get {
                return ResourceManager.GetString("TIS81L_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81L_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS81L_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81L_2_2_4_Text {
            get {
                return ResourceManager.GetString("TIS81L_2_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81L_2_3_4_Text {
            get {
                return ResourceManager.GetString("TIS81L_2_3_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81L_2_4_4_Text {
            get {
                return ResourceManager.GetString("TIS81L_2_4_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81L_2_4_Text {
            get {
                return ResourceManager.GetString("TIS81L_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81L_3_4_Text {
            get {
                return ResourceManager.GetString("TIS81L_3_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81L_4_4_Text {
            get {
                return ResourceManager.GetString("TIS81L_4_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81LF_1_1_4_Text {
            get {
                return ResourceManager.GetString("TIS81LF_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS81LF_2_1_4_Text {
            get {
                return ResourceManager.GetString("TIS81LF_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS87M_0_1_4_Text {
            get {
                return ResourceManager.GetString("TIS87M_0_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TIS87T_0_1_4_Text {
            get {
                return ResourceManager.GetString("TIS87T_0_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TISFiF_1_1_4_Text {
            get {
                return ResourceManager.GetString("TISFiF_1_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TISFiF_1_2_4_Text {
            get {
                return ResourceManager.GetString("TISFiF_1_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TISFiF_2_1_4_Text {
            get {
                return ResourceManager.GetString("TISFiF_2_1_4_Text", resourceCulture);
            }
        }
        
        internal static string TISFiF_2_2_4_Text {
            get {
                return ResourceManager.GetString("TISFiF_2_2_4_Text", resourceCulture);
            }
        }
        
        internal static string TisNameAccelerationText {
            get {
                return ResourceManager.GetString("TisNameAccelerationText", resourceCulture);
            }
        }
        
        internal static string TisNameAllowCloseText {
            get {
                return ResourceManager.GetString("TisNameAllowCloseText", resourceCulture);
            }
        }
        
        internal static string TisNameAppearanceUsynchText {
            get {
                return ResourceManager.GetString("TisNameAppearanceUsynchText", resourceCulture);
            }
        }
        
        internal static string TisNameBlockByAmountTurnoversText {
            get {
                return ResourceManager.GetString("TisNameBlockByAmountTurnoversText", resourceCulture);
            }
        }
        
        internal static string TisNameBlockByAngleText {
            get {
                return ResourceManager.GetString("TisNameBlockByAngleText", resourceCulture);
            }
        }
        
        internal static string TisNameBlockByCTSText {
            get {
                return ResourceManager.GetString("TisNameBlockByCTSText", resourceCulture);
            }
        }
        
        internal static string TisNameBlockByLogicalEquationsText {
            get {
                return ResourceManager.GetString("TisNameBlockByLogicalEquationsText", resourceCulture);
            }
        }
        
        internal static string TisNameBlockByVTSText {
            get {
                return ResourceManager.GetString("TisNameBlockByVTSText", resourceCulture);
            }
        }
        
        internal static string TisNameBlockFiFByVTSText {
            get {
                return ResourceManager.GetString("TisNameBlockFiFByVTSText", resourceCulture);
            }
        }
        
        internal static string TisNameBlockLongTripByAngleByLogicalEquationsText {
            get {
                return ResourceManager.GetString("TisNameBlockLongTripByAngleByLogicalEquationsText", resourceCulture);
            }
        }
        
        internal static string TisNameBlockRecloserByLEText {
            get {
                return ResourceManager.GetString("TisNameBlockRecloserByLEText", resourceCulture);
            }
        }
        
        internal static string TisNameBlockRecloserText {
            get {
                return ResourceManager.GetString("TisNameBlockRecloserText", resourceCulture);
            }
        }
        
        internal static string TisNameBlockStartByAngleByLogicalEquationsText {
            get {
                return ResourceManager.GetString("TisNameBlockStartByAngleByLogicalEquationsText", resourceCulture);
            }
        }
        
        internal static string TisNameBlockStartByAngleText {
            get {
                return ResourceManager.GetString("TisNameBlockStartByAngleText", resourceCulture);
            }
        }
        
        internal static string TisNameBlockSumCurrentText {
            get {
                return ResourceManager.GetString("TisNameBlockSumCurrentText", resourceCulture);
            }
        }
        
        internal static string TisNameCtFaultText {
            get {
                return ResourceManager.GetString("TisNameCtFaultText", resourceCulture);
            }
        }
        
        internal static string TisNamedfSyncText {
            get {
                return ResourceManager.GetString("TisNamedfSyncText", resourceCulture);
            }
        }
        
        internal static string TisNameDisappearanceUsynchText {
            get {
                return ResourceManager.GetString("TisNameDisappearanceUsynchText", resourceCulture);
            }
        }
        
        internal static string TisNameDisappearanceVoltageText {
            get {
                return ResourceManager.GetString("TisNameDisappearanceVoltageText", resourceCulture);
            }
        }
        
        internal static string TisNamedUSyncText {
            get {
                return ResourceManager.GetString("TisNamedUSyncText", resourceCulture);
            }
        }
        
        internal static string TisNameFailedFromRecloserText {
            get {
                return ResourceManager.GetString("TisNameFailedFromRecloserText", resourceCulture);
            }
        }
        
        internal static string TisNameFrequencyInTheToleranceZoneText {
            get {
                return ResourceManager.GetString("TisNameFrequencyInTheToleranceZoneText", resourceCulture);
            }
        }
        
        internal static string TisNameGlobalBlockAngleStartText {
            get {
                return ResourceManager.GetString("TisNameGlobalBlockAngleStartText", resourceCulture);
            }
        }
        
        internal static string TisNameLongStayInTrippingZoneText {
            get {
                return ResourceManager.GetString("TisNameLongStayInTrippingZoneText", resourceCulture);
            }
        }
        
        internal static string TisNameLongStayOutTrippingZoneText {
            get {
                return ResourceManager.GetString("TisNameLongStayOutTrippingZoneText", resourceCulture);
            }
        }
        
        internal static string TisNameModeStartText {
            get {
                return ResourceManager.GetString("TisNameModeStartText", resourceCulture);
            }
        }
        
        internal static string TisNameModeStopText {
            get {
                return ResourceManager.GetString("TisNameModeStopText", resourceCulture);
            }
        }
        
        internal static string TisNameModeWorkText {
            get {
                return ResourceManager.GetString("TisNameModeWorkText", resourceCulture);
            }
        }
        
        internal static string TisNameOperationByForecastAngleText {
            get {
                return ResourceManager.GetString("TisNameOperationByForecastAngleText", resourceCulture);
            }
        }
        
        internal static string TisNameOperationForOpenCBText {
            get {
                return ResourceManager.GetString("TisNameOperationForOpenCBText", resourceCulture);
            }
        }
        
        internal static string TisNameOperationSumCurrentText {
            get {
                return ResourceManager.GetString("TisNameOperationSumCurrentText", resourceCulture);
            }
        }
        
        internal static string TisNamePdrPhaseText {
            get {
                return ResourceManager.GetString("TisNamePdrPhaseText", resourceCulture);
            }
        }
        
        internal static string TisNamePdrText {
            get {
                return ResourceManager.GetString("TisNamePdrText", resourceCulture);
            }
        }
        
        internal static string TisNamePermAdaptivityText {
            get {
                return ResourceManager.GetString("TisNamePermAdaptivityText", resourceCulture);
            }
        }
        
        internal static string TisNamePermissionText {
            get {
                return ResourceManager.GetString("TisNamePermissionText", resourceCulture);
            }
        }
        
        internal static string TisNamePhaseInTheToleranceZoneText {
            get {
                return ResourceManager.GetString("TisNamePhaseInTheToleranceZoneText", resourceCulture);
            }
        }
        
        internal static string TisNamePhaseLossText {
            get {
                return ResourceManager.GetString("TisNamePhaseLossText", resourceCulture);
            }
        }
        
        internal static string TisNamePowerOnFromRecloserText {
            get {
                return ResourceManager.GetString("TisNamePowerOnFromRecloserText", resourceCulture);
            }
        }
        
        internal static string TisNameStartByLogicalEquationsText {
            get {
                return ResourceManager.GetString("TisNameStartByLogicalEquationsText", resourceCulture);
            }
        }
        
        internal static string TisNameStartCycleFromProtectionText {
            get {
                return ResourceManager.GetString("TisNameStartCycleFromProtectionText", resourceCulture);
            }
        }
        
        internal static string TisNameStartDirectionText {
            get {
                return ResourceManager.GetString("TisNameStartDirectionText", resourceCulture);
            }
        }
        
        internal static string TisNameStartRecloserCycleText {
            get {
                return ResourceManager.GetString("TisNameStartRecloserCycleText", resourceCulture);
            }
        }
        
        internal static string TisNameStartSumCurrentText {
            get {
                return ResourceManager.GetString("TisNameStartSumCurrentText", resourceCulture);
            }
        }
        
        internal static string TisNameStartText {
            get {
                return ResourceManager.GetString("TisNameStartText", resourceCulture);
            }
        }
        
        internal static string TisNameStartWithoutDirectionText {
            get {
                return ResourceManager.GetString("TisNameStartWithoutDirectionText", resourceCulture);
            }
        }
        
        internal static string TisNameSynchroCheckText {
            get {
                return ResourceManager.GetString("TisNameSynchroCheckText", resourceCulture);
            }
        }
        
        internal static string TisNameTransferThough0ForResetBlockAngleText {
            get {
                return ResourceManager.GetString("TisNameTransferThough0ForResetBlockAngleText", resourceCulture);
            }
        }
        
        internal static string TisNameTransferThough0InDirectionOfText {
            get {
                return ResourceManager.GetString("TisNameTransferThough0InDirectionOfText", resourceCulture);
            }
        }
        
        internal static string TisNameTransferThough180InDirectionText {
            get {
                return ResourceManager.GetString("TisNameTransferThough180InDirectionText", resourceCulture);
            }
        }
        
        internal static string TisNameTransferThoughFiAllowInDirectionText {
            get {
                return ResourceManager.GetString("TisNameTransferThoughFiAllowInDirectionText", resourceCulture);
            }
        }
        
        internal static string TisNameTransferThoughFiBlockInDirectionText {
            get {
                return ResourceManager.GetString("TisNameTransferThoughFiBlockInDirectionText", resourceCulture);
            }
        }
        
        internal static string TisNameTrip08IsText {
            get {
                return ResourceManager.GetString("TisNameTrip08IsText", resourceCulture);
            }
        }
        
        internal static string TisNameTripByAngleText {
            get {
                return ResourceManager.GetString("TisNameTripByAngleText", resourceCulture);
            }
        }
        
        internal static string TisNameTripHighSetText {
            get {
                return ResourceManager.GetString("TisNameTripHighSetText", resourceCulture);
            }
        }
        
        internal static string TisNameTripLatchText {
            get {
                return ResourceManager.GetString("TisNameTripLatchText", resourceCulture);
            }
        }
        
        internal static string TisNameTripNoLatchText {
            get {
                return ResourceManager.GetString("TisNameTripNoLatchText", resourceCulture);
            }
        }
        
        internal static string TisNameTripProtectionText {
            get {
                return ResourceManager.GetString("TisNameTripProtectionText", resourceCulture);
            }
        }
    }
}
