/*
 * Holds the mnemonic diagram section of a configuration file as fourteen typed lists of drawing
 * components, and moves them between those lists and INI key/value pairs. ReadVariables splits
 * each key's value into fourteen semicolon-separated fields, checks them, and appends a model to
 * the list for its type. WriteVariables writes all lists back under consecutive numeric keys in a
 * fixed type order. SetDefault fills the lists with a preset layout chosen by the device flags on
 * the shared FileData, and Legacy calls it for files older than version 1.3.0.
 * ValidateDependentVariables then rewrites the Option of every bound component from the current
 * settings, through GetOptionByBindingMode and its per-type getters, while GetBindingItemSource
 * builds the binding choices offered for the present device.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IniParser.Model;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using VALMELIX.ViewModels;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Мнемосхема
    /// </summary>
    public class MnemoScheme : Section
    {
        /// <summary>
        /// Taken from the shared FileData in the constructor. ReadVariables asks it whether each of
        /// the four reference fields of a component names an existing variable, and rejects the
        /// entry if any of them does not.
        /// </summary>
        private readonly SyntaxAnalyzer mSyntaxAnalyzer;

        /// <summary>
        /// Максимальное количество компонентов мнемосхемы
        /// </summary>
        public const int MAX_MNEMO_SCHEME_ITEMS = 64;

        /// <summary>
        /// Максимальная длина подписи
        /// </summary>
        public const int MNEMO_CAPTION_LENGTH = 32;

        /// <summary>
        /// Список моделей линий
        /// </summary>
        public readonly List<ModelLine> ModelLineList = new List<ModelLine>();

        /// <summary>
        /// Список моделей шин
        /// </summary>
        public readonly List<ModelBus> ModelBusList = new List<ModelBus>();

        /// <summary>
        /// Список моделей трансформаторов напряжения
        /// </summary>
        public readonly List<ModelVT> ModelVTList = new List<ModelVT>();

        /// <summary>
        /// Список моделей трансформаторов тока
        /// </summary>
        public readonly List<ModelCT> ModelCTList = new List<ModelCT>();

        /// <summary>
        /// Список моделей трансформаторов тока нулевой последовательности 
        /// </summary>
        public readonly List<ModelZSCT> ModelZSCTList = new List<ModelZSCT>();

        /// <summary>
        /// Список моделей ключей
        /// </summary>
        public readonly List<ModelKey> ModelKeyList = new List<ModelKey>();

        /// <summary>
        /// Список моделей заземлений
        /// </summary>
        public readonly List<ModelGnd> ModelGndList = new List<ModelGnd>();

        /// <summary>
        /// Список моделей тележек  
        /// </summary>
        public readonly List<ModelTrolley> ModelTrolleyList = new List<ModelTrolley>();

        /// <summary>
        /// Список моделей выключателей
        /// </summary>
        public readonly List<ModelBreaker> ModelBreakerList = new List<ModelBreaker>();

        /// <summary>
        /// Список моделей ЭД
        /// </summary>
        public readonly List<ModelEM> ModelEMList = new List<ModelEM>();

        /// <summary>
        /// Список моделей СТ
        /// </summary>
        public readonly List<ModelPT> ModelPTList = new List<ModelPT>();

        /// <summary>
        /// Список моделей нагрузки
        /// </summary>
        public readonly List<ModelLoad> ModelLoadList = new List<ModelLoad>();

        /// <summary>
        /// Список моделей надписей
        /// </summary>
        public readonly List<ModelText> ModelTextList = new List<ModelText>();

        /// <summary>
        /// Список моделей соединений
        /// </summary>
        public readonly List<ModelJunction> ModelJunctionList = new List<ModelJunction>();

        /// <summary>
        /// Passes the section name "MnemoScheme" to the base class. The component lists start empty
        /// and are filled only by SetDefault or ReadVariables.
        /// </summary>
        public MnemoScheme(ApplicationTextViewModel appText, FileData fileData) : base(appText, fileData, "MnemoScheme")
        {
            // The analyzer is read once here, so ReadVariables checks references against the
            // instance that FileData held when this section was constructed.
            mSyntaxAnalyzer = mFileData.SyntaxAnalyzer;
        }

        /// <summary>
        /// No culture-specific setup is done for this section.
        /// </summary>
        protected override void SetSupportedCulture()
        {
        }

        /// <summary>
        /// Установка мнемосхемы по умолчанию
        /// </summary>
        public void SetDefault()
        {
            // Only one layout is added: the one for the first device flag that is true, in the
            // order Rpa1, Rpa2, Rpa3, Rpa4, Fabt1, Fabt2. If no flag is set, nothing is added.
            // Components are appended without clearing the lists, so calling this on lists that
            // already hold components adds a second set after them.
            if (mFileData.IsRpa1)
            {
                // The single bus is a horizontal segment from (176, 39) to (397, 39), 221 units
                // long. The feeder lines hang from it at x = 241, and the busbar VT sits on it at
                // (333, 39).
                ModelBusList.Add(new ModelBus(mApplicationText.BusText + " " + 1, new Point(176, 39), new Point(397, 39), 1, BindingModeEnum.None));

                // The first segment runs from the trolley position at y = 75 up to y = 41, just
                // under the bus. The second continues from y = 187 down to y = 292, where the
                // zero-sequence CT is drawn.
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " 1", new Point(241, 75), new Point(241, 41), 1, BindingModeEnum.None));
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " 2", new Point(241, 187), new Point(241, 292), 1, BindingModeEnum.None));
                // The branch segment toward the earthing switch starts with option 0 and is bound
                // to ES_B1. ValidateDependentVariables therefore later replaces its option using
                // GetES_Option(0), which is 0 or 1.
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " 3", new Point(191, 231), new Point(241, 231), 0, BindingModeEnum.ES_B1));

                // The trolley is bound to CB and receives four variable names, made with ToString
                // from enum members, as its open, closed and two position references. These are
                // the same four reference fields that ReadVariables checks and passes to
                // ModelTrolley.
                ModelTrolleyList.Add(new ModelTrolley(mApplicationText.TrolleyText, 241, 131, 0, 2, BindingModeEnum.CB, VI.VI_CB_CONTR_OPENED.ToString(), VI.VI_CB_CONTR_CLOSED.ToString(), RDI.RDI_TRUCK_OPER_POS.ToString(), RDI.RDI_TRUCK_CONTR_POS.ToString()));

                // The earthing switch shares the binding ES_B1 with the branch segment and the
                // ground symbol, so all three get their options from the same setting.
                ModelKeyList.Add(new ModelKey(mApplicationText.EarthingSwitchText, 191, 231, 0, 0, BindingModeEnum.ES_B1, RDI.RDI_ES_OFF.ToString(), RDI.RDI_ES_ON.ToString()));

                ModelGndList.Add(new ModelGnd(mApplicationText.GroundText, 191, 281, 0, 0, BindingModeEnum.ES_B1));

                ModelCTList.Add(new ModelCT(mApplicationText.CTText, 241, 209, 0, 1, BindingModeEnum.CT_B1));
                // Measurement captions carry a %f placeholder and are bound to None. ValidateModel
                // therefore never overwrites their option, and it stays at the value given here.
                ModelTextList.Add(new ModelText("I = %f кА", 310, 209, 0, 1, BindingModeEnum.None));

                ModelZSCTList.Add(new ModelZSCT(mApplicationText.ZSCTText, 241, 292, 0, 1, BindingModeEnum.ZSCT_B1));
                ModelTextList.Add(new ModelText("3I0 = %f кА", 275, 307, 0, 1, BindingModeEnum.None));

                // This VT starts with option 4 and the fourth integer 270. Being bound to CLVT_B1,
                // its option is later recomputed by GetVT_Option(0, 1).
                ModelVTList.Add(new ModelVT(mApplicationText.VTText + " " + mApplicationText.CLText, 241, 254, 270, 4, BindingModeEnum.CLVT_B1));
                ModelTextList.Add(new ModelText("U = %f кВ", 390, 239, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("3U0 = %f кВ", 390, 269, 0, 1, BindingModeEnum.None));

                // The busbar VT is bound to BBVT_B1, so its option comes from GetVT_Option(0, 0):
                // 0 if that transformer is disabled, 1 to 6 otherwise.
                ModelVTList.Add(new ModelVT(mApplicationText.VTText + " " + mApplicationText.BBText, 333, 39, 0, 0, BindingModeEnum.BBVT_B1));
                ModelTextList.Add(new ModelText("U = %f кВ", 390, 85, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("3U0 = %f кВ", 390, 110, 0, 1, BindingModeEnum.None));

                // The four summary texts at x = 50 are stacked 25 units apart, from y = 120 to y =
                // 195.
                ModelTextList.Add(new ModelText("P = %f кВт", 50, 120, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("cos = %f", 50, 145, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("f = %f Гц", 50, 170, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("E = %f МВт*ч", 50, 195, 0, 1, BindingModeEnum.None));
            }
            else if (mFileData.IsRpa2)
            {
                // Two-section layout. Section B1 is drawn in the upper half (y from about 30 to
                // 195) and section B2 mirrors it in the lower half (y from about 220 to 380). Both
                // run right toward the power transformer at (470, 205). The "СШ ВН" and "СШ НН"
                // headings are literal strings, not application texts.
                ModelTextList.Add(new ModelText("СШ ВН", 55, 45, 0, 1, BindingModeEnum.None));
                ModelVTList.Add(new ModelVT(mApplicationText.VTText + " 1" + mApplicationText.BBText, 150, 95, 90, 0, BindingModeEnum.BBVT_B1));
                ModelTextList.Add(new ModelText("U = %f кВ", 20, 145, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("3U0 = %f кВ", 20, 175, 0, 1, BindingModeEnum.None));
                // The B1 bus is vertical, from (150, 80) to (150, 155). The horizontal feeder
                // below leaves it at y = 140.
                ModelBusList.Add(new ModelBus(mApplicationText.BusText + " B1", new Point(150, 80), new Point(150, 155), 1, BindingModeEnum.None));
                // Trolley 1 is bound to CB_1IFB. On Rpa devices GetOptionByBindingMode gives it
                // GetTrolley_Option(0), which is 1 or 2.
                ModelTrolleyList.Add(new ModelTrolley("1" + mApplicationText.IFBText, 215, 140, 90, 2, BindingModeEnum.CB_1IFB, VI.VI_CB_CONTR_OPENED_1VV.ToString(), VI.VI_CB_CONTR_CLOSED_1VV.ToString(), RDI.RDI_TRUCK_OPER_POS_1VV.ToString(), RDI.RDI_TRUCK_CONTR_POS_1VV.ToString()));
                // The B1 feeder is drawn in three pieces: a stub from the bus to x = 160, the run
                // from x = 270 to the column at x = 470, and a drop down to y = 169, above the
                // transformer.
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " B1", new Point(150, 140), new Point(160, 140), 1, BindingModeEnum.None));
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " B1", new Point(270, 140), new Point(470, 140), 1, BindingModeEnum.None));
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " B1", new Point(470, 140), new Point(470, 169), 1, BindingModeEnum.None));
                // The B1 earthing switch and ground use the fourth integer 180 and binding ES_B1.
                // The B2 pair below uses 0 and ES_B2, so each pair follows its own section's
                // setting.
                ModelKeyList.Add(new ModelKey(mApplicationText.EarthingSwitchText + " B1", 330, 140, 180, 0, BindingModeEnum.ES_B1, RDI.RDI_ES_OFF_1VV.ToString(), RDI.RDI_ES_ON_1VV.ToString()));
                ModelGndList.Add(new ModelGnd(mApplicationText.GroundText, 330, 90, 180, 1, BindingModeEnum.ES_B1));
                ModelTextList.Add(new ModelText("U = %f кВ", 425, 30, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("3U0 = %f кВ", 425, 60, 0, 1, BindingModeEnum.None));
                // Line-side VT, CT and zero-sequence CT of section B1 are placed along the feeder
                // at x = 370, 300 and 400, each bound to the B1 variant of its binding.
                ModelVTList.Add(new ModelVT(mApplicationText.VTText + " 1" + mApplicationText.CLText, 370, 140, 180, 0, BindingModeEnum.CLVT_B1));
                ModelCTList.Add(new ModelCT(mApplicationText.CTText + " 1" + mApplicationText.IFText, 300, 140, 90, 2, BindingModeEnum.CT_B1));
                ModelTextList.Add(new ModelText("I = %f кА", 280, 195, 0, 1, BindingModeEnum.None));
                ModelZSCTList.Add(new ModelZSCT(mApplicationText.ZSCTText + " 1" + mApplicationText.IFText, 400, 140, 270, 1, BindingModeEnum.ZSCT_B1));
                ModelTextList.Add(new ModelText("3I0 = %f кА", 405, 110, 0, 1, BindingModeEnum.None));
                // The lower half repeats the upper one for section B2, with every binding switched
                // to its B2 variant. Their options are therefore computed with bus index 1.
                ModelTextList.Add(new ModelText("СШ НН", 55, 360, 0, 1, BindingModeEnum.None));
                ModelVTList.Add(new ModelVT(mApplicationText.VTText + " 2" + mApplicationText.BBText, 150, 310, 90, 0, BindingModeEnum.BBVT_B2));
                ModelTextList.Add(new ModelText("U = %f кВ", 20, 225, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("3U0 = %f кВ", 20, 255, 0, 1, BindingModeEnum.None));
                // The B2 bus runs from (150, 252) to (150, 327). Its feeder at y = 270 climbs to y
                // = 241, under the transformer, just as the B1 feeder descends to y = 169 above
                // it.
                ModelBusList.Add(new ModelBus(mApplicationText.BusText + " B2", new Point(150, 252), new Point(150, 327), 1, BindingModeEnum.None));
                ModelTrolleyList.Add(new ModelTrolley("2" + mApplicationText.IFBText, 215, 270, 90, 2, BindingModeEnum.CB_2IFB, VI.VI_CB_CONTR_OPENED_2VV.ToString(), VI.VI_CB_CONTR_CLOSED_2VV.ToString(), RDI.RDI_TRUCK_OPER_POS_2VV.ToString(), RDI.RDI_TRUCK_CONTR_POS_2VV.ToString()));
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " B2", new Point(150, 270), new Point(160, 270), 1, BindingModeEnum.None));
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " B2", new Point(270, 270), new Point(470, 270), 1, BindingModeEnum.None));
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " B2", new Point(470, 270), new Point(470, 241), 1, BindingModeEnum.None));
                ModelKeyList.Add(new ModelKey(mApplicationText.EarthingSwitchText + " B2", 330, 270, 0, 0, BindingModeEnum.ES_B2, RDI.RDI_ES_OFF_2VV.ToString(), RDI.RDI_ES_ON_2VV.ToString()));
                ModelGndList.Add(new ModelGnd(mApplicationText.GroundText, 330, 320, 0, 1, BindingModeEnum.ES_B2));
                ModelVTList.Add(new ModelVT(mApplicationText.VTText + " 2" + mApplicationText.CLText, 370, 270, 0, 0, BindingModeEnum.CLVT_B2));
                ModelTextList.Add(new ModelText("U = %f кВ", 425, 350, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("3U0 = %f кВ", 425, 380, 0, 1, BindingModeEnum.None));
                ModelCTList.Add(new ModelCT(mApplicationText.CTText + " 2" + mApplicationText.IFText, 300, 270, 270, 2, BindingModeEnum.CT_B2));
                ModelTextList.Add(new ModelText("I = %f кА", 280, 220, 0, 1, BindingModeEnum.None));
                ModelZSCTList.Add(new ModelZSCT(mApplicationText.ZSCTText + " 2" + mApplicationText.IFText, 400, 270, 270, 1, BindingModeEnum.ZSCT_B2));
                ModelTextList.Add(new ModelText("3I0 = %f кА", 405, 295, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("I1 = %f кА", 520, 203, 0, 0, BindingModeEnum.None));
                // The transformer starts with option 7 and binding PT. Validation replaces this
                // with GetPT_Option, which is 1 when both winding group entries are 0.
                ModelPTList.Add(new ModelPT(mApplicationText.PowerTransformerText, 470, 205, 0, 7, BindingModeEnum.PT));
            }
            else if (mFileData.IsRpa3)
            {
                // Like the Rpa1 layout, but with the bus at y = 40, a second CT lower on the
                // feeder, and an electric machine at (241, 336) instead of summary measurements
                // only.
                ModelBusList.Add(new ModelBus(mApplicationText.BusText, new Point(176, 40), new Point(397, 40), 1, BindingModeEnum.None));

                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " 1", new Point(241, 55), new Point(241, 40), 1, BindingModeEnum.None));
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " 2", new Point(241, 165), new Point(241, 315), 1, BindingModeEnum.None));
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " 3", new Point(191, 231), new Point(241, 231), 0, BindingModeEnum.ES_B1));

                ModelTrolleyList.Add(new ModelTrolley(mApplicationText.TrolleyText, 241, 110, 0, 2, BindingModeEnum.CB, VI.VI_CB_CONTR_OPENED.ToString(), VI.VI_CB_CONTR_CLOSED.ToString(), RDI.RDI_TRUCK_OPER_POS.ToString(), RDI.RDI_TRUCK_CONTR_POS.ToString()));

                ModelKeyList.Add(new ModelKey(mApplicationText.EarthingSwitchText, 191, 231, 0, 0, BindingModeEnum.ES_B1, RDI.RDI_ES_OFF.ToString(), RDI.RDI_ES_ON.ToString()));

                ModelGndList.Add(new ModelGnd(mApplicationText.GroundText, 191, 281, 0, 1, BindingModeEnum.ES_B1));

                // The first CT is bound to CT_B1 and the second, at y = 375, to CT_B2. Their
                // options come from GetCT_Option(0) and GetCT_Option(1) respectively.
                ModelCTList.Add(new ModelCT(mApplicationText.CTText + " 1", 241, 195, 0, 2, BindingModeEnum.CT_B1));
                ModelTextList.Add(new ModelText("I = %f кА", 305, 195, 0, 1, BindingModeEnum.None));

                ModelCTList.Add(new ModelCT(mApplicationText.CTText + " 2", 241, 375, 0, 2, BindingModeEnum.CT_B2));
                ModelTextList.Add(new ModelText("I = %f кА", 305, 375, 0, 1, BindingModeEnum.None));

                ModelZSCTList.Add(new ModelZSCT(mApplicationText.ZSCTText, 241, 245, 0, 1, BindingModeEnum.ZSCT_B1));
                ModelTextList.Add(new ModelText("3I0 = %f кА", 270, 290, 0, 1, BindingModeEnum.None));

                // Both VTs in this layout are bound to B2 variants (CLVT_B2 and BBVT_B2), so their
                // options are computed by GetVT_Option with bus index 1, not 0.
                ModelVTList.Add(new ModelVT(mApplicationText.VTText + " " + mApplicationText.CLText, 241, 245, 270, 4, BindingModeEnum.CLVT_B2));
                ModelTextList.Add(new ModelText("U = %f кВ", 390, 230, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("3U0 = %f кВ", 390, 260, 0, 1, BindingModeEnum.None));

                ModelVTList.Add(new ModelVT(mApplicationText.VTText + " " + mApplicationText.BBText, 333, 39, 0, 0, BindingModeEnum.BBVT_B2));
                ModelTextList.Add(new ModelText("U = %f кВ", 390, 90, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("3U0 = %f кВ", 390, 120, 0, 1, BindingModeEnum.None));

                // The electric machine is bound to EM, for which GetOptionByBindingMode always
                // returns 1.
                ModelEMList.Add(new ModelEM(mApplicationText.ElectricMachineText, 241, 336, 0, 1, BindingModeEnum.EM));

                ModelTextList.Add(new ModelText("P = %f кВт", 50, 120, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("cos = %f", 50, 145, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("f = %f Гц", 50, 170, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("E = %f МВт*ч", 50, 195, 0, 1, BindingModeEnum.None));
            }
            else if (mFileData.IsRpa4)
            {
                // Same frame as the Rpa3 layout, except that the feeder ends at y = 323 and a load
                // symbol sits at that end point instead of a machine.
                ModelBusList.Add(new ModelBus(mApplicationText.BusText + " 1", new Point(176, 40), new Point(397, 40), 1, BindingModeEnum.None));

                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " 1", new Point(241, 55), new Point(241, 40), 1, BindingModeEnum.None));
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " 2", new Point(241, 165), new Point(241, 323), 1, BindingModeEnum.None));
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " 3", new Point(191, 231), new Point(241, 231), 0, BindingModeEnum.ES_B1));

                ModelTrolleyList.Add(new ModelTrolley(mApplicationText.TrolleyText, 241, 110, 0, 2, BindingModeEnum.CB, VI.VI_CB_CONTR_OPENED.ToString(), VI.VI_CB_CONTR_CLOSED.ToString(), RDI.RDI_TRUCK_OPER_POS.ToString(), RDI.RDI_TRUCK_CONTR_POS.ToString()));

                ModelKeyList.Add(new ModelKey(mApplicationText.EarthingSwitchText, 191, 231, 0, 0, BindingModeEnum.ES_B1, RDI.RDI_ES_OFF.ToString(), RDI.RDI_ES_ON.ToString()));

                ModelGndList.Add(new ModelGnd(mApplicationText.GroundText, 191, 281, 0, 1, BindingModeEnum.ES_B1));

                ModelCTList.Add(new ModelCT(mApplicationText.CTText, 241, 195, 0, 2, BindingModeEnum.CT_B1));
                ModelTextList.Add(new ModelText("I = %f кА", 305, 195, 0, 1, BindingModeEnum.None));

                ModelZSCTList.Add(new ModelZSCT(mApplicationText.ZSCTText, 241, 260, 0, 1, BindingModeEnum.ZSCT_B1));
                ModelTextList.Add(new ModelText("3I0 = %f кА", 270, 295, 0, 1, BindingModeEnum.None));

                ModelVTList.Add(new ModelVT(mApplicationText.VTText + " " + mApplicationText.CLText, 241, 245, 270, 4, BindingModeEnum.CLVT_B1));
                ModelTextList.Add(new ModelText("U = %f кВ", 390, 230, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("3U0 = %f кВ", 390, 260, 0, 1, BindingModeEnum.None));

                ModelVTList.Add(new ModelVT(mApplicationText.VTText + " " + mApplicationText.BBText, 333, 39, 0, 0, BindingModeEnum.BBVT_B1));
                ModelTextList.Add(new ModelText("U = %f кВ", 390, 90, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("3U0 = %f кВ", 390, 120, 0, 1, BindingModeEnum.None));

                // The load is bound to Load, so its option is recomputed by GetLoad_Option from
                // the active settings group.
                ModelLoadList.Add(new ModelLoad(mApplicationText.ComponentLoadText, 241, 323, 0, 1, BindingModeEnum.Load));

                ModelTextList.Add(new ModelText("P = %f кВт", 50, 120, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("cos = %f", 50, 145, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("f = %f Гц", 50, 170, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("E = %f МВт*ч", 50, 195, 0, 1, BindingModeEnum.None));
            }
            else if (mFileData.IsFabt1)
            {
                // A single horizontal bus at y = 245 spans x = 90 to 485. Two feeders hang from it
                // at x = 163 and x = 430, each drawn as two segments with a gap between y = 170
                // and y = 210 that holds a breaker at y = 190.
                ModelBusList.Add(new ModelBus(mApplicationText.BusText, new Point(90, 245), new Point(485, 245), 1, BindingModeEnum.None));

                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " B1 1", new Point(163, 40), new Point(163, 170), 1, BindingModeEnum.None));
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " B1 2", new Point(163, 210), new Point(163, 245), 1, BindingModeEnum.None));

                ModelVTList.Add(new ModelVT(mApplicationText.VTText + " 1" + mApplicationText.CLText, 163, 70, 270, 0, BindingModeEnum.CLVT_B1));
                ModelTextList.Add(new ModelText("U = %f кВ", 45, 60, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("3U0 = %f кВ", 45, 90, 0, 1, BindingModeEnum.None));

                // Only one busbar VT is placed in this layout, on the left part of the bus at x =
                // 130.
                ModelVTList.Add(new ModelVT(mApplicationText.VTText + " 1" + mApplicationText.BBText, 130, 245, 0, 0, BindingModeEnum.BBVT_B1));
                ModelTextList.Add(new ModelText("U = %f кВ", 180, 310, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("3U0 = %f кВ", 180, 340, 0, 1, BindingModeEnum.None));

                ModelCTList.Add(new ModelCT(mApplicationText.CTText + " 1" + mApplicationText.IFText, 163, 140, 0, 2, BindingModeEnum.CT_B1));
                ModelTextList.Add(new ModelText("I = %f кА", 30, 140, 0, 1, BindingModeEnum.None));

                // Both breakers use the same BreakerText caption and differ only in binding,
                // CB_1IFB and CB_2IFB. When IsRpa is false, GetOptionByBindingMode returns 1 for
                // both.
                ModelBreakerList.Add(new ModelBreaker(mApplicationText.BreakerText, 163, 190, 0, 1, BindingModeEnum.CB_1IFB, VI.VI_CB_CONTR_OPENED_1VV.ToString(), VI.VI_CB_CONTR_CLOSED_1VV.ToString()));

                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " B2 1", new Point(430, 40), new Point(430, 170), 1, BindingModeEnum.None));
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " B2 2", new Point(430, 210), new Point(430, 245), 1, BindingModeEnum.None));

                ModelVTList.Add(new ModelVT(mApplicationText.VTText + " 2" + mApplicationText.CLText, 430, 70, 270, 0, BindingModeEnum.CLVT_B2));
                ModelTextList.Add(new ModelText("U = %f кВ", 310, 60, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("3U0 = %f кВ", 310, 90, 0, 1, BindingModeEnum.None));

                ModelCTList.Add(new ModelCT(mApplicationText.CTText + " 2" + mApplicationText.IFText, 430, 140, 0, 2, BindingModeEnum.CT_B2));
                ModelTextList.Add(new ModelText("I = %f кА", 295, 140, 0, 1, BindingModeEnum.None));

                ModelBreakerList.Add(new ModelBreaker(mApplicationText.BreakerText, 430, 190, 0, 1, BindingModeEnum.CB_2IFB, VI.VI_CB_CONTR_OPENED_2VV.ToString(), VI.VI_CB_CONTR_CLOSED_2VV.ToString()));
            }
            else if (mFileData.IsFabt2)
            {
                // The bus is split into two sections: B1 from x = 90 to 218 and B2 from x = 358 to
                // 485. They are joined by two short segments to a bus coupler breaker at (288,
                // 245).
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " 1", new Point(218, 245), new Point(265, 245), 1, BindingModeEnum.None));
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " 2", new Point(310, 245), new Point(358, 245), 1, BindingModeEnum.None));

                // The coupler caption falls back to an empty string when BusCouplerText is null.
                // Its binding CB_BC always yields option 1.
                ModelBreakerList.Add(new ModelBreaker(mApplicationText.BusCouplerText ?? "", 288, 245, 90, 1, BindingModeEnum.CB_BC, VI.VI_CB_CONTR_OPENED_SV.ToString(), VI.VI_CB_CONTR_CLOSED_SV.ToString()));

                ModelBusList.Add(new ModelBus(mApplicationText.BusText + " B1", new Point(90, 245), new Point(218, 245), 1, BindingModeEnum.None));

                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " B2 1", new Point(163, 40), new Point(163, 170), 1, BindingModeEnum.None));
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " B2 2", new Point(163, 210), new Point(163, 245), 1, BindingModeEnum.None));

                ModelVTList.Add(new ModelVT(mApplicationText.VTText + " 1" + mApplicationText.CLText, 163, 70, 270, 0, BindingModeEnum.CLVT_B1));
                ModelTextList.Add(new ModelText("U = %f кВ", 45, 60, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("3U0 = %f кВ", 45, 90, 0, 1, BindingModeEnum.None));

                ModelVTList.Add(new ModelVT(mApplicationText.VTText + " 1" + mApplicationText.BBText, 130, 245, 0, 0, BindingModeEnum.BBVT_B1));
                ModelTextList.Add(new ModelText("U = %f кВ", 180, 310, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("3U0 = %f кВ", 180, 340, 0, 1, BindingModeEnum.None));

                ModelCTList.Add(new ModelCT(mApplicationText.CTText + " 1" + mApplicationText.IFText, 163, 140, 0, 2, BindingModeEnum.CT_B1));
                ModelTextList.Add(new ModelText("I = %f кА", 30, 140, 0, 1, BindingModeEnum.None));

                ModelBreakerList.Add(new ModelBreaker("1" + mApplicationText.IFBText, 163, 190, 0, 1, BindingModeEnum.CB_1IFB, VI.VI_CB_CONTR_OPENED_1VV.ToString(), VI.VI_CB_CONTR_CLOSED_1VV.ToString()));

                ModelBusList.Add(new ModelBus(mApplicationText.BusText + " B2", new Point(358, 245), new Point(485, 245), 1, BindingModeEnum.None));

                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " B2 1", new Point(430, 40), new Point(430, 170), 1, BindingModeEnum.None));
                ModelLineList.Add(new ModelLine(mApplicationText.LineText + " B2 2", new Point(430, 210), new Point(430, 245), 1, BindingModeEnum.None));

                ModelVTList.Add(new ModelVT(mApplicationText.VTText + " 2" + mApplicationText.CLText, 430, 70, 270, 0, BindingModeEnum.CLVT_B2));
                ModelTextList.Add(new ModelText("U = %f кВ", 310, 60, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("3U0 = %f кВ", 310, 90, 0, 1, BindingModeEnum.None));

                // Unlike the Fabt1 layout, each bus section here gets its own busbar VT. The
                // second one is bound to BBVT_B2 and placed at x = 395.
                ModelVTList.Add(new ModelVT(mApplicationText.VTText + " 2" + mApplicationText.BBText, 395, 245, 0, 0, BindingModeEnum.BBVT_B2));
                ModelTextList.Add(new ModelText("U = %f кВ", 447, 310, 0, 1, BindingModeEnum.None));
                ModelTextList.Add(new ModelText("3U0 = %f кВ", 447, 340, 0, 1, BindingModeEnum.None));

                ModelCTList.Add(new ModelCT(mApplicationText.CTText + " 2" + mApplicationText.IFText, 430, 140, 0, 2, BindingModeEnum.CT_B2));
                ModelTextList.Add(new ModelText("I = %f кА", 295, 140, 0, 1, BindingModeEnum.None));

                ModelBreakerList.Add(new ModelBreaker("2" + mApplicationText.IFBText, 430, 190, 0, 1, BindingModeEnum.CB_2IFB, VI.VI_CB_CONTR_OPENED_2VV.ToString(), VI.VI_CB_CONTR_CLOSED_2VV.ToString()));
            }
        }

        /// <summary>
        /// The component lists need no separate initialization: they are created with the object
        /// and filled by SetDefault or ReadVariables.
        /// </summary>
        public override void InitVariables()
        {
        }

        /// <summary>
        /// Each key of the section is one component; only its value is used, never the key name.
        /// Every failed check except an overlong caption adds one entry to errorList and ends
        /// parsing. Components added from earlier keys stay in their lists, and later keys are not
        /// read.
        /// </summary>
        public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // Проверка переполнения
            if (sectionData.Keys.Count > MAX_MNEMO_SCHEME_ITEMS)
            {
                // The limit counts keys and is checked before any key is parsed, so a section with
                // 65 keys is rejected whole and no component is added.
                errorList.Add(new KeyValuePair<string, string>(SectionName, mApplicationText.SR_ITEMS_OVERFLOW_ERROR));
                return;
            }

            int number = 0;
            foreach (KeyData keyData in sectionData.Keys)
            {
                number++;
                string content = keyData.Value;

                // Проверка на пустое значение
                if (string.IsNullOrWhiteSpace(content))
                {
                    // A missing or whitespace-only value stops parsing at this key.
                    errorList.Add(new KeyValuePair<string, string>(SectionName, mApplicationText.SR_PARAM_FORMAT_ERROR));
                    return;
                }

                // Split keeps empty fields, so a value needs exactly 13 semicolons to give the 14
                // fields required below. A trailing semicolon adds an empty fifteenth field and
                // fails the count.
                string[] elements = content.Split(';');

                // Проверка на количество компонентов
                if ((elements.Length == 0) || (elements.Length != 14))
                {
                    errorList.Add(new KeyValuePair<string, string>(SectionName, mApplicationText.SR_PARAM_FORMAT_ERROR));
                    return;
                }

                // Вычитка типа элемента
                int.TryParse(elements[0], out int type);
                // A type field that is not an integer leaves type at 0 after TryParse, so it
                // passes only if 0 is a defined MnemoEnum value.
                MnemoEnum mnemoEnum;
                if (System.Enum.IsDefined(typeof(MnemoEnum), type))
                {
                    mnemoEnum = (MnemoEnum)type;
                }
                else
                {
                    errorList.Add(new KeyValuePair<string, string>(SectionName, mApplicationText.SR_FAILURE_ERROR));
                    return;
                }

                // Вычитка подписи
                string caption = Utils.Deshielding(elements[1].Trim());
                // The length is measured after Utils.Deshielding and Trim. Captions of 32 or more
                // characters are reported, but, unlike the other checks, parsing continues and the
                // component is still added with the full caption.
                if (caption.Length >= VALMELIX.Configuration.MnemoScheme.MNEMO_CAPTION_LENGTH)
                {
                    errorList.Add(new KeyValuePair<string, string>(SectionName, mApplicationText.SR_PARAM_LENGTH_ERROR));
                }

                // Вычитка X1
                int.TryParse(elements[2], out int tmpX1);
                // Fields 2 to 5 are parsed with TryParse, so non-numeric text becomes 0 without an
                // error. Line and bus use both points. Every other component uses X1 and Y1 and
                // takes the X2 field as its third integer argument, the slot SetDefault fills with
                // 0, 90, 180 or 270.
                int x1 = tmpX1;
                int xi = tmpX1;

                // Вычитка Y1
                int.TryParse(elements[3], out int tmpY1);
                int y1 = tmpY1;
                int yi = tmpY1;

                // Вычитка X2
                int.TryParse(elements[4], out int tmpX2);
                int x2 = tmpX2;
                int xt = tmpX2;

                // Вычитка Y2
                int.TryParse(elements[5], out int tmpY2);
                int y2 = tmpY2;

                // Вычитка опции
                int.TryParse(elements[6], out int tmpOption);
                // The option is kept exactly as read. ValidateDependentVariables may replace it
                // later for components whose binding is not None.
                int option = tmpOption;

                // Вычитка режима привязки
                int.TryParse(elements[7], out int tmpBindingMode);
                // Casting an undefined number to the enum does not throw. The check below rejects
                // it before bindingMode is used, and a non-numeric field becomes 0.
                BindingModeEnum bindingMode = (BindingModeEnum)tmpBindingMode;
                if (!System.Enum.IsDefined(typeof(BindingModeEnum), tmpBindingMode))
                {
                    errorList.Add(new KeyValuePair<string, string>(SectionName, mApplicationText.SR_FAILURE_ERROR));
                    return;
                }

                // Вычитка числительных параметров
                int.TryParse(elements[8], out int open);
                int.TryParse(elements[9], out int close);

                // Вычитка символьных параметров
                string openRef = elements[10].Trim();
                // All four reference fields are checked for every component type, including types
                // whose constructors below receive none of them. An entry passes only when the
                // analyzer knows all four names.
                if (!mSyntaxAnalyzer.VariableIsExist(openRef))
                {
                    errorList.Add(new KeyValuePair<string, string>(SectionName, mApplicationText.SR_ELEMENT_ERROR));
                    return;
                }

                string closeRef = elements[11].Trim();
                if (!mSyntaxAnalyzer.VariableIsExist(closeRef))
                {
                    errorList.Add(new KeyValuePair<string, string>(SectionName, mApplicationText.SR_ELEMENT_ERROR));
                    return;
                }

                string openRef2 = elements[12].Trim();
                if (!mSyntaxAnalyzer.VariableIsExist(openRef2))
                {
                    errorList.Add(new KeyValuePair<string, string>(SectionName, mApplicationText.SR_ELEMENT_ERROR));
                    return;
                }

                string closeRef2 = elements[13].Trim();
                if (!mSyntaxAnalyzer.VariableIsExist(closeRef2))
                {
                    errorList.Add(new KeyValuePair<string, string>(SectionName, mApplicationText.SR_ELEMENT_ERROR));
                    return;
                }

                // Dispatch by type: Key and Breaker keep only the first two references, Trolley
                // keeps all four, and the remaining types keep none.
                if (mnemoEnum == MnemoEnum.Line)
                {
                    ModelLineList.Add(new ModelLine(caption, new Point(xi, yi), new Point(x2, y2), option, bindingMode));
                }
                else if (mnemoEnum == MnemoEnum.Bus)
                {
                    ModelBusList.Add(new ModelBus(caption, new Point(xi, yi), new Point(x2, y2), option, bindingMode));
                }
                else if (mnemoEnum == MnemoEnum.VT)
                {
                    ModelVTList.Add(new ModelVT(caption, x1, y1, xt, option, bindingMode));
                }
                else if (mnemoEnum == MnemoEnum.CT)
                {
                    ModelCTList.Add(new ModelCT(caption, x1, y1, xt, option, bindingMode));
                }
                else if (mnemoEnum == MnemoEnum.ZSCT)
                {
                    ModelZSCTList.Add(new ModelZSCT(caption, x1, y1, xt, option, bindingMode));
                }
                else if (mnemoEnum == MnemoEnum.Key)
                {
                    ModelKeyList.Add(new ModelKey(caption, x1, y1, xt, option, bindingMode, openRef, closeRef));
                }
                else if (mnemoEnum == MnemoEnum.Gnd)
                {
                    ModelGndList.Add(new ModelGnd(caption, x1, y1, xt, option, bindingMode));
                }
                else if (mnemoEnum == MnemoEnum.Trolley)
                {
                    ModelTrolleyList.Add(new ModelTrolley(caption, x1, y1, xt, option, bindingMode, openRef, closeRef, openRef2, closeRef2));
                }
                else if (mnemoEnum == MnemoEnum.Breaker)
                {
                    ModelBreakerList.Add(new ModelBreaker(caption, x1, y1, xt, option, bindingMode, openRef, closeRef));
                }
                else if (mnemoEnum == MnemoEnum.EM)
                {
                    ModelEMList.Add(new ModelEM(caption, x1, y1, xt, option, bindingMode));
                }
                else if (mnemoEnum == MnemoEnum.PT)
                {
                    ModelPTList.Add(new ModelPT(caption, x1, y1, xt, option, bindingMode));
                }
                else if (mnemoEnum == MnemoEnum.Load)
                {
                    ModelLoadList.Add(new ModelLoad(caption, x1, y1, xt, option, bindingMode));
                }
                else if (mnemoEnum == MnemoEnum.Text)
                {
                    ModelTextList.Add(new ModelText(caption, x1, y1, xt, option, bindingMode));
                }
                else if (mnemoEnum == MnemoEnum.Measure)
                {
                    // Предусмотрено для обратной совместимости
                }
                else if (mnemoEnum == MnemoEnum.Junction)
                {
                    ModelJunctionList.Add(new ModelJunction(caption, x1, y1, xt, option, bindingMode));
                }
                else
                {
                    // Reached by a MnemoEnum value that is defined but has no branch above; it is
                    // reported and parsing stops.
                    errorList.Add(new KeyValuePair<string, string>(SectionName, mApplicationText.SR_FAILURE_ERROR));
                    return;
                }
            }
        }

        /// <summary>
        /// Keys are numbered from 1 across all lists in this fixed order. With 3 lines and 2 buses,
        /// the lines get keys "1" to "3" and the buses "4" and "5". ReadVariables picks the list
        /// from each value's type field, not from its key, so this order does not decide where a
        /// component lands when read back. This method removes no existing keys.
        /// </summary>
        public override void WriteVariables(SectionData sectionData)
        {
            int number = 0;
            WriteVariables(sectionData, ModelLineList, ref number);
            WriteVariables(sectionData, ModelBusList, ref number);
            WriteVariables(sectionData, ModelVTList, ref number);
            WriteVariables(sectionData, ModelCTList, ref number);
            WriteVariables(sectionData, ModelZSCTList, ref number);
            WriteVariables(sectionData, ModelKeyList, ref number);
            WriteVariables(sectionData, ModelGndList, ref number);
            WriteVariables(sectionData, ModelTrolleyList, ref number);
            WriteVariables(sectionData, ModelBreakerList, ref number);
            WriteVariables(sectionData, ModelEMList, ref number);
            WriteVariables(sectionData, ModelPTList, ref number);
            WriteVariables(sectionData, ModelLoadList, ref number);
            WriteVariables(sectionData, ModelTextList, ref number);
            WriteVariables(sectionData, ModelJunctionList, ref number);
        }

        /// <summary>
        /// number is passed by ref so numbering continues from the previous list. Each value is the
        /// model's ToString result, which ReadVariables must be able to split back into fourteen
        /// fields.
        /// </summary>
        private void WriteVariables<T>(SectionData sectionData, List<T> modelList, ref int number)
        {
            foreach (T model in modelList)
            {
                number++;
                sectionData.Keys[number.ToString()] = model.ToString();
            }
        }

        /// <summary>
        /// Files saved by versions below 1.3.0 get the device's default layout. Because SetDefault
        /// appends, any components already in the lists stay, and the defaults follow them.
        /// </summary>
        public override void Legacy(IniData iniData, SectionData sectionData)
        {
            if (mFileData.Version < new System.Version(1, 3, 0))
            {
                SetDefault();
            }
        }

        /// <summary>
        /// Brings each component's Option in line with the current settings. Lines and buses go
        /// through the ModelLine overload; all other components go through the ModelImageBound
        /// overload.
        /// </summary>
        public override void ValidateDependentVariables(bool IsResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // Осуществляем коррекцию опций при необходимости
            ValidateModel(ModelLineList);
            // Buses are cast to ModelLine so the line overload can walk them. Cast throws at run
            // time for any element that is not a ModelLine.
            ValidateModel(ModelBusList.Cast<ModelLine>().ToList());

            // Each typed list is converted to a List<ModelImageBound> so that one overload can
            // handle all image components.
            ValidateModel(ModelVTList.Cast<ModelImageBound>().ToList());
            ValidateModel(ModelCTList.Cast<ModelImageBound>().ToList());
            ValidateModel(ModelZSCTList.Cast<ModelImageBound>().ToList());
            ValidateModel(ModelKeyList.Cast<ModelImageBound>().ToList());
            ValidateModel(ModelGndList.Cast<ModelImageBound>().ToList());
            ValidateModel(ModelTrolleyList.Cast<ModelImageBound>().ToList());
            ValidateModel(ModelBreakerList.Cast<ModelImageBound>().ToList());
            ValidateModel(ModelEMList.Cast<ModelImageBound>().ToList());
            ValidateModel(ModelPTList.Cast<ModelImageBound>().ToList());
            ValidateModel(ModelLoadList.Cast<ModelImageBound>().ToList());
            ValidateModel(ModelTextList.Cast<ModelImageBound>().ToList());
            ValidateModel(ModelJunctionList.Cast<ModelImageBound>().ToList());
        }

        /// <summary>
        /// The option derived from the binding is computed for every model and passed through the
        /// model's CorrectOption. Only models bound to something other than None have the result
        /// written back; unbound ones keep the option read from the file or set by SetDefault.
        /// </summary>
        public void ValidateModel(List<ModelImageBound> modelList)
        {
            foreach (ModelImageBound model in modelList)
            {
                int option = model.CorrectOption(GetOptionByBindingMode(model.BindingMode));
                if (model.BindingMode != BindingModeEnum.None)
                {
                    if (!(model.Option == option))
                    {
                        model.Option = option;
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as the image overload, applied to lines and buses. For example, a segment
        /// bound to ES_B1 gets its option from GetES_Option(0) after CorrectOption.
        /// </summary>
        public void ValidateModel(List<ModelLine> modelList)
        {
            foreach (ModelLine model in modelList)
            {
                int option = model.CorrectOption(GetOptionByBindingMode(model.BindingMode));
                if (model.BindingMode != BindingModeEnum.None)
                {
                    if (!(model.Option == option))
                    {
                        model.Option = option;
                    }
                }
            }
        }

        /// <summary>
        /// Получить опцию для трансформатора тока
        /// </summary>
        /// <param name="bus">Работающая секция шин</param>
        /// <returns>Опция</returns>
        public int GetCT_Option(int bus)
        {
            // The stored CT scheme value is shifted up by one, so scheme 0 gives option 1 and
            // scheme 2 gives option 3. bus is the zero-based section index; GetOptionByBindingMode
            // passes 0, 1 or 2 for B1, B2 and B3.
            return mFileData.settingConfig.BusSectionList[bus].CT_Scheme.Value + 1;
        }

        /// <summary>
        /// Получить опцию для трансформатора тока нулевой последовательности
        /// </summary>
        /// <param name="bus">Работающая секция шин</param>
        /// <returns>Опция</returns>
        public int GetZSCT_Option(int bus)
        {
            // Returns 1 when the zero-sequence CT is enabled for the zero-based section and 0 when
            // it is disabled.
            return mFileData.settingConfig.BusSectionList[bus].ZSCT_Enable.Value ? 1 : 0;
        }

        /// <summary>
        /// Получить опцию для тележки выключателя
        /// </summary>
        /// <param name="breaker">Выключатель</param>
        /// <returns>Опция</returns>
        public int GetTrolley_Option(int breaker)
        {
            // A false V2[breaker] flag gives 1 and a true one gives 2. GetOptionByBindingMode
            // calls this with index 0 or 1, and only when IsRpa is set.
            return !mFileData.LogicControl.V2[breaker].Value ? 1 : 2;
        }

        /// <summary>
        /// Получить опцию для разъединителя
        /// </summary>
        /// <param name="bus">Секция шин</param>
        /// <returns>Опция</returns>
        public int GetES_Option(int bus)
        {
            // A false V10[bus] flag gives 0 and a true one gives 1, for the zero-based section
            // index.
            return !mFileData.LogicControl.V10[bus].Value ? 0 : 1;
        }

        /// <summary>
        /// Получить опцию для трансформатора напряжения
        /// </summary>
        /// <param name="bus">Работающая секция шин</param>
        /// <param name="source">Источник: 0 - СШ, 1 - ЛЭП1, 2 - ЛЭП2, 3 - ТСН, 4 - СВ, 5 - ВВ, 6 - ТН НН</param>
        /// <returns>Опция</returns>
        public int GetVT_Option(int bus, int source)
        {
            // Starts at 1, so an enabled transformer whose winding group is not 0, 1 or 2 still
            // gets option 1.
            int option = 1;
            // All three settings are read before branching, even when the transformer turns out to
            // be disabled.
            bool enable = mFileData.settingConfig.GetVT_Enable(bus, source);
            int VZ = mFileData.settingConfig.GetVT_V0Measurement(bus, source);
            int windingClass = mFileData.settingConfig.GetVT_WindingGroup(bus, source);

            // A disabled transformer always yields 0, whatever its winding group or V0 measurement
            // value.
            if (enable == false)
            {
                option = 0;
            }
            else
            {
                // Winding groups 0, 1 and 2 map to options 1, 2 and 3 when the V0 measurement
                // value is 0, 2 or 3, and to 4, 5 and 6 for any other value. For example, group 1
                // with value 1 gives 5, and group 1 with value 3 gives 2.
                if (windingClass == 0)
                {
                    if ((VZ == 0) || (VZ == 2) || (VZ == 3))
                    {
                        option = 1;
                    }
                    else
                    {
                        option = 4;
                    }
                }
                else if (windingClass == 1)
                {
                    if ((VZ == 0) || (VZ == 2) || (VZ == 3))
                    {
                        option = 2;
                    }
                    else
                    {
                        option = 5;
                    }
                }
                else if (windingClass == 2)
                {
                    if ((VZ == 0) || (VZ == 2) || (VZ == 3))
                    {
                        option = 3;
                    }
                    else
                    {
                        option = 6;
                    }
                }
            }
            return option;
        }

        /// <summary>
        /// Получить опцию для СТ
        /// </summary>
        /// <returns>Опция</returns>
        public int GetPT_Option()
        {
            // Combines the first two winding group entries as list[0] + 3 × list[1] + 1. Values 2
            // and 1 give 2 + 3 + 1 = 6, and values 0 and 0 give 1. The list must hold at least two
            // entries.
            List<ValueParamsInt> list = mFileData.settingConfig.PT_WindingGroup;
            return list[0].Value + (list[1].Value * 3) + 1;
        }

        /// <summary>
        /// Получить опцию для нагрузки
        /// </summary>
        /// <returns>Опция</returns>
        public int GetLoad_Option()
        {
            int loadType;

            // Active group 0 or 1 picks the load type stored for that group. Any other group uses
            // the first stored type when both stored types agree and type 2 when they differ. For
            // example, group 2 with stored types 0 and 1 yields 2, and a negative group also falls
            // back to the first stored type.
            int group = mFileData.settingConfig.ActiveSettingsGroup.Value;
            if (group == 0)
            {
                loadType = mFileData.ASC.V3[0].Value;
            }
            else if (group == 1)
            {
                loadType = mFileData.ASC.V3[1].Value;
            }
            else
            {
                if ((group > 1) && (mFileData.ASC.V3[0].Value != mFileData.ASC.V3[1].Value))
                {
                    loadType = 2;
                }
                else
                {
                    loadType = mFileData.ASC.V3[0].Value;
                }
            }

            // The option is the load type plus one, so types 0, 1 and 2 give options 1, 2 and 3.
            return loadType + 1;
        }

        /// <summary>
        /// Получить список объектов для привязки к выбору
        /// </summary>
        /// <returns>Объекты выбора</returns>
        public List<KeyValue> GetBindingItemSource()
        {
            // Keys 0 and 1 are always present. Each zero-based bus section i then adds keys 2 + i,
            // 5 + i and 8 + i, so each kind takes a block of three keys, one per section.
            List<KeyValue> result = new List<KeyValue>();

            // The section count depends only on the application and scheme types in the
            // configuration.
            int count = ConfigurationUtils.GetBusCount(mFileData.configuration.ApplicationType, mFileData.configuration.SchemeType);

            // Добавление ручного ввода и дискретного сигнала
            result.Add(new KeyValue(0, mApplicationText.NotBindingText));
            result.Add(new KeyValue(1, mApplicationText.DiscreteSignalText));

            for (int i = 0; i < count; i++)
            {
                // With more than one section, captions end in " B1", " B2" and so on. With one
                // section the suffix is empty, so the busbar entry is key 2 with the plain BBText.
                string identifyText = count == 1 ? "" : string.Format(" B{0}", i + 1);

                // ТН
                result.Add(new KeyValue(2 + i, mApplicationText.BBText + identifyText));
                result.Add(new KeyValue(5 + i, mApplicationText.CLText + identifyText));

                // ТТ
                result.Add(new KeyValue(8 + i, mApplicationText.CTText + identifyText));

                // Zero-sequence CT and earthing switch entries, keys 11 + i and 14 + i, are
                // offered only on Rpa devices.
                if (mFileData.IsRpa)
                {
                    // ТТНП
                    result.Add(new KeyValue(11 + i, mApplicationText.ZSCTText + identifyText));

                    // Заземлитель
                    result.Add(new KeyValue(14 + i, mApplicationText.EarthingSwitchText + identifyText));
                }
            }

            // Breaker entries come from substring tests on TWCB.Code, so one code can add several
            // entries. A code containing "1BC" also contains "BC" and "B", and adds keys 26, 25
            // and 17. No breaker entries are added when TWCB is null.
            if (mFileData.TWCB != null)
            {
                if (mFileData.TWCB.Code.Contains("B"))
                {
                    result.Add(new KeyValue(17, mApplicationText.BreakerText));
                }

                // On Rpa4 devices, per-phase entries 18, 19 and 21 are added for the letters A, B
                // and C found in the code.
                if (mFileData.IsRpa4)
                {
                    if (mFileData.TWCB.Code.Contains("A"))
                    {
                        result.Add(new KeyValue(18, mApplicationText.BreakerText + " A"));
                    }

                    if (mFileData.TWCB.Code.Contains("B"))
                    {
                        result.Add(new KeyValue(19, mApplicationText.BreakerText + " B"));
                    }

                    if (mFileData.TWCB.Code.Contains("C"))
                    {
                        result.Add(new KeyValue(21, mApplicationText.BreakerText + " C"));
                    }
                }

                if (mFileData.TWCB.Code.Contains("1IFB"))
                {
                    result.Add(new KeyValue(22, "1" + mApplicationText.IFBText));
                }

                if (mFileData.TWCB.Code.Contains("2IFB"))
                {
                    result.Add(new KeyValue(23, "2" + mApplicationText.IFBText));
                }

                if (mFileData.TWCB.Code.Contains("3IFB"))
                {
                    result.Add(new KeyValue(24, "3" + mApplicationText.IFBText));
                }

                if (mFileData.TWCB.Code.Contains("BC"))
                {
                    result.Add(new KeyValue(25, mApplicationText.BusCouplerText));
                }

                if (mFileData.TWCB.Code.Contains("1BC"))
                {
                    result.Add(new KeyValue(26, "1" + mApplicationText.BusCouplerText));
                }

                if (mFileData.TWCB.Code.Contains("2BC"))
                {
                    result.Add(new KeyValue(27, "2" + mApplicationText.BusCouplerText));
                }

                if (mFileData.TWCB.Code.Contains("BC_BP"))
                {
                    result.Add(new KeyValue(28, mApplicationText.BusCouplerBypassText));
                }
            }

            // The power transformer and electric machine entries depend only on the device flag,
            // not on the code.
            if (mFileData.IsRpa2)
            {
                result.Add(new KeyValue(30, mApplicationText.PowerTransformerText));
            }

            if (mFileData.IsRpa3)
            {
                result.Add(new KeyValue(31, mApplicationText.ElectricMachineText));
            }

            return result;
        }

        /// <summary>
        /// Получить опцию для изображения по режиму привязки
        /// </summary>
        /// <param name="mode">Режим привзяки</param>
        /// <returns>Опция изображения</returns>
        public int GetOptionByBindingMode(BindingModeEnum mode)
        {
            // Maps a binding to the option that matches the current settings. The suffixes B1, B2
            // and B3 select bus index 0, 1 and 2; busbar VTs read source 0 and line VTs source 1.
            // The getters are called through mFileData.MnemoScheme, the instance held by FileData,
            // not through this object directly.
            int option;
            switch (mode)
            {
                // Unbound components get 0, but ValidateModel never writes it back, because it
                // skips models bound to None.
                case BindingModeEnum.None:
                    option = 0;
                    break;

                case BindingModeEnum.BBVT_B1:
                    option = mFileData.MnemoScheme.GetVT_Option(0, 0);
                    break;

                case BindingModeEnum.BBVT_B2:
                    option = mFileData.MnemoScheme.GetVT_Option(1, 0);
                    break;

                case BindingModeEnum.BBVT_B3:
                    option = mFileData.MnemoScheme.GetVT_Option(2, 0);
                    break;

                case BindingModeEnum.CLVT_B1:
                    option = mFileData.MnemoScheme.GetVT_Option(0, 1);
                    break;

                case BindingModeEnum.CLVT_B2:
                    option = mFileData.MnemoScheme.GetVT_Option(1, 1);
                    break;

                case BindingModeEnum.CLVT_B3:
                    option = mFileData.MnemoScheme.GetVT_Option(2, 1);
                    break;

                case BindingModeEnum.CT_B1:
                    option = mFileData.MnemoScheme.GetCT_Option(0);
                    break;

                case BindingModeEnum.CT_B2:
                    option = mFileData.MnemoScheme.GetCT_Option(1);
                    break;

                case BindingModeEnum.CT_B3:
                    option = mFileData.MnemoScheme.GetCT_Option(2);
                    break;

                case BindingModeEnum.ZSCT_B1:
                    option = mFileData.MnemoScheme.GetZSCT_Option(0);
                    break;

                case BindingModeEnum.ZSCT_B2:
                    option = mFileData.MnemoScheme.GetZSCT_Option(1);
                    break;

                case BindingModeEnum.ZSCT_B3:
                    option = mFileData.MnemoScheme.GetZSCT_Option(2);
                    break;

                case BindingModeEnum.ES_B1:
                    option = mFileData.MnemoScheme.GetES_Option(0);
                    break;

                case BindingModeEnum.ES_B2:
                    option = mFileData.MnemoScheme.GetES_Option(1);
                    break;

                case BindingModeEnum.ES_B3:
                    option = mFileData.MnemoScheme.GetES_Option(2);
                    break;

                // The first and second feeder breakers follow their own trolley flags on Rpa
                // devices and get 1 elsewhere. The third feeder and all bus coupler bindings below
                // always get 1.
                case BindingModeEnum.CB_1IFB:
                    option = mFileData.IsRpa ? GetTrolley_Option(0) : 1;
                    break;

                case BindingModeEnum.CB_2IFB:
                    option = mFileData.IsRpa ? GetTrolley_Option(1) : 1;
                    break;

                case BindingModeEnum.CB_3IFB:
                    option = 1;
                    break;

                case BindingModeEnum.CB_BC:
                    option = 1;
                    break;

                case BindingModeEnum.CB_1BC:
                    option = 1;
                    break;

                case BindingModeEnum.CB_2BC:
                    option = 1;
                    break;

                case BindingModeEnum.CB_BC_BP:
                    option = 1;
                    break;

                // The common and the per-phase breaker bindings all follow the trolley flag of
                // breaker 0 on Rpa devices, and get 1 on other devices.
                case BindingModeEnum.CB:
                case BindingModeEnum.CB_A:
                case BindingModeEnum.CB_B:
                case BindingModeEnum.CB_C:
                    option = mFileData.IsRpa ? GetTrolley_Option(0) : 1;
                    break;

                // Load and power transformer options come from the settings through GetLoad_Option
                // and GetPT_Option, so both are 1 or more.
                case BindingModeEnum.Load:
                    option = GetLoad_Option();
                    break;

                case BindingModeEnum.PT:
                    option = GetPT_Option();
                    break;

                // The electric machine always gets option 1, whatever the settings.
                case BindingModeEnum.EM:
                    option = 1;
                    break;

                // Any binding not listed above gets 0, the same as None.
                default:
                    option = 0;
                    break;
            }

            return option;
        }
    }
}
