namespace Languages {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    public partial class Resources {

        public static string TIS47_1_1_4 {
            get {
                return ResourceManager.GetString("TIS47_1_1_4", resourceCulture);
            }
        }

        public static string TIS47_1_4 {
            get {
                return ResourceManager.GetString("TIS47_1_4", resourceCulture);
            }
        }

        public static string TIS47_2_1_4 {
            get {
                return ResourceManager.GetString("TIS47_2_1_4", resourceCulture);
            }
        }

        public static string TIS47F_1_1_4 {
            get {
                return ResourceManager.GetString("TIS47F_1_1_4", resourceCulture);
            }
        }

        public static string TIS47F_1_2_4 {
            get {
                return ResourceManager.GetString("TIS47F_1_2_4", resourceCulture);
            }
        }

        public static string TIS47F_2_1_4 {
            get {
                return ResourceManager.GetString("TIS47F_2_1_4", resourceCulture);
            }
        }

        public static string TIS47F_2_2_4 {
            get {
                return ResourceManager.GetString("TIS47F_2_2_4", resourceCulture);
            }
        }

        public static string TIS48_51LR_1_4 {
            get {
                return ResourceManager.GetString("TIS48_51LR_1_4", resourceCulture);
            }
        }

        public static string TIS48_51LR_1_66 {
            get {
                return ResourceManager.GetString("TIS48_51LR_1_66", resourceCulture);
            }
        }

        public static string TIS48_51LR_1_67 {
            get {
                return ResourceManager.GetString("TIS48_51LR_1_67", resourceCulture);
            }
        }

        public static string TIS49_1_4 {
            get {
                return ResourceManager.GetString("TIS49_1_4", resourceCulture);
            }
        }

        public static string TIS49_2_4 {
            get {
                return ResourceManager.GetString("TIS49_2_4", resourceCulture);
            }
        }

        public static string TIS49_3_4 {
            get {
                return ResourceManager.GetString("TIS49_3_4", resourceCulture);
            }
        }

        public static string TIS50_51_1_1_4 {
            get {
                return ResourceManager.GetString("TIS50_51_1_1_4", resourceCulture);
            }
        }

        public static string TIS50_51_1_2_4 {
            get {
                return ResourceManager.GetString("TIS50_51_1_2_4", resourceCulture);
            }
        }

        public static string TIS50_51_1_3_4 {
            get {
                return ResourceManager.GetString("TIS50_51_1_3_4", resourceCulture);
            }
        }

        public static string TIS50_51_1_4 {
            get {
                return ResourceManager.GetString("TIS50_51_1_4", resourceCulture);
            }
        }

        public static string TIS50_51_2_1_4 {
            get {
                return ResourceManager.GetString("TIS50_51_2_1_4", resourceCulture);
            }
        }

        public static string TIS50_51_2_2_4 {
            get {
                return ResourceManager.GetString("TIS50_51_2_2_4", resourceCulture);
            }
        }

        public static string TIS50_51_2_3_4 {
            get {
                return ResourceManager.GetString("TIS50_51_2_3_4", resourceCulture);
            }
        }

        public static string TIS50_51_2_4 {
            get {
                return ResourceManager.GetString("TIS50_51_2_4", resourceCulture);
            }
        }

        public static string TIS50_51_3_4 {
            get {
                return ResourceManager.GetString("TIS50_51_3_4", resourceCulture);
            }
        }

        public static string TIS50_51A_1_1_4 {
            get {
                return ResourceManager.GetString("TIS50_51A_1_1_4", resourceCulture);
            }
        }

        public static string TIS50_51A_2_1_4 {
            get {
                return ResourceManager.GetString("TIS50_51A_2_1_4", resourceCulture);
            }
        }

        public static string TIS50_51F_1_1_4 {
            get {
                return ResourceManager.GetString("TIS50_51F_1_1_4", resourceCulture);
            }
        }

        public static string TIS50_51F_1_2_4 {
            get {
                return ResourceManager.GetString("TIS50_51F_1_2_4", resourceCulture);
            }
        }

        public static string TIS50_51F_2_1_4 {
            get {
                return ResourceManager.GetString("TIS50_51F_2_1_4", resourceCulture);
            }
        }

        public static string TIS50_51F_2_2_4 {
            get {
                return ResourceManager.GetString("TIS50_51F_2_2_4", resourceCulture);
            }
        }

        public static string TIS50BF_1_1_4 {
            get {
                return ResourceManager.GetString("TIS50BF_1_1_4", resourceCulture);
            }
        }

        public static string TIS50BF_1_4 {
            get {
                return ResourceManager.GetString("TIS50BF_1_4", resourceCulture);
            }
        }

        public static string TIS50BF_2_1_4 {
            get {
                return ResourceManager.GetString("TIS50BF_2_1_4", resourceCulture);
            }
        }

        public static string TIS50N_51N_1_1_4 {
            get {
                return ResourceManager.GetString("TIS50N_51N_1_1_4", resourceCulture);
            }
        }

        public static string TIS50N_51N_1_2_4 {
            get {
                return ResourceManager.GetString("TIS50N_51N_1_2_4", resourceCulture);
            }
        }

        public static string TIS50N_51N_1_3_4 {
            get {
                return ResourceManager.GetString("TIS50N_51N_1_3_4", resourceCulture);
            }
        }

        public static string TIS50N_51N_1_4 {
            get {
                return ResourceManager.GetString("TIS50N_51N_1_4", resourceCulture);
            }
        }

        public static string TIS50N_51N_2_1_4 {
            get {
                return ResourceManager.GetString("TIS50N_51N_2_1_4", resourceCulture);
            }
        }

        public static string TIS50N_51N_2_2_4 {
            get {
                return ResourceManager.GetString("TIS50N_51N_2_2_4", resourceCulture);
            }
        }

        public static string TIS50N_51N_2_3_4 {
            get {
                return ResourceManager.GetString("TIS50N_51N_2_3_4", resourceCulture);
            }
        }

        public static string TIS50N_51N_2_4 {
            get {
                return ResourceManager.GetString("TIS50N_51N_2_4", resourceCulture);
            }
        }

        public static string TIS50N_51N_3_4 {
            get {
                return ResourceManager.GetString("TIS50N_51N_3_4", resourceCulture);
            }
        }

        public static string TIS50N_51NF_1_1_4 {
            get {
                return ResourceManager.GetString("TIS50N_51NF_1_1_4", resourceCulture);
            }
        }

        public static string TIS50N_51NF_1_2_4 {
            get {
                return ResourceManager.GetString("TIS50N_51NF_1_2_4", resourceCulture);
            }
        }

        public static string TIS50N_51NF_2_1_4 {
            get {
                return ResourceManager.GetString("TIS50N_51NF_2_1_4", resourceCulture);
            }
        }

        public static string TIS50N_51NF_2_2_4 {
            get {
                return ResourceManager.GetString("TIS50N_51NF_2_2_4", resourceCulture);
            }
        }

        public static string TIS59_1_1_4 {
            get {
                return ResourceManager.GetString("TIS59_1_1_4", resourceCulture);
            }
        }

        public static string TIS59_1_2_4 {
            get {
                return ResourceManager.GetString("TIS59_1_2_4", resourceCulture);
            }
        }

        public static string TIS59_1_4 {
            get {
                return ResourceManager.GetString("TIS59_1_4", resourceCulture);
            }
        }

        public static string TIS59_2_1_4 {
            get {
                return ResourceManager.GetString("TIS59_2_1_4", resourceCulture);
            }
        }

        public static string TIS59_2_2_4 {
            get {
                return ResourceManager.GetString("TIS59_2_2_4", resourceCulture);
            }
        }

        public static string TIS59_2_4 {
            get {
                return ResourceManager.GetString("TIS59_2_4", resourceCulture);
            }
        }

        public static string TIS59A_1_1_4 {
            get {
                return ResourceManager.GetString("TIS59A_1_1_4", resourceCulture);
            }
        }

        public static string TIS59A_2_1_4 {
            get {
                return ResourceManager.GetString("TIS59A_2_1_4", resourceCulture);
            }
        }

        public static string TIS59F_1_1_4 {
            get {
                return ResourceManager.GetString("TIS59F_1_1_4", resourceCulture);
            }
        }

        public static string TIS59F_1_2_4 {
            get {
                return ResourceManager.GetString("TIS59F_1_2_4", resourceCulture);
            }
        }

        public static string TIS59F_2_1_4 {
            get {
                return ResourceManager.GetString("TIS59F_2_1_4", resourceCulture);
            }
        }

        public static string TIS59F_2_2_4 {
            get {
                return ResourceManager.GetString("TIS59F_2_2_4", resourceCulture);
            }
        }

        public static string TIS59N_1_1_4 {
            get {
                return ResourceManager.GetString("TIS59N_1_1_4", resourceCulture);
            }
        }

        public static string TIS59N_1_2_4 {
            get {
                return ResourceManager.GetString("TIS59N_1_2_4", resourceCulture);
            }
        }

        public static string TIS59N_1_4 {
            get {
                return ResourceManager.GetString("TIS59N_1_4", resourceCulture);
            }
        }

        public static string TIS59N_2_1_4 {
            get {
                return ResourceManager.GetString("TIS59N_2_1_4", resourceCulture);
            }
        }

        public static string TIS59N_2_2_4 {
            get {
                return ResourceManager.GetString("TIS59N_2_2_4", resourceCulture);
            }
        }

        public static string TIS59N_2_4 {
            get {
                return ResourceManager.GetString("TIS59N_2_4", resourceCulture);
            }
        }

        public static string TIS59NA_1_1_4 {
            get {
                return ResourceManager.GetString("TIS59NA_1_1_4", resourceCulture);
            }
        }

        public static string TIS59NA_2_1_4 {
            get {
                return ResourceManager.GetString("TIS59NA_2_1_4", resourceCulture);
            }
        }

        public static string TIS59NF_1_1_4 {
            get {
                return ResourceManager.GetString("TIS59NF_1_1_4", resourceCulture);
            }
        }

        public static string TIS59NF_2_1_4 {
            get {
                return ResourceManager.GetString("TIS59NF_2_1_4", resourceCulture);
            }
        }

        public static string TIS59NV_1_1_4 {
            get {
                return ResourceManager.GetString("TIS59NV_1_1_4", resourceCulture);
            }
        }

        public static string TIS59NV_2_1_4 {
            get {
                return ResourceManager.GetString("TIS59NV_2_1_4", resourceCulture);
            }
        }

        public static string TIS59V_1_1_4 {
            get {
                return ResourceManager.GetString("TIS59V_1_1_4", resourceCulture);
            }
        }

        public static string TIS59V_2_1_4 {
            get {
                return ResourceManager.GetString("TIS59V_2_1_4", resourceCulture);
            }
        }

        public static string TIS67_1_1_4 {
            get {
                return ResourceManager.GetString("TIS67_1_1_4", resourceCulture);
            }
        }

        public static string TIS67_1_2_4 {
            get {
                return ResourceManager.GetString("TIS67_1_2_4", resourceCulture);
            }
        }

        public static string TIS67_1_4 {
            get {
                return ResourceManager.GetString("TIS67_1_4", resourceCulture);
            }
        }

        public static string TIS67_2_1_4 {
            get {
                return ResourceManager.GetString("TIS67_2_1_4", resourceCulture);
            }
        }

        public static string TIS67_2_2_4 {
            get {
                return ResourceManager.GetString("TIS67_2_2_4", resourceCulture);
            }
        }

        public static string TIS67_2_4 {
            get {
                return ResourceManager.GetString("TIS67_2_4", resourceCulture);
            }
        }

        public static string TIS67N_1_1_4 {
            get {
                return ResourceManager.GetString("TIS67N_1_1_4", resourceCulture);
            }
        }

        public static string TIS67N_1_2_4 {
            get {
                return ResourceManager.GetString("TIS67N_1_2_4", resourceCulture);
            }
        }

        public static string TIS67N_1_4 {
            get {
                return ResourceManager.GetString("TIS67N_1_4", resourceCulture);
            }
        }

        public static string TIS67N_2_1_4 {
            get {
                return ResourceManager.GetString("TIS67N_2_1_4", resourceCulture);
            }
        }

        public static string TIS67N_2_2_4 {
            get {
                return ResourceManager.GetString("TIS67N_2_2_4", resourceCulture);
            }
        }

        public static string TIS67N_2_4 {
            get {
                return ResourceManager.GetString("TIS67N_2_4", resourceCulture);
            }
        }

        public static string TIS67NF_1_1_4 {
            get {
                return ResourceManager.GetString("TIS67NF_1_1_4", resourceCulture);
            }
        }

        public static string TIS67NF_1_2_4 {
            get {
                return ResourceManager.GetString("TIS67NF_1_2_4", resourceCulture);
            }
        }

        public static string TIS67NF_2_1_4 {
            get {
                return ResourceManager.GetString("TIS67NF_2_1_4", resourceCulture);
            }
        }

        public static string TIS67NF_2_2_4 {
            get {
                return ResourceManager.GetString("TIS67NF_2_2_4", resourceCulture);
            }
        }

        public static string TIS79_1_66 {
            get {
                return ResourceManager.GetString("TIS79_1_66", resourceCulture);
            }
        }

        public static string TIS79_1_67 {
            get {
                return ResourceManager.GetString("TIS79_1_67", resourceCulture);
            }
        }

        public static string TIS81H_1_1_4 {
            get {
                return ResourceManager.GetString("TIS81H_1_1_4", resourceCulture);
            }
        }

        public static string TIS81H_1_2_4 {
            get {
                return ResourceManager.GetString("TIS81H_1_2_4", resourceCulture);
            }
        }

        public static string TIS81H_1_4 {
            get {
                return ResourceManager.GetString("TIS81H_1_4", resourceCulture);
            }
        }

        public static string TIS81H_2_1_4 {
            get {
                return ResourceManager.GetString("TIS81H_2_1_4", resourceCulture);
            }
        }

        public static string TIS81H_2_2_4 {
            get {
                return ResourceManager.GetString("TIS81H_2_2_4", resourceCulture);
            }
        }

        public static string TIS81H_2_4 {
            get {
                return ResourceManager.GetString("TIS81H_2_4", resourceCulture);
            }
        }

        public static string TIS81L_1_1_4 {
            get {
                return ResourceManager.GetString("TIS81L_1_1_4", resourceCulture);
            }
        }

        public static string TIS81L_1_2_4 {
            get {
                return ResourceManager.GetString("TIS81L_1_2_4", resourceCulture);
            }
        }

        public static string TIS81L_1_3_4 {
            get {
                return ResourceManager.GetString("TIS81L_1_3_4", resourceCulture);
            }
        }

        public static string TIS81L_1_4 {
            get {
                return ResourceManager.GetString("TIS81L_1_4", resourceCulture);
            }
        }

        public static string TIS81L_1_4_4 {
            get {
                return ResourceManager.GetString("TIS81L_1_4_4", resourceCulture);
            }
        }

        public static string TIS81L_2_1_4 {
            get {
                return ResourceManager.GetString("TIS81L_2_1_4", resourceCulture);
            }
        }

        public static string TIS81L_2_2_4 {
            get {
                return ResourceManager.GetString("TIS81L_2_2_4", resourceCulture);
            }
        }

        public static string TIS81L_2_3_4 {
            get {
                return ResourceManager.GetString("TIS81L_2_3_4", resourceCulture);
            }
        }

        public static string TIS81L_2_4 {
            get {
                return ResourceManager.GetString("TIS81L_2_4", resourceCulture);
            }
        }

        public static string TIS81L_2_4_4 {
            get {
                return ResourceManager.GetString("TIS81L_2_4_4", resourceCulture);
            }
        }

        public static string TIS81L_3_4 {
            get {
                return ResourceManager.GetString("TIS81L_3_4", resourceCulture);
            }
        }

        public static string TIS81L_4_4 {
            get {
                return ResourceManager.GetString("TIS81L_4_4", resourceCulture);
            }
        }

        public static string TIS81LF_1_1_4 {
            get {
                return ResourceManager.GetString("TIS81LF_1_1_4", resourceCulture);
            }
        }

        public static string TIS81LF_2_1_4 {
            get {
                return ResourceManager.GetString("TIS81LF_2_1_4", resourceCulture);
            }
        }

        public static string TIS87M_0_1_4 {
            get {
                return ResourceManager.GetString("TIS87M_0_1_4", resourceCulture);
            }
        }

        public static string TIS87T_0_1_4 {
            get {
                return ResourceManager.GetString("TIS87T_0_1_4", resourceCulture);
            }
        }

        public static string TISFiF_1_1_4 {
            get {
                return ResourceManager.GetString("TISFiF_1_1_4", resourceCulture);
            }
        }

        public static string TISFiF_1_2_4 {
            get {
                return ResourceManager.GetString("TISFiF_1_2_4", resourceCulture);
            }
        }

        public static string TISFiF_2_1_4 {
            get {
                return ResourceManager.GetString("TISFiF_2_1_4", resourceCulture);
            }
        }

        public static string TISFiF_2_2_4 {
            get {
                return ResourceManager.GetString("TISFiF_2_2_4", resourceCulture);
            }
        }

        public static string TisNameAllowClose {
            get {
                return ResourceManager.GetString("TisNameAllowClose", resourceCulture);
            }
        }

        public static string TisNameAppearanceUsynch {
            get {
                return ResourceManager.GetString("TisNameAppearanceUsynch", resourceCulture);
            }
        }

        public static string TisNameBlockByAmountTurnovers {
            get {
                return ResourceManager.GetString("TisNameBlockByAmountTurnovers", resourceCulture);
            }
        }

        public static string TisNameBlockByAngle {
            get {
                return ResourceManager.GetString("TisNameBlockByAngle", resourceCulture);
            }
        }

        public static string TisNameBlockByCTS {
            get {
                return ResourceManager.GetString("TisNameBlockByCTS", resourceCulture);
            }
        }

        public static string TisNameBlockByForecastAngle {
            get {
                return ResourceManager.GetString("TisNameBlockByForecastAngle", resourceCulture);
            }
        }

        public static string TisNameBlockByLE {
            get {
                return ResourceManager.GetString("TisNameBlockByLE", resourceCulture);
            }
        }

        public static string TisNameBlockByVTS {
            get {
                return ResourceManager.GetString("TisNameBlockByVTS", resourceCulture);
            }
        }

        public static string TisNameBlockFiFByVTS {
            get {
                return ResourceManager.GetString("TisNameBlockFiFByVTS", resourceCulture);
            }
        }

        public static string TisNameBlockLongTripByAngleByLE {
            get {
                return ResourceManager.GetString("TisNameBlockLongTripByAngleByLE", resourceCulture);
            }
        }

        public static string TisNameBlockRecloser {
            get {
                return ResourceManager.GetString("TisNameBlockRecloser", resourceCulture);
            }
        }

        public static string TisNameBlockRecloserByLE {
            get {
                return ResourceManager.GetString("TisNameBlockRecloserByLE", resourceCulture);
            }
        }

        public static string TisNameBlockStartByAngle {
            get {
                return ResourceManager.GetString("TisNameBlockStartByAngle", resourceCulture);
            }
        }

        public static string TisNameBlockStartByAngleByLE {
            get {
                return ResourceManager.GetString("TisNameBlockStartByAngleByLE", resourceCulture);
            }
        }

        public static string TisNameBlockSumCurrent {
            get {
                return ResourceManager.GetString("TisNameBlockSumCurrent", resourceCulture);
            }
        }

        public static string TisNameBoost {
            get {
                return ResourceManager.GetString("TisNameBoost", resourceCulture);
            }
        }

        public static string TisNameBoostForOpenCB {
            get {
                return ResourceManager.GetString("TisNameBoostForOpenCB", resourceCulture);
            }
        }

        public static string TisNameCtFault {
            get {
                return ResourceManager.GetString("TisNameCtFault", resourceCulture);
            }
        }

        public static string TisNamedAngleSync {
            get {
                return ResourceManager.GetString("TisNamedAngleSync", resourceCulture);
            }
        }

        public static string TisNamedfSync {
            get {
                return ResourceManager.GetString("TisNamedfSync", resourceCulture);
            }
        }

        public static string TisNameDisappearanceUsynch {
            get {
                return ResourceManager.GetString("TisNameDisappearanceUsynch", resourceCulture);
            }
        }

        public static string TisNameDisappearanceVoltage {
            get {
                return ResourceManager.GetString("TisNameDisappearanceVoltage", resourceCulture);
            }
        }

        public static string TisNamedUSync {
            get {
                return ResourceManager.GetString("TisNamedUSync", resourceCulture);
            }
        }

        public static string TisNameFailedFromRecloser {
            get {
                return ResourceManager.GetString("TisNameFailedFromRecloser", resourceCulture);
            }
        }

        public static string TisNameFailedLaunch {
            get {
                return ResourceManager.GetString("TisNameFailedLaunch", resourceCulture);
            }
        }

        public static string TisNameFrequencyInTheToleranceZone {
            get {
                return ResourceManager.GetString("TisNameFrequencyInTheToleranceZone", resourceCulture);
            }
        }

        public static string TisNameGlobalBlock {
            get {
                return ResourceManager.GetString("TisNameGlobalBlock", resourceCulture);
            }
        }

        public static string TisNameGlobalBlockAngleStart {
            get {
                return ResourceManager.GetString("TisNameGlobalBlockAngleStart", resourceCulture);
            }
        }

        public static string TisNameLongStayInTrippingZone {
            get {
                return ResourceManager.GetString("TisNameLongStayInTrippingZone", resourceCulture);
            }
        }

        public static string TisNameLongStayOutTrippingZone {
            get {
                return ResourceManager.GetString("TisNameLongStayOutTrippingZone", resourceCulture);
            }
        }

        public static string TisNameModeStart {
            get {
                return ResourceManager.GetString("TisNameModeStart", resourceCulture);
            }
        }

        public static string TisNameModeStop {
            get {
                return ResourceManager.GetString("TisNameModeStop", resourceCulture);
            }
        }

        public static string TisNameModeWork {
            get {
                return ResourceManager.GetString("TisNameModeWork", resourceCulture);
            }
        }

        public static string TisNameOperationByForecastAngle {
            get {
                return ResourceManager.GetString("TisNameOperationByForecastAngle", resourceCulture);
            }
        }

        public static string TisNameOperationForOpenCB {
            get {
                return ResourceManager.GetString("TisNameOperationForOpenCB", resourceCulture);
            }
        }

        public static string TisNameOperationSumCurrent {
            get {
                return ResourceManager.GetString("TisNameOperationSumCurrent", resourceCulture);
            }
        }

        public static string TisNamePdr {
            get {
                return ResourceManager.GetString("TisNamePdr", resourceCulture);
            }
        }

        public static string TisNamePdrPhase {
            get {
                return ResourceManager.GetString("TisNamePdrPhase", resourceCulture);
            }
        }

        public static string TisNamePdrs {
            get {
                return ResourceManager.GetString("TisNamePdrs", resourceCulture);
            }
        }

        public static string TisNamePermAdaptivity {
            get {
                return ResourceManager.GetString("TisNamePermAdaptivity", resourceCulture);
            }
        }

        public static string TisNamePermission {
            get {
                return ResourceManager.GetString("TisNamePermission", resourceCulture);
            }
        }

        public static string TisNamePhaseInTheToleranceZone {
            get {
                return ResourceManager.GetString("TisNamePhaseInTheToleranceZone", resourceCulture);
            }
        }

        public static string TisNamePhaseLoss {
            get {
                return ResourceManager.GetString("TisNamePhaseLoss", resourceCulture);
            }
        }

        public static string TisNamePowerOnFromRecloser {
            get {
                return ResourceManager.GetString("TisNamePowerOnFromRecloser", resourceCulture);
            }
        }

        public static string TisNameShortCircuit {
            get {
                return ResourceManager.GetString("TisNameShortCircuit", resourceCulture);
            }
        }

        public static string TisNameStart {
            get {
                return ResourceManager.GetString("TisNameStart", resourceCulture);
            }
        }

        public static string TisNameStart21FL {
            get {
                return ResourceManager.GetString("TisNameStart21FL", resourceCulture);
            }
        }

        public static string TisNameStart2Phase {
            get {
                return ResourceManager.GetString("TisNameStart2Phase", resourceCulture);
            }
        }

        public static string TisNameStart3Phase {
            get {
                return ResourceManager.GetString("TisNameStart3Phase", resourceCulture);
            }
        }

        public static string TisNameStartByLE {
            get {
                return ResourceManager.GetString("TisNameStartByLE", resourceCulture);
            }
        }

        public static string TisNameStartCycleFromProtection {
            get {
                return ResourceManager.GetString("TisNameStartCycleFromProtection", resourceCulture);
            }
        }

        public static string TisNameStartDirection {
            get {
                return ResourceManager.GetString("TisNameStartDirection", resourceCulture);
            }
        }

        public static string TisNameStartRecloserCycle {
            get {
                return ResourceManager.GetString("TisNameStartRecloserCycle", resourceCulture);
            }
        }

        public static string TisNameStartSumCurrent {
            get {
                return ResourceManager.GetString("TisNameStartSumCurrent", resourceCulture);
            }
        }

        public static string TisNameStartWithoutDirection {
            get {
                return ResourceManager.GetString("TisNameStartWithoutDirection", resourceCulture);
            }
        }

        public static string TisNameSuccessfulLaunch {
            get {
                return ResourceManager.GetString("TisNameSuccessfulLaunch", resourceCulture);
            }
        }

        public static string TisNameSynchroCheck {
            get {
                return ResourceManager.GetString("TisNameSynchroCheck", resourceCulture);
            }
        }

        public static string TisNameTransferThough0ForResetBlockAngle {
            get {
                return ResourceManager.GetString("TisNameTransferThough0ForResetBlockAngle", resourceCulture);
            }
        }

        public static string TisNameTransferThough0InDirectionOf {
            get {
                return ResourceManager.GetString("TisNameTransferThough0InDirectionOf", resourceCulture);
            }
        }

        public static string TisNameTransferThough180InDirection {
            get {
                return ResourceManager.GetString("TisNameTransferThough180InDirection", resourceCulture);
            }
        }

        public static string TisNameTransferThoughFiAllowInDirection {
            get {
                return ResourceManager.GetString("TisNameTransferThoughFiAllowInDirection", resourceCulture);
            }
        }

        public static string TisNameTransferThoughFiBlockInDirection {
            get {
                return ResourceManager.GetString("TisNameTransferThoughFiBlockInDirection", resourceCulture);
            }
        }

        public static string TisNameTrip {
            get {
                return ResourceManager.GetString("TisNameTrip", resourceCulture);
            }
        }

        public static string TisNameTrip08Is {
            get {
                return ResourceManager.GetString("TisNameTrip08Is", resourceCulture);
            }
        }

        public static string TisNameTrip21FL {
            get {
                return ResourceManager.GetString("TisNameTrip21FL", resourceCulture);
            }
        }

        public static string TisNameTripByAngle {
            get {
                return ResourceManager.GetString("TisNameTripByAngle", resourceCulture);
            }
        }

        public static string TisNameTripHighSet {
            get {
                return ResourceManager.GetString("TisNameTripHighSet", resourceCulture);
            }
        }

        public static string TisNameTripLatch {
            get {
                return ResourceManager.GetString("TisNameTripLatch", resourceCulture);
            }
        }

        public static string TisNameTripNoLatch {
            get {
                return ResourceManager.GetString("TisNameTripNoLatch", resourceCulture);
            }
        }

        public static string TisNameTripProtection {
            get {
                return ResourceManager.GetString("TisNameTripProtection", resourceCulture);
            }
        }

        public static string TisNameTripRecloserCycle {
            get {
                return ResourceManager.GetString("TisNameTripRecloserCycle", resourceCulture);
            }
        }

        public static string TisNameTripReverseZone {
            get {
                return ResourceManager.GetString("TisNameTripReverseZone", resourceCulture);
            }
        }

        public static string TisNameTripWithoutDirection {
            get {
                return ResourceManager.GetString("TisNameTripWithoutDirection", resourceCulture);
            }
        }

        public static string TisNameTripWithoutDirectionByCurrent {
            get {
                return ResourceManager.GetString("TisNameTripWithoutDirectionByCurrent", resourceCulture);
            }
        }

        public static string TisNameTripWithoutDirectionByVoltage {
            get {
                return ResourceManager.GetString("TisNameTripWithoutDirectionByVoltage", resourceCulture);
            }
        }

        public static string TisNameVoltageInTheToleranceZone {
            get {
                return ResourceManager.GetString("TisNameVoltageInTheToleranceZone", resourceCulture);
            }
        }

        public static string TisNameWorkRecloserCycle {
            get {
                return ResourceManager.GetString("TisNameWorkRecloserCycle", resourceCulture);
            }
        }

        public static string TISPDRF_1_1_4 {
            get {
                return ResourceManager.GetString("TISPDRF_1_1_4", resourceCulture);
            }
        }

        public static string TISPDRF_2_1_4 {
            get {
                return ResourceManager.GetString("TISPDRF_2_1_4", resourceCulture);
            }
        }

        public static string TISSCBF_1_1_4 {
            get {
                return ResourceManager.GetString("TISSCBF_1_1_4", resourceCulture);
            }
        }

        public static string TISSCBF_2_1_4 {
            get {
                return ResourceManager.GetString("TISSCBF_2_1_4", resourceCulture);
            }
        }

        public static string TotalNumberOfStartsText {
            get {
                return ResourceManager.GetString("TotalNumberOfStartsText", resourceCulture);
            }
        }

        public static string ToText {
            get {
                return ResourceManager.GetString("ToText", resourceCulture);
            }
        }

        public static string TransformerText {
            get {
                return ResourceManager.GetString("TransformerText", resourceCulture);
            }
        }

        public static string TransmittedCharactersText {
            get {
                return ResourceManager.GetString("TransmittedCharactersText", resourceCulture);
            }
        }

        public static string TransmittedPackagesText {
            get {
                return ResourceManager.GetString("TransmittedPackagesText", resourceCulture);
            }
        }

        public static string TransportDelayText {
            get {
                return ResourceManager.GetString("TransportDelayText", resourceCulture);
            }
        }

        public static string TriggerDiText {
            get {
                return ResourceManager.GetString("TriggerDiText", resourceCulture);
            }
        }

        public static string TriggeringFabtText {
            get {
                return ResourceManager.GetString("TriggeringFabtText", resourceCulture);
            }
        }

        public static string TriggerOffsetByAngleFromStartUText {
            get {
                return ResourceManager.GetString("TriggerOffsetByAngleFromStartUText", resourceCulture);
            }
        }

        public static string TriggerZoneText {
            get {
                return ResourceManager.GetString("TriggerZoneText", resourceCulture);
            }
        }

        public static string TripLogicOneText {
            get {
                return ResourceManager.GetString("TripLogicOneText", resourceCulture);
            }
        }

        public static string TripLogicText {
            get {
                return ResourceManager.GetString("TripLogicText", resourceCulture);
            }
        }

        public static string TripLogicTwoText {
            get {
                return ResourceManager.GetString("TripLogicTwoText", resourceCulture);
            }
        }

        public static string TrippingAbtText {
            get {
                return ResourceManager.GetString("TrippingAbtText", resourceCulture);
            }
        }

        public static string TrippingRnmText {
            get {
                return ResourceManager.GetString("TrippingRnmText", resourceCulture);
            }
        }

        public static string TrolleyPositionControlText {
            get {
                return ResourceManager.GetString("TrolleyPositionControlText", resourceCulture);
            }
        }

        public static string TWCBZoneText {
            get {
                return ResourceManager.GetString("TWCBZoneText", resourceCulture);
            }
        }

        public static string Type21_0Text {
            get {
                return ResourceManager.GetString("Type21_0Text", resourceCulture);
            }
        }

        public static string Type21_1Text {
            get {
                return ResourceManager.GetString("Type21_1Text", resourceCulture);
            }
        }

        public static string Type21Text {
            get {
                return ResourceManager.GetString("Type21Text", resourceCulture);
            }
        }

        public static string TypeLineText {
            get {
                return ResourceManager.GetString("TypeLineText", resourceCulture);
            }
        }
    }
}
