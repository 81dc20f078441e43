/*
 * Fills ItemList with a default set of diagram items: segments built from SKPoint pairs, switching
 * and transformer symbols, and label/value readouts, all at fixed integer coordinates. SetDefault
 * picks one layout by testing the family flags on mFileData in a fixed else-if order. It then
 * narrows the layout with configuration values such as FeederType, ManyIFB, IFBCount and
 * BusCouplerType. Each value readout gets its element from GetElement and its binding mode from
 * GetBindingModeEnum, both called with a signal and a set index. Where an explicit mode sits
 * beside it, index 0, 1 and 2 pair with the _B1, _B2 and _B3 modes.
 */
using VALMELIX.Helpers;
using SkiaSharp;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Adds no fields of its own. All state it reads comes through mFileData, mAppText, ItemList
    /// and TerminalType, and every layout decision lives in SetDefault. Items are tied together
    /// only by matching coordinates, so a symbol placed where segments start or end must move
    /// together with those end points.
    /// </summary>
    public class SectionMnemoSchemeConfig : SectionMnemoScheme
    {
        /// <summary>
        /// Passes fileData to the base constructor first. C# runs that constructor before this
        /// body, so the two assignments below replace whatever the base set for the same members.
        /// </summary>
        public SectionMnemoSchemeConfig(FileData fileData) : base(fileData)
        {
            // A fixed literal, not derived from fileData, so every instance carries the same
            // section name whatever the device family.
            SectionName = "MnemoSchemeConfig";
            // Set to false on every construction, regardless of the file data, after the base
            // constructor has run.
            IsPrint = false;

        }

        /// <summary>
        /// Empty override: calls to SetSupportedCulture on this type run this body instead of the
        /// base implementation, so this type sets up nothing for cultures.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            
        }

        /// <summary>
        /// Appends the default items for the flagged device family. It never clears or reads
        /// ItemList first, so anything already in the list stays ahead of the new items. The family
        /// flags are tested with else-if, so if more than one were true only the first in the order
        /// Rpa1, Rpa2, Rpa3/Rpa4, Fabt1, Fabt2/Abt2, Fabt3 is drawn. If no flag is true, the method
        /// adds nothing.
        /// </summary>
        public override void SetDefault()
        {
            // The Rpa1 family has three layouts chosen by FeederType. They share symbol types but
            // use unrelated coordinates, so none can be obtained from another by a simple shift.
            if (mFileData.IsRpa1)
            {
                // Undefined is handled exactly like Feeder, so a file whose feeder type was never
                // set still gets this layout. A FeederType other than Undefined, Feeder, Coupler
                // or IncomingFeeder matches none of the three branches and leaves the Rpa1 diagram
                // empty.
                if (mFileData.Config.FeederType.Value == FeederTypeEnum.Undefined ||
                    mFileData.Config.FeederType.Value == FeederTypeEnum.Feeder)
                {
                    // The bus is the run at y=40 from x=176 to x=397; the feeder path at x=241 and
                    // the bus VT at (333,40) both sit on it. In this file only the segments named
                    // with BusText pass the trailing 8, 0 pair.
                    ItemList.Add(new ModelLine(mAppText.BusText, new SKPoint(176, 40), new SKPoint(397, 40), 1, BindingModeEnum.None, "C_0", 8, 0));

                    // The feeder path at x=241 is split in two: the upper piece joins y=53 to the
                    // bus at y=40, and the lower one starts at y=167. The gap 53..167 is centred
                    // on y=110, where the trolley sits, so moving the trolley vertically means
                    // moving both end points by the same amount.
                    ItemList.Add(new ModelLine(mAppText.LineText + " 1", new SKPoint(241, 53), new SKPoint(241, 40)));
                    // Ends at y=258, the point where the ZSCT symbol is placed. The earth tap at
                    // y=231 and the CL VT junction at y=245 both lie on this segment.
                    ItemList.Add(new ModelLine(mAppText.LineText + " 2", new SKPoint(241, 167), new SKPoint(241, 258)));

                    // Besides the open and closed members, the trolley receives two position
                    // members, all as ToString strings in the order opened, closed, then the two
                    // RDI members. The other Rpa1 layouts and the Rpa3/Rpa4 layout pass the same
                    // four unsuffixed members.
                    ItemList.Add(new ModelTrolley(mAppText.ComponentTrolleyText, 241, 110, 0, 2, BindingModeEnum.CB,
                        "C_0", VI.VI_CB_CONTR_OPENED.ToString(), VI.VI_CB_CONTR_CLOSED.ToString(),
                        RDI.RDI_TRUCK_OPER_POS.ToString(), RDI.RDI_TRUCK_CONTR_POS.ToString()));

                    // Earth group: the junction marks the tap on the path at (241,231), a segment
                    // runs left to the key at x=191, and ground sits 50 units below the key at
                    // y=281. All four items share ES_B1. The same key-to-ground distance of 50
                    // recurs in every earth group in this file, with ground above instead of below
                    // where the key gets 180.
                    ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 241, 231, 0, 0, BindingModeEnum.ES_B1, "C_0"));
                    ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(191, 231), new SKPoint(241, 231), 0, BindingModeEnum.ES_B1, "C_0"));
                    // Every earth key in this file receives its OFF member first and its ON member
                    // second.
                    ItemList.Add(new ModelKey(mAppText.EarthingSwitchText, 191, 231, 0, 0, BindingModeEnum.ES_B1, "C_0",
                        RDI.RDI_ES_OFF.ToString(), RDI.RDI_ES_ON.ToString()));
                    ItemList.Add(new ModelGnd(mAppText.ComponentGndText, 191, 281, 0, 0, BindingModeEnum.ES_B1, "C_0"));

                    // The CT at y=195 lies between the end of the trolley gap (167) and the earth
                    // tap (231). Its label and value both take GetBindingModeEnum with the same
                    // signal and index that GetElement receives, so the pair is keyed to one
                    // signal.
                    ItemList.Add(new ModelCT(mAppText.CTText, 241, 195, 0, 1, BindingModeEnum.CT_B1, "C_0"));
                    // In this layout a label starts 16 units per character plus 4 to the left of
                    // its value. Example: "I=" has 2 characters, giving 36 (296 vs 332); "3I0="
                    // has 4, giving 68 (261 vs 329). Changing a label's text means shifting its x
                    // by 16 per character to keep it beside the value.
                    ItemList.Add(new ModelText("I=", 296, 184, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0"));
                    // GetElement is called with MeasureType.Primary here, as it is for every
                    // readout in this file except the δ angle readouts.
                    ItemList.Add(new ModelMeasure("I " + mAppText.CTText, 332, 184, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0", GetElement(AI.AI_Ia, 0, MeasureType.Primary)));

                    // Chosen from TerminalType: Type50 gives 0, and any other terminal type gives
                    // 1. The value is passed as the fifth argument of the ZSCT and of both items
                    // of its 3I0 readout, so all three stay in agreement.
                    int iZSCT_Direction = TerminalType == TerminalTypeEnum.Type50 ? 0 : 1; 
                    // Placed exactly at the lower end of the feeder path, (241,258).
                    ItemList.Add(new ModelZSCT(mAppText.ZSCTText, 241, 258, 0, iZSCT_Direction, BindingModeEnum.ZSCT_B1, "C_0"));
                    ItemList.Add(new ModelText("3I0=", 261, 292, 0, iZSCT_Direction, BindingModeEnum.ZSCT_B1, "C_0"));
                    ItemList.Add(new ModelMeasure("3I0 " + mAppText.ZSCTText, 329, 292, 0, iZSCT_Direction, BindingModeEnum.ZSCT_B1, "C_0",
                        GetElement(AI.AI_In, 0, MeasureType.Primary)));

                    // The junction and the CL VT share the point (241,245) on the path, between
                    // the earth tap at 231 and the ZSCT at 258. The VT gets 90 as its fourth
                    // argument and the junction 0; both carry CLVT_B1.
                    ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 241, 245, 0, 0, BindingModeEnum.CLVT_B1, "C_0"));
                    ItemList.Add(new ModelVT(mAppText.VTText + " " + mAppText.CLText, 241, 245, 90, 0, BindingModeEnum.CLVT_B1, "C_0"));
                    // The CL readouts sit in a right column with values at x=453, in rows 222 and
                    // 245. The lower row is level with the VT at y=245.
                    ItemList.Add(new ModelText("U=", 417, 222, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0"));
                    ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " " + mAppText.CLText, 453, 222, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0",
                        GetElement(AE.AE_Uab_CL, 0, MeasureType.Primary)));
                    // "3U0=" starts 68 units left of its value (385 vs 453), the four-character
                    // case of the spacing rule.
                    ItemList.Add(new ModelText("3U0=", 385, 245, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0"));
                    ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " " + mAppText.CLText, 453, 245, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0",
                        GetElement(AI.AI_Un_CL, 0, MeasureType.Primary)));

                    // The same TerminalType test applied to the bus VT: Type50 gives 3, any other
                    // type gives 6. The variable is reassigned below for the bus 3U0 row, so this
                    // value holds only until then.
                    int iVT_Direction = TerminalType == TerminalTypeEnum.Type50 ? 3 : 6;
                    ItemList.Add(new ModelVT(mAppText.VTText + " " + mAppText.BBText, 333, 40, 0, iVT_Direction, BindingModeEnum.BBVT_B1, "C_0"));
                    // The bus readouts share the right column (values at x=453) with the CL
                    // readouts, at y=112 and 135, 23 apart.
                    ItemList.Add(new ModelText("U=", 417, 112, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0"));
                    ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " " + mAppText.BBText, 453, 112, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0",
                        GetElement(AE.AE_Uab_BB, 0, MeasureType.Primary)));

                    // Reassigned to 0 for Type50 and 1 otherwise, the same pair used for the ZSCT.
                    // It is applied only to the bus 3U0 label and value; the bus "U=" pair above
                    // keeps a fixed 1.
                    iVT_Direction = TerminalType == TerminalTypeEnum.Type50 ? 0 : 1; 
                    ItemList.Add(new ModelText("3U0=", 385, 135, 0, iVT_Direction, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0"));
                    ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " " + mAppText.BBText, 453, 135, 0, iVT_Direction, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0",
                        GetElement(AI.AI_Un_BB, 0, MeasureType.Primary)));

                    // P, cos, f and Wh form a left column with values at x=76 and rows 23 apart
                    // (120, 143, 166, 189). Unlike the transformer readouts they use
                    // BindingModeEnum.None instead of a mode from GetBindingModeEnum, and each
                    // takes set index 0.
                    ItemList.Add(new ModelText("P=", 40, 120, 0, 1, BindingModeEnum.None, "C_0"));
                    ItemList.Add(new ModelMeasure("P", 76, 120, 0, 1, BindingModeEnum.None, "C_0", GetElement(AE.AE_PowerP, 0, MeasureType.Primary)));

                    // "cos=" has four characters, so it starts at 76 - 68 = 8; "Wh=" below has
                    // three and starts at 76 - 52 = 24.
                    ItemList.Add(new ModelText("cos=", 8, 143, 0, 1, BindingModeEnum.None, "C_0"));
                    ItemList.Add(new ModelMeasure("cos", 76, 143, 0, 1, BindingModeEnum.None, "C_0", GetElement(AE.AE_cosFi, 0, MeasureType.Primary)));

                    ItemList.Add(new ModelText("f=", 40, 166, 0, 1, BindingModeEnum.None, "C_0"));
                    ItemList.Add(new ModelMeasure("f", 76, 166, 0, 1, BindingModeEnum.None, "C_0", GetElement(AE.AE_f, 0, MeasureType.Primary)));

                    ItemList.Add(new ModelText("Wh=", 24, 189, 0, 1, BindingModeEnum.None, "C_0"));
                    ItemList.Add(new ModelMeasure("Wh", 76, 189, 0, 1, BindingModeEnum.None, "C_0", GetElement(AE.AE_EnergyPosP, 0, MeasureType.Primary)));
                }
                else if (mFileData.Config.FeederType.Value == FeederTypeEnum.Coupler)
                {
                    // Coupler layout: two bus sections on the row y=140, section 1 from x=20 to
                    // 150 and section 2 from 460 to 590. Each gets its BB label 30 units above, at
                    // y=110. A single horizontal path at y=200 joins them and carries the trolley,
                    // earth tap, CT and ZSCT.
                    ItemList.Add(new ModelText(mAppText.BBText + "1", 20, 110, 0, 1, BindingModeEnum.None, "C_0"));
                    ItemList.Add(new ModelLine(mAppText.BusText + " 1", new SKPoint(20, 140), new SKPoint(150, 140), 1, BindingModeEnum.None, "C_0", 8, 0));

                    ItemList.Add(new ModelText(mAppText.BBText + "2", 460, 110, 0, 1, BindingModeEnum.None, "C_0"));
                    ItemList.Add(new ModelLine(mAppText.BusText + " 2", new SKPoint(460, 140), new SKPoint(590, 140), 1, BindingModeEnum.None, "C_0", 8, 0));

                    // The path leaves section 1 downward at x=100 from 140 to 200, then runs right
                    // to 115. It breaks from 115 to 225, a gap centred on the trolley at x=170,
                    // continues right to 500, and rises to section 2 at (500,140). The CT at 300
                    // and the ZSCT at 380 lie on the 225..500 run without splitting it.
                    ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(100, 140), new SKPoint(100, 200)));
                    ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(100, 200), new SKPoint(115, 200)));
                    ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(225, 200), new SKPoint(500, 200)));
                    ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(500, 200), new SKPoint(500, 140)));
                    // Gets 90 as its fourth argument on this horizontal run, while the vertical
                    // feeder path uses 0 for the same symbol.
                    ItemList.Add(new ModelTrolley(mAppText.ComponentTrolleyText, 170, 200, 90, 2, BindingModeEnum.CB,
                        "C_0", VI.VI_CB_CONTR_OPENED.ToString(), VI.VI_CB_CONTR_CLOSED.ToString(),
                        RDI.RDI_TRUCK_OPER_POS.ToString(), RDI.RDI_TRUCK_CONTR_POS.ToString()));

                    // Earth tap at (260,200) on the horizontal path. The segment goes from the key
                    // at y=240 up to the tap, and ground again sits 50 below the key, at y=290.
                    ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 260, 200, 0, 0, BindingModeEnum.ES_B1, "C_0"));
                    ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(260, 240), new SKPoint(260, 200), 0, BindingModeEnum.ES_B1, "C_0"));
                    ItemList.Add(new ModelKey(mAppText.EarthingSwitchText, 260, 240, 0, 0, BindingModeEnum.ES_B1, "C_0",
                        RDI.RDI_ES_OFF.ToString(), RDI.RDI_ES_ON.ToString()));
                    ItemList.Add(new ModelGnd(mAppText.ComponentGndText, 260, 290, 0, 0, BindingModeEnum.ES_B1, "C_0"));

                    ItemList.Add(new ModelCT(mAppText.CTText, 300, 200, 270, 1, BindingModeEnum.CT_B1, "C_0"));
                    ItemList.Add(new ModelText("I=", 260, 130, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0"));
                    // "I=" starts 36 units left of its value, the two-character spacing.
                    ItemList.Add(new ModelMeasure("I " + mAppText.CTText, 296, 130, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0", GetElement(AI.AI_Ia, 0, MeasureType.Primary)));

                    ItemList.Add(new ModelZSCT(mAppText.ZSCTText, 380, 200, 90, 1, BindingModeEnum.ZSCT_B1, "C_0"));
                    ItemList.Add(new ModelText("3I0=", 350, 220, 0, 1, BindingModeEnum.ZSCT_B1, "C_0"));
                    ItemList.Add(new ModelMeasure("3I0 " + mAppText.ZSCTText, 420, 220, 0, 1, BindingModeEnum.ZSCT_B1, "C_0",
                        GetElement(AI.AI_In, 0, MeasureType.Primary)));

                    // The BB VT sits on section 1 at (60,140) and the CL VT on section 2 at
                    // (560,140). Each has its U and 3U0 readouts at y=280 and 300 beneath its own
                    // side. This layout adds no P, cos, f or Wh column.
                    ItemList.Add(new ModelVT(mAppText.VTText + " " + mAppText.BBText, 60, 140, 0, 6, BindingModeEnum.BBVT_B1, "C_0"));
                    ItemList.Add(new ModelText("U=", 50, 280, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0"));
                    ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " " + mAppText.BBText, 90, 280, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0",
                        GetElement(AE.AE_Uab_BB, 0, MeasureType.Primary)));
                    // "3U0=" starts 73 units left of its value (17 vs 90), so this layout does not
                    // keep the exact 68-unit spacing of the Feeder layout.
                    ItemList.Add(new ModelText("3U0=", 17, 300, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0"));
                    ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " " + mAppText.BBText, 90, 300, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0",
                        GetElement(AI.AI_Un_BB, 0, MeasureType.Primary)));

                    // The CL VT gets 0 as its fifth argument and the BB VT 6; their readouts
                    // follow with 0 and 1 respectively.
                    ItemList.Add(new ModelVT(mAppText.VTText + " " + mAppText.CLText, 560, 140, 0, 0, BindingModeEnum.CLVT_B1, "C_0"));
                    ItemList.Add(new ModelText("U=", 500, 280, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0"));
                    ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " " + mAppText.CLText, 540, 280, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0",
                        GetElement(AE.AE_Uab_CL, 0, MeasureType.Primary)));
                    ItemList.Add(new ModelText("3U0=", 467, 300, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0"));
                    ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " " + mAppText.CLText, 540, 300, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0",
                        GetElement(AI.AI_Un_CL, 0, MeasureType.Primary)));
                }
                else if (mFileData.Config.FeederType.Value == FeederTypeEnum.IncomingFeeder)
                {
                    // IncomingFeeder places the bus at the bottom (y=370), with the path at x=310
                    // rising to the ZSCT at the top (y=70). The path breaks between y=225 and 335,
                    // a gap centred on the trolley's y=280. Both segments are given top end last,
                    // which does not change which points they join.
                    ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(310, 225), new SKPoint(310, 70)));
                    ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(310, 370), new SKPoint(310, 335)));

                    // The ZSCT at the upper end of the path gets 180. Its 3I0 readout is placed at
                    // y=10, above every other symbol.
                    ItemList.Add(new ModelZSCT(mAppText.ZSCTText, 310, 70, 180, 1, BindingModeEnum.ZSCT_B1, "C_0"));
                    ItemList.Add(new ModelText("3I0=", 150, 10, 0, 1, BindingModeEnum.ZSCT_B1, "C_0"));

                    ItemList.Add(new ModelMeasure("3I0 " + mAppText.ZSCTText, 220, 10, 0, 1, BindingModeEnum.ZSCT_B1, "C_0",
                        GetElement(AI.AI_In, 0, MeasureType.Primary)));

                    // The junction and CL VT share (310,110), just below the earth tap at
                    // (310,90). The CL readouts sit at the right, with values at x=510.
                    ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 310, 110, 0, 0, BindingModeEnum.CLVT_B1, "C_0"));
                    ItemList.Add(new ModelVT(mAppText.VTText + " " + mAppText.CLText, 310, 110, 90, 0, BindingModeEnum.CLVT_B1, "C_0"));
                    ItemList.Add(new ModelText("U=", 480, 90, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0"));
                    ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " " + mAppText.CLText, 510, 90, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0",
                        GetElement(AE.AE_Uab_CL, 0, MeasureType.Primary)));
                    ItemList.Add(new ModelText("3U0=", 447, 110, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0"));
                    ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " " + mAppText.CLText, 510, 110, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0",
                        GetElement(AI.AI_Un_CL, 0, MeasureType.Primary)));

                    // The earth tap at (310,90) links left to the key at x=250, and ground lies 50
                    // below the key at y=140.
                    ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 310, 90, 0, 0, BindingModeEnum.ES_B1, "C_0"));
                    ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(310, 90), new SKPoint(250, 90), 0, BindingModeEnum.ES_B1, "C_0"));
                    ItemList.Add(new ModelKey(mAppText.EarthingSwitchText, 250, 90, 0, 0, BindingModeEnum.ES_B1, "C_0",
                        RDI.RDI_ES_OFF.ToString(), RDI.RDI_ES_ON.ToString()));
                    ItemList.Add(new ModelGnd(mAppText.ComponentGndText, 250, 140, 0, 0, BindingModeEnum.ES_B1, "C_0"));

                    // The CT at y=180 lies on the upper segment, below the earth and VT taps and
                    // above the trolley gap.
                    ItemList.Add(new ModelCT(mAppText.CTText, 310, 180, 0, 1, BindingModeEnum.CT_B1, "C_0"));
                    ItemList.Add(new ModelText("I=", 370, 170, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0"));
                    ItemList.Add(new ModelMeasure("I " + mAppText.CTText, 400, 170, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0", GetElement(AI.AI_Ia, 0, MeasureType.Primary)));

                    // The trolley at (310,280) fills the 225..335 gap between the two path
                    // segments.
                    ItemList.Add(new ModelTrolley(mAppText.ComponentTrolleyText, 310, 280, 0, 2, BindingModeEnum.CB,
                        "C_0", VI.VI_CB_CONTR_OPENED.ToString(), VI.VI_CB_CONTR_CLOSED.ToString(),
                        RDI.RDI_TRUCK_OPER_POS.ToString(), RDI.RDI_TRUCK_CONTR_POS.ToString()));

                    // The bus VT at (390,370) lies on the bus row and gets 180. Its readouts sit
                    // at y=240 and 260, right of the path.
                    ItemList.Add(new ModelVT(mAppText.VTText + " " + mAppText.BBText, 390, 370, 180, 6, BindingModeEnum.BBVT_B1, "C_0"));
                    ItemList.Add(new ModelText("U=", 465, 240, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0"));
                    ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " " + mAppText.BBText, 500, 240, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0",
                        GetElement(AE.AE_Uab_BB, 0, MeasureType.Primary)));
                    ItemList.Add(new ModelText("3U0=", 433, 260, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0"));
                    ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " " + mAppText.BBText, 500, 260, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0",
                        GetElement(AI.AI_Un_BB, 0, MeasureType.Primary)));

                    // The bus spans x=200 to 420 at y=370 and meets the lower path segment at
                    // (310,370).
                    ItemList.Add(new ModelLine(mAppText.BusText, new SKPoint(200, 370), new SKPoint(420, 370), 1, BindingModeEnum.None, "C_0", 8, 0));

                    // Four stubs run from y=400 up to the bus at x=210, 270, 350 and 410. They
                    // carry no binding mode and no symbol; only the three-argument segment form is
                    // used.
                    ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(210, 400), new SKPoint(210, 370)));
                    ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(270, 400), new SKPoint(270, 370)));
                    ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(350, 400), new SKPoint(350, 370)));
                    ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(410, 400), new SKPoint(410, 370)));

                    // The same P, cos, f and Wh column as the Feeder layout, at identical
                    // coordinates and label offsets.
                    ItemList.Add(new ModelText("P=", 40, 120, 0, 1, BindingModeEnum.None, "C_0"));
                    ItemList.Add(new ModelMeasure("P", 76, 120, 0, 1, BindingModeEnum.None, "C_0", GetElement(AE.AE_PowerP, 0, MeasureType.Primary)));

                    ItemList.Add(new ModelText("cos=", 8, 143, 0, 1, BindingModeEnum.None, "C_0"));
                    ItemList.Add(new ModelMeasure("cos", 76, 143, 0, 1, BindingModeEnum.None, "C_0", GetElement(AE.AE_cosFi, 0, MeasureType.Primary)));

                    ItemList.Add(new ModelText("f=", 40, 166, 0, 1, BindingModeEnum.None, "C_0"));
                    ItemList.Add(new ModelMeasure("f", 76, 166, 0, 1, BindingModeEnum.None, "C_0", GetElement(AE.AE_f, 0, MeasureType.Primary)));

                    ItemList.Add(new ModelText("Wh=", 24, 189, 0, 1, BindingModeEnum.None, "C_0"));
                    ItemList.Add(new ModelMeasure("Wh", 76, 189, 0, 1, BindingModeEnum.None, "C_0", GetElement(AE.AE_EnergyPosP, 0, MeasureType.Primary)));
                }
            }
            else if (mFileData.IsRpa2)
            {
                // Rpa2 draws two halves around y=220. Set 1 hangs down from the bus at y=20 and
                // uses index 0, the _B1 modes and the _1VV members. Set 2 rises from the bus at
                // y=420 and uses index 1, _B2 and _2VV. The ModelPT between them is the only item
                // bound to BindingModeEnum.PT.
                ItemList.Add(new ModelText(mAppText.BBText + " " + mAppText.HighDirText, 570, 30, 0, 1, BindingModeEnum.None, "C_0"));
                // The bus VTs sit at the left end of each bus, (50,20) and (50,420). The lower one
                // gets 180 where the upper gets 0.
                ItemList.Add(new ModelVT(mAppText.VTText + " 1" + mAppText.BBText, 50, 20, 0, 6, BindingModeEnum.BBVT_B1, "C_0"));

                // All four bus readouts share a left column with values at x=80: set 1 at y=150
                // and 170, set 2 at y=240 and 260.
                ItemList.Add(new ModelText("U=", 40, 150, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0"));
                ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 1" + mAppText.BBText, 80, 150, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0",
                        GetElement(AE.AE_Uab_BB, 0, MeasureType.Primary)));
                ItemList.Add(new ModelText("3U0=", 8, 170, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0"));
                ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 1" + mAppText.BBText, 80, 170, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0",
                        GetElement(AI.AI_Un_BB, 0, MeasureType.Primary)));

                // Bus B1 spans x=30 to 650 at y=20; bus B2 uses the same x range at y=420.
                ItemList.Add(new ModelLine(mAppText.BusText + " B1", new SKPoint(30, 20), new SKPoint(650, 20), 1, BindingModeEnum.None, "C_0", 8, 0));
                // Trolley for set 1 at (190,80), bound to CB_1IFB with the _1VV members. It gets 1
                // as its fifth argument, where the Rpa1 trolleys use 2. Its name is the literal
                // "1" followed by IFBText.
                ItemList.Add(new ModelTrolley("1" + mAppText.IFBText, 190, 80, 0, 1, BindingModeEnum.CB_1IFB, "C_0", 
                        VI.VI_CB_CONTR_OPENED_1VV.ToString(), VI.VI_CB_CONTR_CLOSED_1VV.ToString(),
                        RDI.RDI_TRUCK_OPER_POS_1VV.ToString(), RDI.RDI_TRUCK_CONTR_POS_1VV.ToString()));

                // The set 1 path at x=190 runs as a short piece from the bus at 20 to 25, then a
                // gap 25..125 for the trolley, then 125 to 140. There it turns right along y=140
                // to x=400 and drops to y=185.
                ItemList.Add(new ModelLine(mAppText.LineText + " B1", new SKPoint(190, 20), new SKPoint(190, 25)));
                ItemList.Add(new ModelLine(mAppText.LineText + " B1", new SKPoint(190, 125), new SKPoint(190, 140)));

                ItemList.Add(new ModelLine(mAppText.LineText + " B1", new SKPoint(190, 140), new SKPoint(400, 140)));
                ItemList.Add(new ModelLine(mAppText.LineText + " B1", new SKPoint(400, 140), new SKPoint(400, 185)));

                // The earth key at (290,140) gets 180, its junction sits on the same point, and
                // ground lies 50 above at y=90. This is the upward form of the earth group.
                ItemList.Add(new ModelKey(mAppText.EarthingSwitchText + " B1", 290, 140, 180, 0, BindingModeEnum.ES_B1, "C_0",
                        RDI.RDI_ES_OFF_1VV.ToString(), RDI.RDI_ES_ON_1VV.ToString()));
                ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 290, 140, 0, 0, BindingModeEnum.ES_B1, "C_0"));
                ItemList.Add(new ModelGnd(mAppText.ComponentGndText, 290, 90, 180, 0, BindingModeEnum.ES_B1, "C_0"));

                // The CL VT and its junction share (400,160) on the drop from 140 to 185. The CL
                // readouts sit at the right, with values at x=570.
                ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 400, 160, 0, 0, BindingModeEnum.CLVT_B1, "C_0"));
                ItemList.Add(new ModelVT(mAppText.VTText + " 1" + mAppText.CLText, 400, 160, 90, 0, BindingModeEnum.CLVT_B1, "C_0"));
                ItemList.Add(new ModelText("U=", 533, 170, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0"));
                ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 1" + mAppText.CLText, 570, 170, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0",
                        GetElement(AE.AE_Uab_CL, 0, MeasureType.Primary)));
                ItemList.Add(new ModelText("3U0=", 500, 200, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0"));
                ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 1" + mAppText.CLText, 570, 200, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0",
                        GetElement(AI.AI_Un_CL, 0, MeasureType.Primary)));

                // The CT at x=250 and the ZSCT at x=320 lie on the horizontal run y=140, both with
                // 90.
                ItemList.Add(new ModelCT(mAppText.CTText + " 1" + mAppText.IFText, 250, 140, 90, 2, BindingModeEnum.CT_B1, "C_0"));
                ItemList.Add(new ModelText("I=", 220, 180, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0"));
                ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 1" + mAppText.IFText, 260, 180, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0",
                        GetElement(AI.AI_Ia, 0, MeasureType.Primary)));

                ItemList.Add(new ModelZSCT(mAppText.ZSCTText + " 1" + mAppText.IFText, 320, 140, 90, 0, BindingModeEnum.ZSCT_B1, "C_0"));
                // The 3I0 readout for set 1 sits above the run, at y=100.
                ItemList.Add(new ModelText("3I0=", 320, 100, 0, 0, BindingModeEnum.ZSCT_B1, "C_0"));
                ItemList.Add(new ModelMeasure("3I0 " + mAppText.ZSCTText + " 1" + mAppText.IFText, 390, 100, 0, 0, BindingModeEnum.ZSCT_B1, "C_0",
                        GetElement(AI.AI_In, 0, MeasureType.Primary)));

                // The lower half's symbols and segments mirror the upper half's around y=220: each
                // partner y is 440 minus the upper one. Example: trolley 80 becomes 360, earth
                // ground 90 becomes 350, CL VT 160 becomes 280. The readouts are placed separately
                // and do not follow this rule.
                ItemList.Add(new ModelText(mAppText.BBText + " " + mAppText.LowDirText, 570, 390, 0, 1, BindingModeEnum.None, "C_0"));
                // Mirrors the upper bus VT: same x, y 440 - 20 = 420, and 180 where the upper one
                // has 0.
                ItemList.Add(new ModelVT(mAppText.VTText + " 2" + mAppText.BBText, 50, 420, 180, 6, BindingModeEnum.BBVT_B2, "C_0"));

                // Set 2 readouts pass index 1 to both GetBindingModeEnum and GetElement.
                ItemList.Add(new ModelText("U=", 40, 240, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 1), "C_0"));
                ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 2" + mAppText.BBText, 80, 240, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 1), "C_0",
                        GetElement(AE.AE_Uab_BB, 1, MeasureType.Primary)));
                ItemList.Add(new ModelText("3U0=", 8, 260, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 1), "C_0"));
                ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 2" + mAppText.BBText, 80, 260, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 1), "C_0",
                        GetElement(AI.AI_Un_BB, 1, MeasureType.Primary)));

                ItemList.Add(new ModelLine(mAppText.BusText + " B2", new SKPoint(30, 420), new SKPoint(650, 420), 1, BindingModeEnum.None, "C_0", 8, 0));
                // The set 2 trolley at (190,360) gets 180 and binds CB_2IFB with the _2VV members.
                ItemList.Add(new ModelTrolley("2" + mAppText.IFBText, 190, 360, 180, 1, BindingModeEnum.CB_2IFB, "C_0", 
                        VI.VI_CB_CONTR_OPENED_2VV.ToString(), VI.VI_CB_CONTR_CLOSED_2VV.ToString(),
                        RDI.RDI_TRUCK_OPER_POS_2VV.ToString(), RDI.RDI_TRUCK_CONTR_POS_2VV.ToString()));

                // The segments mirror point by point: the set 1 pieces 20..25 and 125..140 become
                // 415..420 and 300..315.
                ItemList.Add(new ModelLine(mAppText.LineText + " B2", new SKPoint(190, 415), new SKPoint(190, 420)));
                ItemList.Add(new ModelLine(mAppText.LineText + " B2", new SKPoint(190, 300), new SKPoint(190, 315)));

                ItemList.Add(new ModelLine(mAppText.LineText + " B2", new SKPoint(190, 300), new SKPoint(400, 300)));
                ItemList.Add(new ModelLine(mAppText.LineText + " B2", new SKPoint(400, 255), new SKPoint(400, 300)));

                // Here the key gets 0 and ground lies 50 below at 350, the mirror of the set 1 key
                // with 180 and ground at y=90.
                ItemList.Add(new ModelKey(mAppText.EarthingSwitchText + " B2", 290, 300, 0, 0, BindingModeEnum.ES_B2, "C_0",
                        RDI.RDI_ES_OFF_2VV.ToString(), RDI.RDI_ES_ON_2VV.ToString()));
                ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 290, 300, 0, 0, BindingModeEnum.ES_B2, "C_0"));
                ItemList.Add(new ModelGnd(mAppText.ComponentGndText, 290, 350, 0, 0, BindingModeEnum.ES_B2, "C_0"));

                ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 400, 280, 0, 0, BindingModeEnum.CLVT_B2, "C_0"));
                // The CL VT for set 2 sits at (400,280) on the rise from 300 to 255 and is bound
                // to CLVT_B2.
                ItemList.Add(new ModelVT(mAppText.VTText + " 2" + mAppText.CLText, 400, 280, 90, 0, BindingModeEnum.CLVT_B2, "C_0"));
                ItemList.Add(new ModelText("U=", 533, 290, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 1), "C_0"));
                ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 2" + mAppText.CLText, 570, 290, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 1), "C_0",
                        GetElement(AE.AE_Uab_CL, 1, MeasureType.Primary)));
                ItemList.Add(new ModelText("3U0=", 500, 320, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 1), "C_0"));
                ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 2" + mAppText.CLText, 570, 320, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 1), "C_0",
                        GetElement(AI.AI_Un_CL, 1, MeasureType.Primary)));

                // The CT gets 270 in the lower half against 90 in the upper; the ZSCT keeps 90 in
                // both.
                ItemList.Add(new ModelCT(mAppText.CTText + " 2" + mAppText.IFText, 250, 300, 270, 2, BindingModeEnum.CT_B2, "C_0"));
                ItemList.Add(new ModelText("I=", 220, 240, 0, 1, GetBindingModeEnum(AI.AI_Ia, 1), "C_0"));
                ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 2" + mAppText.IFText, 260, 240, 0, 1, GetBindingModeEnum(AI.AI_Ia, 1), "C_0",
                        GetElement(AI.AI_Ia, 1, MeasureType.Primary)));

                ItemList.Add(new ModelZSCT(mAppText.ZSCTText + " 2" + mAppText.IFText, 320, 300, 90, 0, BindingModeEnum.ZSCT_B2, "C_0"));
                // The set 2 3I0 readout sits at y=310, below the run at y=300.
                ItemList.Add(new ModelText("3I0=", 320, 310, 0, 0, BindingModeEnum.ZSCT_B2, "C_0"));
                ItemList.Add(new ModelMeasure("3I0 " + mAppText.ZSCTText + " 2" + mAppText.IFText, 390, 310, 0, 0, BindingModeEnum.ZSCT_B2, "C_0",
                        GetElement(AI.AI_In, 1, MeasureType.Primary)));

                // The PT at (400,220) lies midway between the end of the set 1 drop (185) and the
                // start of the set 2 rise (255): (185 + 255) / 2 = 220.
                ItemList.Add(new ModelPT(mAppText.ComponentPTText, 400, 220, 0, 7, BindingModeEnum.PT, "C_0"));
            }
            else if (mFileData.IsRpa3 || mFileData.IsRpa4)
            {
                // Rpa3 and Rpa4 share a feeder layout placed one unit left of the Rpa1 feeder
                // (x=240 instead of 241). The lower path runs on to y=320, where the Rpa3 and Rpa4
                // extras below attach.
                ItemList.Add(new ModelLine(mAppText.BusText, new SKPoint(170, 40), new SKPoint(400, 40), 1, BindingModeEnum.None, "C_0", 8, 0));

                ItemList.Add(new ModelLine(mAppText.LineText + " 1", new SKPoint(240, 53), new SKPoint(240, 40)));
                // The trolley gap is 53..167, centred on the trolley at y=110, as in the Rpa1
                // feeder.
                ItemList.Add(new ModelLine(mAppText.LineText + " 2", new SKPoint(240, 167), new SKPoint(240, 320)));

                ItemList.Add(new ModelTrolley(mAppText.ComponentTrolleyText, 240, 110, 0, 2, BindingModeEnum.CB,
                        "C_0", VI.VI_CB_CONTR_OPENED.ToString(), VI.VI_CB_CONTR_CLOSED.ToString(),
                        RDI.RDI_TRUCK_OPER_POS.ToString(), RDI.RDI_TRUCK_CONTR_POS.ToString()));

                // The earth group taps the path at (240,230), with the key at x=190 and ground 50
                // below at y=280.
                ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 240, 230, 0, 0, BindingModeEnum.ES_B1, "C_0"));
                ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(190, 230), new SKPoint(240, 230), 0, BindingModeEnum.ES_B1, "C_0"));
                ItemList.Add(new ModelKey(mAppText.EarthingSwitchText, 190, 230, 0, 0, BindingModeEnum.ES_B1, "C_0",
                        RDI.RDI_ES_OFF.ToString(), RDI.RDI_ES_ON.ToString()));
                ItemList.Add(new ModelGnd(mAppText.ComponentGndText, 190, 280, 0, 0, BindingModeEnum.ES_B1, "C_0"));

                // Unlike Rpa1, the CT name carries " 1" and IFText, and its fifth argument is 2.
                // The ZSCT below gets a fixed 1, with no TerminalType test.
                ItemList.Add(new ModelCT(mAppText.CTText + " 1" + mAppText.IFText, 240, 190, 0, 2, BindingModeEnum.CT_B1, "C_0"));
                ItemList.Add(new ModelText("I=", 290, 180, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0"));
                ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 1" + mAppText.IFText, 330, 180, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0",
                        GetElement(AI.AI_Ia, 0, MeasureType.Primary)));

                // The ZSCT at y=260 sits on the lower segment, which continues past it to 320.
                ItemList.Add(new ModelZSCT(mAppText.ZSCTText, 240, 260, 0, 1, BindingModeEnum.ZSCT_B1, "C_0"));
                ItemList.Add(new ModelText("3I0=", 260, 290, 0, 1, BindingModeEnum.ZSCT_B1, "C_0"));
                ItemList.Add(new ModelMeasure("3I0 " + mAppText.ZSCTText, 330, 290, 0, 1, BindingModeEnum.ZSCT_B1, "C_0",
                        GetElement(AI.AI_In, 0, MeasureType.Primary)));

                // The junction and CL VT share (240,250), between the earth tap at 230 and the
                // ZSCT at 260.
                ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 240, 250, 0, 0, BindingModeEnum.CLVT_B1, "C_0"));
                ItemList.Add(new ModelVT(mAppText.VTText + " " + mAppText.CLText, 240, 250, 90, 0, BindingModeEnum.CLVT_B1, "C_0"));
                ItemList.Add(new ModelText("U=", 416, 220, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0"));
                // The CL and bus readouts share a right column with values at x=450.
                ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " " + mAppText.CLText, 450, 220, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0",
                        GetElement(AE.AE_Uab_CL, 0, MeasureType.Primary)));
                ItemList.Add(new ModelText("3U0=", 383, 240, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0"));
                ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " " + mAppText.CLText, 450, 240, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0",
                        GetElement(AI.AI_Un_CL, 0, MeasureType.Primary)));

                // The bus VT sits on the bus at (330,40) with a fixed 6.
                ItemList.Add(new ModelVT(mAppText.VTText + " " + mAppText.BBText, 330, 40, 0, 6, BindingModeEnum.BBVT_B1, "C_0"));
                ItemList.Add(new ModelText("U=", 416, 110, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0"));
                ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " " + mAppText.BBText, 450, 110, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0",
                        GetElement(AE.AE_Uab_BB, 0, MeasureType.Primary)));
                ItemList.Add(new ModelText("3U0=", 383, 130, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0"));
                ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " " + mAppText.BBText, 450, 130, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0",
                        GetElement(AI.AI_Un_BB, 0, MeasureType.Primary)));

                // The same P, cos, f and Wh column as the Rpa1 feeder and incoming layouts, at
                // identical coordinates.
                ItemList.Add(new ModelText("P=", 40, 120, 0, 1, BindingModeEnum.None, "C_0"));
                ItemList.Add(new ModelMeasure("P", 76, 120, 0, 1, BindingModeEnum.None, "C_0", GetElement(AE.AE_PowerP, 0, MeasureType.Primary)));

                ItemList.Add(new ModelText("cos=", 8, 143, 0, 1, BindingModeEnum.None, "C_0"));
                ItemList.Add(new ModelMeasure("cos", 76, 143, 0, 1, BindingModeEnum.None, "C_0", GetElement(AE.AE_cosFi, 0, MeasureType.Primary)));

                ItemList.Add(new ModelText("f=", 40, 166, 0, 1, BindingModeEnum.None, "C_0"));
                ItemList.Add(new ModelMeasure("f", 76, 166, 0, 1, BindingModeEnum.None, "C_0", GetElement(AE.AE_f, 0, MeasureType.Primary)));

                ItemList.Add(new ModelText("Wh=", 24, 189, 0, 1, BindingModeEnum.None, "C_0"));
                ItemList.Add(new ModelMeasure("Wh", 76, 189, 0, 1, BindingModeEnum.None, "C_0", GetElement(AE.AE_EnergyPosP, 0, MeasureType.Primary)));

                // Rpa3 adds, below the path end at 320, a ModelEM at y=340 and a second CT at
                // y=380. That CT's readout uses index 1 and its symbol CT_B2.
                if (mFileData.IsRpa3)
                {
                    ItemList.Add(new ModelCT(mAppText.CTText + " 2" + mAppText.IFText, 240, 380, 0, 2, BindingModeEnum.CT_B2, "C_0"));
                    ItemList.Add(new ModelText("I=", 300, 370, 0, 1, GetBindingModeEnum(AI.AI_Ia, 1), "C_0"));
                    ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 2" + mAppText.IFText, 330, 370, 0, 1, GetBindingModeEnum(AI.AI_Ia, 1), "C_0",
                        GetElement(AI.AI_Ia, 1, MeasureType.Primary)));

                    // The ModelEM at (240,340) is the only item bound to BindingModeEnum.EM.
                    ItemList.Add(new ModelEM(mAppText.ComponentEMText, 240, 340, 0, 1, BindingModeEnum.EM, "C_0"));
                }
                else if (mFileData.IsRpa4)
                {
                    // Reached only when IsRpa3 is false, since the inner test checks Rpa3 first.
                    // The ModelLoad sits exactly on the path end, (240,320).
                    ItemList.Add(new ModelLoad(mAppText.ComponentLoadText, 240, 320, 0, 1, BindingModeEnum.Load, "C_0"));
                }
            }
            else if (mFileData.IsFabt1)
            {
                // Fabt1: one bus at y=250 from x=120 to 540, fed by two vertical paths, set 1 at
                // x=180 and set 2 at x=480. Each path runs from y=40 to the bus with a 170..210
                // gap for a breaker at y=190. This layout has no bus coupler.
                ItemList.Add(new ModelLine(mAppText.BusText, new SKPoint(120, 250), new SKPoint(540, 250), 1, BindingModeEnum.None, "C_0", 8, 0));

                ItemList.Add(new ModelLine(mAppText.LineText + " B1 1", new SKPoint(180, 40), new SKPoint(180, 170)));
                ItemList.Add(new ModelLine(mAppText.LineText + " B1 2", new SKPoint(180, 210), new SKPoint(180, 250)));

                // The CL VT and junction sit at y=60 near the top of the set 1 path, with readouts
                // to the left at y=40 and 60.
                ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 180, 60, 0, 0, BindingModeEnum.CLVT_B1, "C_0"));
                ItemList.Add(new ModelVT(mAppText.VTText + " 1" + mAppText.CLText, 180, 60, 90, 0, BindingModeEnum.CLVT_B1, "C_0"));
                ItemList.Add(new ModelText("U=", 60, 40, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0"));
                ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 1" + mAppText.CLText, 90, 40, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0",
                    GetElement(AE.AE_Uab_CL, 0, MeasureType.Primary)));
                ItemList.Add(new ModelText("3U0=", 27, 60, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0"));
                ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 1" + mAppText.CLText, 90, 60, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0",
                    GetElement(AI.AI_Un_CL, 0, MeasureType.Primary)));

                // Only set 1 gets a bus VT, placed where its path meets the bus, (180,250). Its
                // readouts sit below, at y=330 and 350.
                ItemList.Add(new ModelVT(mAppText.VTText + " 1" + mAppText.BBText, 180, 250, 0, 6, BindingModeEnum.BBVT_B1, "C_0"));
                ItemList.Add(new ModelText("U=", 40, 330, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0"));
                ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 1" + mAppText.BBText, 70, 330, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0",
                    GetElement(AE.AE_Uab_BB, 0, MeasureType.Primary)));
                ItemList.Add(new ModelText("3U0=", 7, 350, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0"));
                ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 1" + mAppText.BBText, 70, 350, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0",
                    GetElement(AI.AI_Un_BB, 0, MeasureType.Primary)));

                // The CT at y=140 and the ZSCT at y=70 both lie on the upper segment 40..170.
                ItemList.Add(new ModelCT(mAppText.CTText + " 1" + mAppText.IFText, 180, 140, 0, 1, BindingModeEnum.CT_B1, "C_0"));
                ItemList.Add(new ModelText("I=", 30, 130, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0"));
                ItemList.Add(new ModelMeasure("I " + mAppText.CTText, 60, 130, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0",
                    GetElement(AI.AI_Ia, 0, MeasureType.Primary)));

                // The 3I0 label and value sit left of the path at y=100, between the CL rows and
                // the CT row.
                ItemList.Add(new ModelZSCT(mAppText.ZSCTText + " 1" + mAppText.IFText, 180, 70, 0, 0, BindingModeEnum.ZSCT_B1, "C_0"));
                ItemList.Add(new ModelText("3I0=", 27, 100, 0, 0, BindingModeEnum.ZSCT_B1, "C_0"));
                ItemList.Add(new ModelMeasure("3I0 " + mAppText.ZSCTText + " 1" + mAppText.IFText, 90, 100, 0, 0, BindingModeEnum.ZSCT_B1, "C_0",
                    GetElement(AI.AI_In, 0, MeasureType.Primary)));

                // ModelBreaker takes only the open and closed members, with no position members as
                // the trolleys have.
                ItemList.Add(new ModelBreaker("1" + mAppText.IFBText, 180, 190, 0, 1, BindingModeEnum.CB_1IFB, "C_0",
                    VI.VI_CB_CONTR_OPENED_1VV.ToString(), VI.VI_CB_CONTR_CLOSED_1VV.ToString()));

                // Set 2 repeats set 1 shifted 300 units right: path 480 against 180, and the CL
                // readouts move from x=60/90 to 360/390. It uses index 1, the _B2 modes and the
                // _2VV members.
                ItemList.Add(new ModelLine(mAppText.LineText + " B2 1", new SKPoint(480, 40), new SKPoint(480, 170)));
                ItemList.Add(new ModelLine(mAppText.LineText + " B2 2", new SKPoint(480, 210), new SKPoint(480, 250)));

                ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 480, 60, 0, 0, BindingModeEnum.CLVT_B2, "C_0"));
                // The CL VT for set 2 sits at (480,60), 300 right of set 1's.
                ItemList.Add(new ModelVT(mAppText.VTText + " 2" + mAppText.CLText, 480, 60, 90, 0, BindingModeEnum.CLVT_B2, "C_0"));
                ItemList.Add(new ModelText("U=", 360, 40, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 1), "C_0"));
                ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 2" + mAppText.CLText, 390, 40, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 1), "C_0",
                    GetElement(AE.AE_Uab_CL, 1, MeasureType.Primary)));
                ItemList.Add(new ModelText("3U0=", 327, 60, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 1), "C_0"));
                ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 2" + mAppText.CLText, 390, 60, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 1), "C_0",
                    GetElement(AI.AI_Un_CL, 1, MeasureType.Primary)));

                // The CT for set 2 sits at (480,140); its value is at x=370, 10 further right than
                // a straight 300 shift of set 1's value at 60 would give.
                ItemList.Add(new ModelCT(mAppText.CTText + " 2" + mAppText.IFText, 480, 140, 0, 1, BindingModeEnum.CT_B2, "C_0"));
                ItemList.Add(new ModelText("I=", 330, 130, 0, 1, GetBindingModeEnum(AI.AI_Ia, 1), "C_0"));
                ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 2" + mAppText.IFText, 370, 130, 0, 1, GetBindingModeEnum(AI.AI_Ia, 1), "C_0",
                    GetElement(AI.AI_Ia, 1, MeasureType.Primary)));

                ItemList.Add(new ModelZSCT(mAppText.ZSCTText + " 2" + mAppText.IFText, 480, 70, 0, 0, BindingModeEnum.ZSCT_B2, "C_0"));
                ItemList.Add(new ModelText("3I0=", 327, 100, 0, 0, BindingModeEnum.ZSCT_B2, "C_0"));
                ItemList.Add(new ModelMeasure("3I0 " + mAppText.ZSCTText + " 2" + mAppText.IFText, 400, 100, 0, 0, BindingModeEnum.ZSCT_B2, "C_0",
                    GetElement(AI.AI_In, 1, MeasureType.Primary)));

                // The set 2 breaker sits at (480,190) in its path's 170..210 gap.
                ItemList.Add(new ModelBreaker("2" + mAppText.IFBText, 480, 190, 0, 1, BindingModeEnum.CB_2IFB, "C_0",
                    VI.VI_CB_CONTR_OPENED_2VV.ToString(), VI.VI_CB_CONTR_CLOSED_2VV.ToString()));

                // The δ readout sits between the two paths and uses MeasureType.Angle instead of
                // Primary, reading AE_U1_CL with index 1.
                ItemList.Add(new ModelText("δ=", 280, 180, 0, 1, GetBindingModeEnum(AE.AE_U1_CL, 1), "C_0"));
                ItemList.Add(new ModelMeasure("U1 " + mAppText.VTText + " 2" + mAppText.BBText, 320, 180, 0, 1, GetBindingModeEnum(AE.AE_U1_CL, 1), "C_0",
                    GetElement(AE.AE_U1_CL, 1, MeasureType.Angle)));
            }
            else if (mFileData.IsFabt2 || mFileData.IsAbt2)
            {
                // ManyIFB selects a layout with one to three breakers per bus side, counted by
                // IFBCount. Otherwise the two-breaker layout further down is drawn.
                if (mFileData.Config.ManyIFB)
                {
                    // Two bus sections on y=250: B1 from 10 to 260 and B2 from 400 to 660. The
                    // 260..400 span is left for the coupler items below; with a BusCouplerType
                    // that matches no branch, the sections stay unconnected.
                    ItemList.Add(new ModelLine(mAppText.BusText + " B1", new SKPoint(10, 250), new SKPoint(260, 250), 1, BindingModeEnum.None, "C_0", 8, 0));
                    ItemList.Add(new ModelLine(mAppText.BusText + " B2", new SKPoint(400, 250), new SKPoint(660, 250), 1, BindingModeEnum.None, "C_0", 8, 0));

                    // The bus VTs sit near the outer ends, at x=60 and x=610, with readouts
                    // inboard at x=150 and 500.
                    ItemList.Add(new ModelVT(mAppText.VTText + " 1" + mAppText.BBText, 60, 250, 0, 6, BindingModeEnum.BBVT_B1, "C_0"));
                    ItemList.Add(new ModelText("U=", 120, 270, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0"));
                    ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 1" + mAppText.BBText, 150, 270, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0",
                        GetElement(AE.AE_Uab_BB, 0, MeasureType.Primary)));
                    ItemList.Add(new ModelText("3U0=", 87, 290, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0"));
                    ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 1" + mAppText.BBText, 150, 290, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0",
                        GetElement(AI.AI_Un_BB, 0, MeasureType.Primary)));

                    ItemList.Add(new ModelVT(mAppText.VTText + " 2" + mAppText.BBText, 610, 250, 0, 6, BindingModeEnum.BBVT_B2, "C_0"));
                    ItemList.Add(new ModelText("U=", 470, 270, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 1), "C_0"));
                    ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 2" + mAppText.BBText, 500, 270, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 1), "C_0",
                        GetElement(AE.AE_Uab_BB, 1, MeasureType.Primary)));
                    ItemList.Add(new ModelText("3U0=", 437, 290, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 1), "C_0"));
                    ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 2" + mAppText.BBText, 500, 290, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 1), "C_0",
                        GetElement(AI.AI_Un_BB, 1, MeasureType.Primary)));

                    // Breaker count for the B1 side. 1 draws breaker 1 at x=150. 2 draws breakers
                    // 1 and 3 at 240 and 60. Any other value, including 0, goes to the else branch
                    // and draws 1, 3 and 5 at 240, 150 and 60. Odd numbers fill this side from the
                    // coupler end outward.
                    if (mFileData.Config.IFBCount[0].Value == 1)
                    {
                        // Each B1 column follows one pattern: CT at y=150, value at y=10 and 30
                        // units left, name label at y=220 and 50 units left, segments 40..170 and
                        // 210..250, breaker at y=190 in the gap. These columns have no "I="
                        // labels.
                        ItemList.Add(new ModelCT(mAppText.CTText + " 1" + mAppText.IFText, 150, 150, 0, 1, BindingModeEnum.CT_B1, "C_0"));
                        ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 1" + mAppText.IFText, 120, 10, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0",
                            GetElement(AI.AI_Ia, 0, MeasureType.Primary)));
                        // A fixed literal label, not built from mAppText like the breaker's own
                        // name.
                        ItemList.Add(new ModelText("1ВВ", 100, 220, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B1 1", new SKPoint(150, 40), new SKPoint(150, 170)));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B1 2", new SKPoint(150, 210), new SKPoint(150, 250)));
                        ItemList.Add(new ModelBreaker("1" + mAppText.IFBText, 150, 190, 0, 1, BindingModeEnum.CB_1IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_1VV.ToString(), VI.VI_CB_CONTR_CLOSED_1VV.ToString()));
                    }
                    else if (mFileData.Config.IFBCount[0].Value == 2)
                    {
                        // Every breaker on the B1 side, whatever its number, uses CT_B1 and AI_Ia
                        // with index 0 for its CT and value.
                        ItemList.Add(new ModelCT(mAppText.CTText + " 1" + mAppText.IFText, 240, 150, 0, 1, BindingModeEnum.CT_B1, "C_0"));
                        ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 1" + mAppText.IFText, 210, 10, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0",
                            GetElement(AI.AI_Ia, 0, MeasureType.Primary)));
                        ItemList.Add(new ModelText("1ВВ", 190, 220, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B1 1", new SKPoint(240, 40), new SKPoint(240, 170)));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B1 2", new SKPoint(240, 210), new SKPoint(240, 250)));
                        ItemList.Add(new ModelBreaker("1" + mAppText.IFBText, 240, 190, 0, 1, BindingModeEnum.CB_1IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_1VV.ToString(), VI.VI_CB_CONTR_CLOSED_1VV.ToString()));

                        ItemList.Add(new ModelCT(mAppText.CTText + " 3" + mAppText.IFText, 60, 150, 0, 1, BindingModeEnum.CT_B1, "C_0"));
                        // The second column sits at x=60, the outer end of bus B1, and binds
                        // CB_3IFB with the _3VV members.
                        ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 3" + mAppText.IFText, 30, 10, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0",
                            GetElement(AI.AI_Ia, 0, MeasureType.Primary)));
                        ItemList.Add(new ModelText("3ВВ", 10, 220, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B3 1", new SKPoint(60, 40), new SKPoint(60, 170)));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B3 2", new SKPoint(60, 210), new SKPoint(60, 250)));
                        ItemList.Add(new ModelBreaker("3" + mAppText.IFBText, 60, 190, 0, 1, BindingModeEnum.CB_3IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_3VV.ToString(), VI.VI_CB_CONTR_CLOSED_3VV.ToString()));
                    }
                    else
                    {
                        // Reached for any IFBCount[0] other than 1 or 2, so 3 and values such as 0
                        // or 4 all give three columns, 90 units apart at 240, 150 and 60.
                        ItemList.Add(new ModelCT(mAppText.CTText + " 1" + mAppText.IFText, 240, 150, 0, 1, BindingModeEnum.CT_B1, "C_0"));
                        ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 1" + mAppText.IFText, 210, 10, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0",
                            GetElement(AI.AI_Ia, 0, MeasureType.Primary)));
                        ItemList.Add(new ModelText("1ВВ", 190, 220, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B1 1", new SKPoint(240, 40), new SKPoint(240, 170)));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B1 2", new SKPoint(240, 210), new SKPoint(240, 250)));
                        ItemList.Add(new ModelBreaker("1" + mAppText.IFBText, 240, 190, 0, 1, BindingModeEnum.CB_1IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_1VV.ToString(), VI.VI_CB_CONTR_CLOSED_1VV.ToString()));

                        ItemList.Add(new ModelCT(mAppText.CTText + " 3" + mAppText.IFText, 150, 150, 0, 1, BindingModeEnum.CT_B1, "C_0"));
                        ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 3" + mAppText.IFText, 120, 10, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0",
                            GetElement(AI.AI_Ia, 0, MeasureType.Primary)));
                        ItemList.Add(new ModelText("3ВВ", 100, 220, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B3 1", new SKPoint(150, 40), new SKPoint(150, 170)));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B3 2", new SKPoint(150, 210), new SKPoint(150, 250)));
                        ItemList.Add(new ModelBreaker("3" + mAppText.IFBText, 150, 190, 0, 1, BindingModeEnum.CB_3IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_3VV.ToString(), VI.VI_CB_CONTR_CLOSED_3VV.ToString()));

                        // The third column at x=60 binds CB_5IFB with the _5VV members.
                        ItemList.Add(new ModelCT(mAppText.CTText + " 5" + mAppText.IFText, 60, 150, 0, 1, BindingModeEnum.CT_B1, "C_0"));
                        ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 5" + mAppText.IFText, 30, 10, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0",
                            GetElement(AI.AI_Ia, 0, MeasureType.Primary)));
                        ItemList.Add(new ModelText("5ВВ", 10, 220, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B5 1", new SKPoint(60, 40), new SKPoint(60, 170)));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B5 2", new SKPoint(60, 210), new SKPoint(60, 250)));
                        ItemList.Add(new ModelBreaker("5" + mAppText.IFBText, 60, 190, 0, 1, BindingModeEnum.CB_5IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_5VV.ToString(), VI.VI_CB_CONTR_CLOSED_5VV.ToString()));
                    }

                    // The B2 side follows the same count rule. 1 draws breaker 2 at x=520; 2 draws
                    // 2 and 4 at 430 and 610; anything else draws 2, 4 and 6 at 430, 520 and 610.
                    // Even numbers fill this side left to right, and all bind CT_B2 with index 1.
                    if (mFileData.Config.IFBCount[1].Value == 1)
                    {
                        ItemList.Add(new ModelCT(mAppText.CTText + " 2" + mAppText.IFText, 520, 150, 0, 1, BindingModeEnum.CT_B2, "C_0"));
                        ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 2" + mAppText.IFText, 490, 10, 0, 1, GetBindingModeEnum(AI.AI_Ia, 1), "C_0",
                            GetElement(AI.AI_Ia, 1, MeasureType.Primary)));
                        // On this side the name labels sit 10 units right of the column instead of
                        // 50 to the left as on B1.
                        ItemList.Add(new ModelText("2ВВ", 530, 220, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B2 1", new SKPoint(520, 40), new SKPoint(520, 170)));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B2 2", new SKPoint(520, 210), new SKPoint(520, 250)));
                        ItemList.Add(new ModelBreaker("2" + mAppText.IFBText, 520, 190, 0, 1, BindingModeEnum.CB_2IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_2VV.ToString(), VI.VI_CB_CONTR_CLOSED_2VV.ToString()));
                    }
                    else if (mFileData.Config.IFBCount[1].Value == 2)
                    {
                        ItemList.Add(new ModelCT(mAppText.CTText + " 2" + mAppText.IFText, 430, 150, 0, 1, BindingModeEnum.CT_B2, "C_0"));
                        ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 2" + mAppText.IFText, 400, 10, 0, 1, GetBindingModeEnum(AI.AI_Ia, 1), "C_0",
                            GetElement(AI.AI_Ia, 1, MeasureType.Primary)));
                        ItemList.Add(new ModelText("2ВВ", 440, 220, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B2 1", new SKPoint(430, 40), new SKPoint(430, 170)));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B2 2", new SKPoint(430, 210), new SKPoint(430, 250)));
                        ItemList.Add(new ModelBreaker("2" + mAppText.IFBText, 430, 190, 0, 1, BindingModeEnum.CB_2IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_2VV.ToString(), VI.VI_CB_CONTR_CLOSED_2VV.ToString()));

                        // The outer column at x=610 binds CB_4IFB with the _4VV members.
                        ItemList.Add(new ModelCT(mAppText.CTText + " 4" + mAppText.IFText, 610, 150, 0, 1, BindingModeEnum.CT_B2, "C_0"));
                        ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 4" + mAppText.IFText, 580, 10, 0, 1, GetBindingModeEnum(AI.AI_Ia, 1), "C_0",
                            GetElement(AI.AI_Ia, 1, MeasureType.Primary)));
                        ItemList.Add(new ModelText("4ВВ", 620, 220, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B4 1", new SKPoint(610, 40), new SKPoint(610, 170)));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B4 2", new SKPoint(610, 210), new SKPoint(610, 250)));
                        ItemList.Add(new ModelBreaker("4" + mAppText.IFBText, 610, 190, 0, 1, BindingModeEnum.CB_4IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_4VV.ToString(), VI.VI_CB_CONTR_CLOSED_4VV.ToString()));
                    }
                    else
                    {
                        // Reached for any IFBCount[1] other than 1 or 2, giving three columns at
                        // 430, 520 and 610.
                        ItemList.Add(new ModelCT(mAppText.CTText + " 2" + mAppText.IFText, 430, 150, 0, 1, BindingModeEnum.CT_B2, "C_0"));
                        ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 2" + mAppText.IFText, 400, 10, 0, 1, GetBindingModeEnum(AI.AI_Ia, 1), "C_0",
                            GetElement(AI.AI_Ia, 1, MeasureType.Primary)));
                        ItemList.Add(new ModelText("2ВВ", 440, 220, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B2 1", new SKPoint(430, 40), new SKPoint(430, 170)));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B2 2", new SKPoint(430, 210), new SKPoint(430, 250)));
                        ItemList.Add(new ModelBreaker("2" + mAppText.IFBText, 430, 190, 0, 1, BindingModeEnum.CB_2IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_2VV.ToString(), VI.VI_CB_CONTR_CLOSED_2VV.ToString()));

                        ItemList.Add(new ModelCT(mAppText.CTText + " 4" + mAppText.IFText, 520, 150, 0, 1, BindingModeEnum.CT_B2, "C_0"));
                        ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 4" + mAppText.IFText, 490, 10, 0, 1, GetBindingModeEnum(AI.AI_Ia, 1), "C_0",
                            GetElement(AI.AI_Ia, 1, MeasureType.Primary)));
                        ItemList.Add(new ModelText("4ВВ", 530, 220, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B4 1", new SKPoint(520, 40), new SKPoint(520, 170)));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B4 2", new SKPoint(520, 210), new SKPoint(520, 250)));
                        ItemList.Add(new ModelBreaker("4" + mAppText.IFBText, 520, 190, 0, 1, BindingModeEnum.CB_4IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_4VV.ToString(), VI.VI_CB_CONTR_CLOSED_4VV.ToString()));

                        // The outer column at x=610 binds CB_6IFB with the _6VV members.
                        ItemList.Add(new ModelCT(mAppText.CTText + " 6" + mAppText.IFText, 610, 150, 0, 1, BindingModeEnum.CT_B2, "C_0"));
                        ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 6" + mAppText.IFText, 580, 10, 0, 1, GetBindingModeEnum(AI.AI_Ia, 1), "C_0",
                            GetElement(AI.AI_Ia, 1, MeasureType.Primary)));
                        ItemList.Add(new ModelText("6ВВ", 620, 220, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B6 1", new SKPoint(610, 40), new SKPoint(610, 170)));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B6 2", new SKPoint(610, 210), new SKPoint(610, 250)));
                        ItemList.Add(new ModelBreaker("6" + mAppText.IFBText, 610, 190, 0, 1, BindingModeEnum.CB_6IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_6VV.ToString(), VI.VI_CB_CONTR_CLOSED_6VV.ToString()));
                    }

                    // Breaker and Bypass both get the single coupler breaker, and Bypass adds a
                    // second path below it. BCBC draws two breakers in series. Any other
                    // BusCouplerType adds no coupler items in this layout.
                    if (mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Breaker || 
                        mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass)
                    {
                        // B1 is extended from 260 to 310 and B2 from 350 back to 400. This leaves
                        // a 40-unit gap centred on the coupler at x=330, which gets 90 on the
                        // horizontal run.
                        ItemList.Add(new ModelLine(mAppText.LineText + " 1", new SKPoint(260, 250), new SKPoint(310, 250)));
                        ItemList.Add(new ModelLine(mAppText.LineText + " 2", new SKPoint(350, 250), new SKPoint(400, 250)));
                        // ?? "" passes an empty name when BusCouplerText is null. The numbered
                        // coupler names below need no guard, since C# concatenation treats null as
                        // empty: "1" + null gives "1".
                        ItemList.Add(new ModelBreaker(mAppText.BusCouplerText ?? "", 330, 250, 90, 1, BindingModeEnum.CB_BC, "C_0",
                            VI.VI_CB_CONTR_OPENED_SV.ToString(), VI.VI_CB_CONTR_CLOSED_SV.ToString()));

                        // A fixed label above the coupler at (315,200); only the ManyIFB Breaker
                        // and Bypass cases add one.
                        ItemList.Add(new ModelText("СВ", 315, 200, 0, 1, BindingModeEnum.None, "C_0"));

                        // Bypass loop: junctions at x=270 and 390 on the extended links each drop
                        // to y=320 and turn inward to 310 and 350. This leaves a 40-unit gap
                        // centred on the bypass breaker at (330,320).
                        if (mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass)
                        {
                            ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 270, 250, 0, 1, BindingModeEnum.None, "C_0"));
                            ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(270, 250), new SKPoint(270, 320), 1, BindingModeEnum.None, "C_0"));
                            ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(270, 320), new SKPoint(310, 320), 1, BindingModeEnum.None, "C_0"));

                            ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 390, 250, 0, 1, BindingModeEnum.None, "C_0"));
                            ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(390, 250), new SKPoint(390, 320), 1, BindingModeEnum.None, "C_0"));
                            ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(390, 320), new SKPoint(350, 320), 1, BindingModeEnum.None, "C_0"));

                            // The bypass breaker binds CB_BC_BP with the _SV_BP members.
                            ItemList.Add(new ModelBreaker(mAppText.BusCouplerBypassText, 330, 320, 90, 1, BindingModeEnum.CB_BC_BP, "C_0",
                                VI.VI_CB_CONTR_OPENED_SV_BP.ToString(), VI.VI_CB_CONTR_CLOSED_SV_BP.ToString()));

                            // Fixed label 30 units below the bypass run, at y=350.
                            ItemList.Add(new ModelText("СВ Байпас", 260, 350, 0, 1, BindingModeEnum.None, "C_0"));
                        }
                    }
                    else if (mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.BCBC)
                    {
                        // BCBC: breaker 1 at x=300 in the gap 280..320 and breaker 2 at 360 in
                        // 340..380. They are joined by the middle segment 320..340 added last.
                        ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(260, 250), new SKPoint(280, 250)));
                        ItemList.Add(new ModelBreaker("1" + mAppText.BusCouplerText, 300, 250, 90, 1, BindingModeEnum.CB_1BC, "C_0",
                                VI.VI_CB_CONTR_OPENED_1SV.ToString(), VI.VI_CB_CONTR_CLOSED_1SV.ToString()));
                        // The label sits 20 units left of its breaker and 50 above the bus,
                        // matching "2СВ" below (340 against breaker 360).
                        ItemList.Add(new ModelText("1СВ", 280, 200, 0, 1, BindingModeEnum.None, "C_0"));

                        ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(380, 250), new SKPoint(400, 250)));
                        ItemList.Add(new ModelBreaker("2" + mAppText.BusCouplerText, 360, 250, 90, 1, BindingModeEnum.CB_2BC, "C_0",
                                VI.VI_CB_CONTR_OPENED_2SV.ToString(), VI.VI_CB_CONTR_CLOSED_2SV.ToString()));
                        ItemList.Add(new ModelText("2СВ", 340, 200, 0, 1, BindingModeEnum.None, "C_0"));

                        ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(320, 250), new SKPoint(340, 250)));
                    }

                    // Added after every coupler branch, so each ManyIFB layout gets the δ readout.
                    // It reads AE_U1_BB with index 1 as MeasureType.Angle.
                    ItemList.Add(new ModelText("δ=", 290, 170, 0, 1, GetBindingModeEnum(AE.AE_U1_BB, 1), "C_0"));
                    ItemList.Add(new ModelMeasure("U1 " + mAppText.VTText + " 2" + mAppText.BBText, 330, 170, 0, 1, GetBindingModeEnum(AE.AE_U1_BB, 1), "C_0",
                            GetElement(AE.AE_U1_BB, 1, MeasureType.Angle)));
                }
                else
                {
                    // Two-breaker layout: the CTs and ZSCTs for both sides come first, at the same
                    // place for every coupler type. The buses, VTs and breakers that follow depend
                    // on whether the coupler type is Cross.
                    ItemList.Add(new ModelCT(mAppText.CTText + " 1" + mAppText.IFText, 180, 140, 0, 1, BindingModeEnum.CT_B1, "C_0"));
                    ItemList.Add(new ModelText("I=", 30, 130, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0"));
                    ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 1" + mAppText.IFText, 60, 130, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0",
                        GetElement(AI.AI_Ia, 0, MeasureType.Primary)));

                    ItemList.Add(new ModelCT(mAppText.CTText + " 2" + mAppText.IFText, 480, 140, 0, 1, BindingModeEnum.CT_B2, "C_0"));
                    ItemList.Add(new ModelText("I=", 330, 130, 0, 1, GetBindingModeEnum(AI.AI_Ia, 1), "C_0"));
                    ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 2" + mAppText.IFText, 370, 130, 0, 1, GetBindingModeEnum(AI.AI_Ia, 1), "C_0",
                        GetElement(AI.AI_Ia, 1, MeasureType.Primary)));

                    // The ZSCT at y=70 and the CT at y=140 suit both path variants, because both
                    // start at y=40 and pass y=140 before their breaker gap.
                    ItemList.Add(new ModelZSCT(mAppText.ZSCTText + " 1" + mAppText.IFText, 180, 70, 0, 0, BindingModeEnum.ZSCT_B1, "C_0"));
                    ItemList.Add(new ModelText("3I0=", 27, 100, 0, 0, BindingModeEnum.ZSCT_B1, "C_0"));
                    ItemList.Add(new ModelMeasure("3I0 " + mAppText.ZSCTText + " 1" + mAppText.IFText, 90, 100, 0, 0, BindingModeEnum.ZSCT_B1, "C_0",
                        GetElement(AI.AI_In, 0, MeasureType.Primary)));

                    ItemList.Add(new ModelZSCT(mAppText.ZSCTText + " 2" + mAppText.IFText, 480, 70, 0, 0, BindingModeEnum.ZSCT_B2, "C_0"));
                    ItemList.Add(new ModelText("3I0=", 327, 100, 0, 0, BindingModeEnum.ZSCT_B2, "C_0"));
                    ItemList.Add(new ModelMeasure("3I0 " + mAppText.ZSCTText + " 2" + mAppText.IFText, 400, 100, 0, 0, BindingModeEnum.ZSCT_B2, "C_0",
                        GetElement(AI.AI_In, 1, MeasureType.Primary)));

                    // Every coupler type other than Cross uses the straight layout, with buses on
                    // y=250 and direct paths at x=180 and 480. Cross moves the buses to y=270 and
                    // adds crossing breakers 3 and 4.
                    if (mFileData.Config.BusCouplerType.Value != BusCouplerTypeEnum.Cross)
                    {
                        // The buses B1 120..240 and B2 420..540 leave 240..420 for the coupler
                        // items. Set 2 repeats set 1 shifted 300 units right.
                        ItemList.Add(new ModelLine(mAppText.BusText + " B1", new SKPoint(120, 250), new SKPoint(240, 250), 1, BindingModeEnum.None, "C_0", 8, 0));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B1 1", new SKPoint(180, 40), new SKPoint(180, 170)));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B1 2", new SKPoint(180, 210), new SKPoint(180, 250)));

                        ItemList.Add(new ModelLine(mAppText.BusText + " B2", new SKPoint(420, 250), new SKPoint(540, 250), 1, BindingModeEnum.None, "C_0", 8, 0));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B2 1", new SKPoint(480, 40), new SKPoint(480, 170)));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B2 2", new SKPoint(480, 210), new SKPoint(480, 250)));

                        // The bus VTs sit where each path meets its bus, with readouts on the
                        // outer sides at x=70 and x=590.
                        ItemList.Add(new ModelVT(mAppText.VTText + " 1" + mAppText.BBText, 180, 250, 0, 6, BindingModeEnum.BBVT_B1, "C_0"));
                        ItemList.Add(new ModelText("U=", 40, 330, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0"));
                        ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 1" + mAppText.BBText, 70, 330, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0",
                            GetElement(AE.AE_Uab_BB, 0, MeasureType.Primary)));
                        ItemList.Add(new ModelText("3U0=", 7, 350, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0"));
                        ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 1" + mAppText.BBText, 70, 350, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0",
                            GetElement(AI.AI_Un_BB, 0, MeasureType.Primary)));

                        // The set 2 bus readouts move outward to the right (values at x=590)
                        // rather than following the 300-unit shift, which would give 370.
                        ItemList.Add(new ModelVT(mAppText.VTText + " 2" + mAppText.BBText, 480, 250, 0, 6, BindingModeEnum.BBVT_B2, "C_0"));
                        ItemList.Add(new ModelText("U=", 560, 330, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 1), "C_0"));
                        ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 2" + mAppText.BBText, 590, 330, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 1), "C_0",
                            GetElement(AE.AE_Uab_BB, 1, MeasureType.Primary)));
                        ItemList.Add(new ModelText("3U0=", 527, 350, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 1), "C_0"));
                        ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 2" + mAppText.BBText, 590, 350, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 1), "C_0",
                            GetElement(AI.AI_Un_BB, 1, MeasureType.Primary)));

                        // The CL VTs sit at y=60 near the top of each path, with readouts to their
                        // left.
                        ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 180, 60, 0, 0, BindingModeEnum.CLVT_B1, "C_0"));
                        ItemList.Add(new ModelVT(mAppText.VTText + " 1" + mAppText.CLText, 180, 60, 90, 0, BindingModeEnum.CLVT_B1, "C_0"));
                        ItemList.Add(new ModelText("U=", 60, 40, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0"));
                        ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 1" + mAppText.CLText, 90, 40, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0",
                            GetElement(AE.AE_Uab_CL, 0, MeasureType.Primary)));
                        ItemList.Add(new ModelText("3U0=", 27, 60, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0"));
                        ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 1" + mAppText.CLText, 90, 60, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0",
                            GetElement(AI.AI_Un_CL, 0, MeasureType.Primary)));

                        ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 480, 60, 0, 0, BindingModeEnum.CLVT_B2, "C_0"));
                        ItemList.Add(new ModelVT(mAppText.VTText + " 2" + mAppText.CLText, 480, 60, 90, 0, BindingModeEnum.CLVT_B2, "C_0"));
                        ItemList.Add(new ModelText("U=", 360, 40, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 1), "C_0"));
                        ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 2" + mAppText.CLText, 390, 40, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 1), "C_0",
                            GetElement(AE.AE_Uab_CL, 1, MeasureType.Primary)));
                        ItemList.Add(new ModelText("3U0=", 327, 60, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 1), "C_0"));
                        ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 2" + mAppText.CLText, 390, 60, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 1), "C_0",
                            GetElement(AI.AI_Un_CL, 1, MeasureType.Primary)));

                        // Both incoming breakers sit at y=190 in their paths' 170..210 gaps.
                        ItemList.Add(new ModelBreaker("1" + mAppText.IFBText, 180, 190, 0, 1, BindingModeEnum.CB_1IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_1VV.ToString(), VI.VI_CB_CONTR_CLOSED_1VV.ToString()));
                        ItemList.Add(new ModelBreaker("2" + mAppText.IFBText, 480, 190, 0, 1, BindingModeEnum.CB_2IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_2VV.ToString(), VI.VI_CB_CONTR_CLOSED_2VV.ToString()));

                        // Same coupler rule as the ManyIFB layout, but with longer links, 240..310
                        // and 350..420, and the bypass run at y=310 instead of 320. No coupler
                        // name labels are added here.
                        if (mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Breaker || 
                            mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass)
                        {
                            ItemList.Add(new ModelLine(mAppText.LineText + " 1", new SKPoint(240, 250), new SKPoint(310, 250)));
                            ItemList.Add(new ModelLine(mAppText.LineText + " 2", new SKPoint(350, 250), new SKPoint(420, 250)));
                            ItemList.Add(new ModelBreaker(mAppText.BusCouplerText ?? "", 330, 250, 90, 1, BindingModeEnum.CB_BC, "C_0",
                                VI.VI_CB_CONTR_OPENED_SV.ToString(), VI.VI_CB_CONTR_CLOSED_SV.ToString()));

                            if (mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass)
                            {
                                ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 270, 250, 0, 1, BindingModeEnum.None, "C_0"));
                                ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(270, 250), new SKPoint(270, 310), 1, BindingModeEnum.None, "C_0"));
                                ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(270, 310), new SKPoint(310, 310), 1, BindingModeEnum.None, "C_0"));

                                ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 390, 250, 0, 1, BindingModeEnum.None, "C_0"));
                                ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(390, 250), new SKPoint(390, 310), 1, BindingModeEnum.None, "C_0"));
                                ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(390, 310), new SKPoint(350, 310), 1, BindingModeEnum.None, "C_0"));

                                // The bypass breaker sits at (330,310) in the 310..350 gap of the
                                // loop.
                                ItemList.Add(new ModelBreaker(mAppText.BusCouplerBypassText, 330, 310, 90, 1, BindingModeEnum.CB_BC_BP, "C_0",
                                    VI.VI_CB_CONTR_OPENED_SV_BP.ToString(), VI.VI_CB_CONTR_CLOSED_SV_BP.ToString()));
                            }
                        }
                        else if (mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.BCBC)
                        {
                            // BCBC: breakers at x=290 and 370 in the gaps 270..310 and 350..390,
                            // joined by the middle link 310..350.
                            ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(240, 250), new SKPoint(270, 250)));
                            ItemList.Add(new ModelBreaker("1" + mAppText.BusCouplerText, 290, 250, 90, 1, BindingModeEnum.CB_1BC, "C_0",
                                    VI.VI_CB_CONTR_OPENED_1SV.ToString(), VI.VI_CB_CONTR_CLOSED_1SV.ToString()));

                            ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(390, 250), new SKPoint(420, 250)));
                            ItemList.Add(new ModelBreaker("2" + mAppText.BusCouplerText, 370, 250, 90, 1, BindingModeEnum.CB_2BC, "C_0",
                                    VI.VI_CB_CONTR_OPENED_2SV.ToString(), VI.VI_CB_CONTR_CLOSED_2SV.ToString()));

                            ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(310, 250), new SKPoint(350, 250)));
                        }

                        // Added for every non-Cross coupler type; it reads AE_U1_BB with index 1
                        // as an angle.
                        ItemList.Add(new ModelText("δ=", 280, 180, 0, 1, GetBindingModeEnum(AE.AE_U1_BB, 1), "C_0"));
                        ItemList.Add(new ModelMeasure("U1 " + mAppText.VTText + " 2" + mAppText.BBText, 320, 180, 0, 1, GetBindingModeEnum(AE.AE_U1_BB, 1), "C_0",
                                GetElement(AE.AE_U1_BB, 1, MeasureType.Angle)));
                    }
                    else
                    {
                        // Cross layout: the buses drop to y=270 (B1 110..300, B2 360..550) and the
                        // paths at x=180 and 480 break at 190..230 for breakers at y=210. Breakers
                        // 3 and 4 each tap one path and land on the other side's bus.
                        ItemList.Add(new ModelLine(mAppText.BusText + " B1", new SKPoint(110, 270), new SKPoint(300, 270), 1, BindingModeEnum.None, "C_0", 8, 0));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B2 1", new SKPoint(180, 40), new SKPoint(180, 190)));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B2 2", new SKPoint(180, 230), new SKPoint(180, 270)));

                        ItemList.Add(new ModelLine(mAppText.BusText + " B2", new SKPoint(360, 270), new SKPoint(550, 270), 1, BindingModeEnum.None, "C_0", 8, 0));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B2 1", new SKPoint(480, 40), new SKPoint(480, 190)));
                        ItemList.Add(new ModelLine(mAppText.LineText + " B2 2", new SKPoint(480, 230), new SKPoint(480, 270)));

                        // Here the bus VTs sit off the paths, at x=130 and 410, and get 0 as fifth
                        // argument where the straight layout uses 6. The CL VTs get 6 and their
                        // junctions 1.
                        ItemList.Add(new ModelVT(mAppText.VTText + " 1" + mAppText.BBText, 130, 270, 0, 0, BindingModeEnum.BBVT_B1, "C_0"));
                        ItemList.Add(new ModelText("U=", 210, 340, 0, 0, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0"));
                        ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 1" + mAppText.BBText, 250, 340, 0, 0, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0",
                            GetElement(AE.AE_Uab_BB, 0, MeasureType.Primary)));
                        ItemList.Add(new ModelText("3U0=", 177, 360, 0, 0, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0"));
                        ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 1" + mAppText.BBText, 250, 360, 0, 0, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0",
                            GetElement(AI.AI_Un_BB, 0, MeasureType.Primary)));

                        // The set 2 bus readouts sit right of its VT, with values at x=530.
                        ItemList.Add(new ModelVT(mAppText.VTText + " 2" + mAppText.BBText, 410, 270, 0, 0, BindingModeEnum.BBVT_B2, "C_0"));
                        ItemList.Add(new ModelText("U=", 490, 340, 0, 0, GetBindingModeEnum(AE.AE_Uab_BB, 1), "C_0"));
                        ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 2" + mAppText.BBText, 530, 340, 0, 0, GetBindingModeEnum(AE.AE_Uab_BB, 1), "C_0",
                            GetElement(AE.AE_Uab_BB, 1, MeasureType.Primary)));
                        ItemList.Add(new ModelText("3U0=", 457, 360, 0, 0, GetBindingModeEnum(AI.AI_Un_BB, 1), "C_0"));
                        ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 2" + mAppText.BBText, 530, 360, 0, 0, GetBindingModeEnum(AI.AI_Un_BB, 1), "C_0",
                            GetElement(AI.AI_Un_BB, 1, MeasureType.Primary)));

                        // Same CL VT points as the straight layout, (180,60) and (480,60), but
                        // with the fifth arguments changed.
                        ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 180, 60, 0, 1, BindingModeEnum.CLVT_B1, "C_0"));
                        ItemList.Add(new ModelVT(mAppText.VTText + " 1" + mAppText.CLText, 180, 60, 90, 6, BindingModeEnum.CLVT_B1, "C_0"));
                        ItemList.Add(new ModelText("U=", 60, 40, 0, 1, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0"));
                        ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 1" + mAppText.CLText, 100, 40, 0, 1, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0",
                            GetElement(AE.AE_Uab_CL, 0, MeasureType.Primary)));
                        ItemList.Add(new ModelText("3U0=", 27, 60, 0, 1, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0"));
                        ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 1" + mAppText.CLText, 100, 60, 0, 1, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0",
                            GetElement(AI.AI_Un_CL, 0, MeasureType.Primary)));

                        ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 480, 60, 0, 1, BindingModeEnum.CLVT_B2, "C_0"));
                        ItemList.Add(new ModelVT(mAppText.VTText + " 2" + mAppText.CLText, 480, 60, 90, 6, BindingModeEnum.CLVT_B2, "C_0"));
                        ItemList.Add(new ModelText("U=", 360, 40, 0, 1, GetBindingModeEnum(AE.AE_Uab_CL, 1), "C_0"));
                        ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 2" + mAppText.CLText, 400, 40, 0, 1, GetBindingModeEnum(AE.AE_Uab_CL, 1), "C_0",
                            GetElement(AE.AE_Uab_CL, 1, MeasureType.Primary)));
                        ItemList.Add(new ModelText("3U0=", 327, 60, 0, 1, GetBindingModeEnum(AI.AI_Un_CL, 1), "C_0"));
                        ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 2" + mAppText.CLText, 400, 60, 0, 1, GetBindingModeEnum(AI.AI_Un_CL, 1), "C_0",
                            GetElement(AI.AI_Un_CL, 1, MeasureType.Primary)));

                        // Breaker names are also drawn as separate texts at y=200 beside each
                        // breaker, besides the name given to the breaker itself.
                        ItemList.Add(new ModelText("1" + mAppText.IFBText, 110, 200, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelBreaker("1" + mAppText.IFBText, 180, 210, 0, 1, BindingModeEnum.CB_1IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_1VV.ToString(), VI.VI_CB_CONTR_CLOSED_1VV.ToString()));

                        ItemList.Add(new ModelText("2" + mAppText.IFBText, 510, 200, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelBreaker("2" + mAppText.IFBText, 480, 210, 0, 1, BindingModeEnum.CB_2IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_2VV.ToString(), VI.VI_CB_CONTR_CLOSED_2VV.ToString()));

                        // Breaker 4 runs from the junction at (180,160) on the set 1 path right to
                        // x=410. It continues down to its gap 190..230 and on to bus B2 at y=270,
                        // which spans x=410.
                        ItemList.Add(new ModelText("4" + mAppText.IFBText, 340, 200, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 180, 160, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(180, 160), new SKPoint(410, 160)));
                        ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(410, 160), new SKPoint(410, 190)));
                        ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(410, 230), new SKPoint(410, 270)));
                        ItemList.Add(new ModelBreaker("4" + mAppText.IFBText, 410, 210, 0, 1, BindingModeEnum.CB_4IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_4VV.ToString(), VI.VI_CB_CONTR_CLOSED_4VV.ToString()));

                        // Breaker 3 runs from the junction at (480,170) on the set 2 path left to
                        // x=250. It continues down to its gap and on to bus B1 at y=270. The two
                        // crossing runs stay 10 units apart (160 and 170), so they do not
                        // coincide.
                        ItemList.Add(new ModelText("3" + mAppText.IFBText, 280, 200, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 480, 170, 0, 1, BindingModeEnum.None, "C_0"));
                        ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(250, 190), new SKPoint(250, 170)));
                        ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(250, 170), new SKPoint(480, 170)));
                        ItemList.Add(new ModelLine(mAppText.LineText, new SKPoint(250, 230), new SKPoint(250, 270)));
                        ItemList.Add(new ModelBreaker("3" + mAppText.IFBText, 250, 210, 0, 1, BindingModeEnum.CB_3IFB, "C_0",
                            VI.VI_CB_CONTR_OPENED_3VV.ToString(), VI.VI_CB_CONTR_CLOSED_3VV.ToString()));

                        // In this layout δ reads AE_U1_CL instead of AE_U1_BB, still with index 1
                        // and MeasureType.Angle.
                        ItemList.Add(new ModelText("δ=", 280, 280, 0, 1, GetBindingModeEnum(AE.AE_U1_CL, 1), "C_0"));
                        ItemList.Add(new ModelMeasure("U1 " + mAppText.VTText + " 2" + mAppText.BBText, 320, 280, 0, 1, GetBindingModeEnum(AE.AE_U1_CL, 1), "C_0",
                            GetElement(AE.AE_U1_CL, 1, MeasureType.Angle)));
                    }
                }
            }
            else if (mFileData.IsFabt3)
            {
                // Fabt3: three sets at x=50, 260 and 470, 210 units apart, each with its own bus
                // section and indices 0, 1, 2 with the _B1, _B2, _B3 modes. Each set's readouts
                // sit 50 and 80 units right of its path; for set 2, "I=" is at 310 and the value
                // at 340.
                ItemList.Add(new ModelCT(mAppText.CTText + " 1" + mAppText.IFText, 50, 160, 0, 1, BindingModeEnum.CT_B1, "C_0"));
                ItemList.Add(new ModelText("I=", 100, 150, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0"));
                ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 1" + mAppText.IFText, 130, 150, 0, 1, GetBindingModeEnum(AI.AI_Ia, 0), "C_0",
                    GetElement(AI.AI_Ia, 0, MeasureType.Primary)));

                ItemList.Add(new ModelCT(mAppText.CTText + " 2" + mAppText.IFText, 260, 160, 0, 1, BindingModeEnum.CT_B2, "C_0"));
                ItemList.Add(new ModelText("I=", 310, 150, 0, 1, GetBindingModeEnum(AI.AI_Ia, 1), "C_0"));
                ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 2" + mAppText.IFText, 340, 150, 0, 1, GetBindingModeEnum(AI.AI_Ia, 1), "C_0",
                    GetElement(AI.AI_Ia, 1, MeasureType.Primary)));

                ItemList.Add(new ModelCT(mAppText.CTText + " 3" + mAppText.IFText, 470, 160, 0, 1, BindingModeEnum.CT_B3, "C_0"));
                ItemList.Add(new ModelText("I=", 520, 150, 0, 1, GetBindingModeEnum(AI.AI_Ia, 2), "C_0"));
                ItemList.Add(new ModelMeasure("I " + mAppText.CTText + " 3" + mAppText.IFText, 550, 150, 0, 1, GetBindingModeEnum(AI.AI_Ia, 2), "C_0",
                    GetElement(AI.AI_Ia, 2, MeasureType.Primary)));

                // The ZSCTs sit at y=90 above the CTs at y=160, both on the upper segment 50..180.
                ItemList.Add(new ModelZSCT(mAppText.ZSCTText + " 1" + mAppText.IFText, 50, 90, 0, 0, BindingModeEnum.ZSCT_B1, "C_0"));
                ItemList.Add(new ModelText("3I0=", 67, 120, 0, 0, BindingModeEnum.ZSCT_B1, "C_0"));
                ItemList.Add(new ModelMeasure("3I0 " + mAppText.ZSCTText + " 1" + mAppText.IFText, 130, 120, 0, 0, BindingModeEnum.ZSCT_B1, "C_0",
                    GetElement(AI.AI_In, 0, MeasureType.Primary)));

                ItemList.Add(new ModelZSCT(mAppText.ZSCTText + " 2" + mAppText.IFText, 260, 90, 0, 0, BindingModeEnum.ZSCT_B2, "C_0"));
                ItemList.Add(new ModelText("3I0=", 277, 120, 0, 0, BindingModeEnum.ZSCT_B2, "C_0"));
                ItemList.Add(new ModelMeasure("3I0 " + mAppText.ZSCTText + " 2" + mAppText.IFText, 340, 120, 0, 0, BindingModeEnum.ZSCT_B2, "C_0",
                    GetElement(AI.AI_In, 1, MeasureType.Primary)));

                ItemList.Add(new ModelZSCT(mAppText.ZSCTText + " 3" + mAppText.IFText, 470, 90, 0, 0, BindingModeEnum.ZSCT_B3, "C_0"));
                ItemList.Add(new ModelText("3I0=", 487, 120, 0, 0, BindingModeEnum.ZSCT_B3, "C_0"));
                ItemList.Add(new ModelMeasure("3I0 " + mAppText.ZSCTText + " 3" + mAppText.IFText, 550, 120, 0, 0, BindingModeEnum.ZSCT_B3, "C_0",
                    GetElement(AI.AI_In, 2, MeasureType.Primary)));

                // Bus sections B1 10..110, B2 200..320 and B3 410..510 lie on y=250. Each path
                // runs from y=50 down to its bus, with a gap 180..220 for its breaker at y=200.
                ItemList.Add(new ModelLine(mAppText.BusText + " B1", new SKPoint(10, 250), new SKPoint(110, 250), 1, BindingModeEnum.None, "C_0", 8, 0));
                ItemList.Add(new ModelLine(mAppText.LineText + " B1 1", new SKPoint(50, 50), new SKPoint(50, 180)));
                ItemList.Add(new ModelLine(mAppText.LineText + " B1 2", new SKPoint(50, 220), new SKPoint(50, 250)));

                ItemList.Add(new ModelLine(mAppText.BusText + " B2", new SKPoint(200, 250), new SKPoint(320, 250), 1, BindingModeEnum.None, "C_0", 8, 0));
                ItemList.Add(new ModelLine(mAppText.LineText + " B2 1", new SKPoint(260, 50), new SKPoint(260, 180)));
                ItemList.Add(new ModelLine(mAppText.LineText + " B2 2", new SKPoint(260, 220), new SKPoint(260, 250)));

                ItemList.Add(new ModelLine(mAppText.BusText + " B3", new SKPoint(410, 250), new SKPoint(510, 250), 1, BindingModeEnum.None, "C_0", 8, 0));
                ItemList.Add(new ModelLine(mAppText.LineText + " B3 1", new SKPoint(470, 50), new SKPoint(470, 180)));
                ItemList.Add(new ModelLine(mAppText.LineText + " B3 2", new SKPoint(470, 220), new SKPoint(470, 250)));

                // The bus VTs sit where each path meets its bus, with readouts below at y=360 and
                // 380.
                ItemList.Add(new ModelVT(mAppText.VTText + " 1" + mAppText.BBText, 50, 250, 0, 6, BindingModeEnum.BBVT_B1, "C_0"));
                ItemList.Add(new ModelText("U=", 90, 360, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0"));
                ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 1" + mAppText.BBText, 120, 360, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 0), "C_0",
                    GetElement(AE.AE_Uab_BB, 0, MeasureType.Primary)));
                ItemList.Add(new ModelText("3U0=", 58, 380, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0"));
                ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 1" + mAppText.BBText, 120, 380, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 0), "C_0",
                    GetElement(AI.AI_Un_BB, 0, MeasureType.Primary)));

                ItemList.Add(new ModelVT(mAppText.VTText + " 2" + mAppText.BBText, 260, 250, 0, 6, BindingModeEnum.BBVT_B2, "C_0"));
                ItemList.Add(new ModelText("U=", 300, 360, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 1), "C_0"));
                ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 2" + mAppText.BBText, 330, 360, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 1), "C_0",
                    GetElement(AE.AE_Uab_BB, 1, MeasureType.Primary)));
                ItemList.Add(new ModelText("3U0=", 268, 380, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 1), "C_0"));
                ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 2" + mAppText.BBText, 330, 380, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 1), "C_0",
                    GetElement(AI.AI_Un_BB, 1, MeasureType.Primary)));

                ItemList.Add(new ModelVT(mAppText.VTText + " 3" + mAppText.BBText, 470, 250, 0, 6, BindingModeEnum.BBVT_B3, "C_0"));
                ItemList.Add(new ModelText("U=", 510, 360, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 2), "C_0"));
                ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 3" + mAppText.BBText, 540, 360, 0, 1, GetBindingModeEnum(AE.AE_Uab_BB, 2), "C_0",
                    GetElement(AE.AE_Uab_BB, 2, MeasureType.Primary)));
                ItemList.Add(new ModelText("3U0=", 478, 380, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 2), "C_0"));
                ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 3" + mAppText.BBText, 540, 380, 0, 1, GetBindingModeEnum(AI.AI_Un_BB, 2), "C_0",
                    GetElement(AI.AI_Un_BB, 2, MeasureType.Primary)));

                // The CL VTs sit at y=80 on each path, with readouts along the top edge at y=0 and
                // 20.
                ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 50, 80, 0, 0, BindingModeEnum.CLVT_B1, "C_0"));
                ItemList.Add(new ModelVT(mAppText.VTText + " 1" + mAppText.CLText, 50, 80, 90, 0, BindingModeEnum.CLVT_B1, "C_0"));
                ItemList.Add(new ModelText("U=", 40, 0, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0"));
                ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 1" + mAppText.CLText, 70, 0, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 0), "C_0",
                    GetElement(AE.AE_Uab_CL, 0, MeasureType.Primary)));
                ItemList.Add(new ModelText("3U0=", 7, 20, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0"));
                ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 1" + mAppText.CLText, 70, 20, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 0), "C_0",
                    GetElement(AI.AI_Un_CL, 0, MeasureType.Primary)));

                ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 260, 80, 0, 0, BindingModeEnum.CLVT_B2, "C_0"));
                ItemList.Add(new ModelVT(mAppText.VTText + " 2" + mAppText.CLText, 260, 80, 90, 0, BindingModeEnum.CLVT_B2, "C_0"));
                ItemList.Add(new ModelText("U=", 250, 0, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 1), "C_0"));
                ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 2" + mAppText.CLText, 280, 0, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 1), "C_0",
                    GetElement(AE.AE_Uab_CL, 1, MeasureType.Primary)));
                ItemList.Add(new ModelText("3U0=", 217, 20, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 1), "C_0"));
                ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 2" + mAppText.CLText, 280, 20, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 1), "C_0",
                    GetElement(AI.AI_Un_CL, 1, MeasureType.Primary)));

                ItemList.Add(new ModelJunction(mAppText.ComponentJunctionText, 470, 80, 0, 0, BindingModeEnum.CLVT_B3, "C_0"));
                ItemList.Add(new ModelVT(mAppText.VTText + " 3" + mAppText.CLText, 470, 80, 90, 0, BindingModeEnum.CLVT_B3, "C_0"));
                ItemList.Add(new ModelText("U=", 460, 0, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 2), "C_0"));
                ItemList.Add(new ModelMeasure("U " + mAppText.VTText + " 3" + mAppText.CLText, 490, 0, 0, 0, GetBindingModeEnum(AE.AE_Uab_CL, 2), "C_0",
                    GetElement(AE.AE_Uab_CL, 2, MeasureType.Primary)));
                ItemList.Add(new ModelText("3U0=", 427, 20, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 2), "C_0"));
                ItemList.Add(new ModelMeasure("3U0 " + mAppText.VTText + " 3" + mAppText.CLText, 490, 20, 0, 0, GetBindingModeEnum(AI.AI_Un_CL, 2), "C_0",
                    GetElement(AI.AI_Un_CL, 2, MeasureType.Primary)));

                // The three incoming breakers sit at y=200, each centred in its path's 180..220
                // gap.
                ItemList.Add(new ModelBreaker("1" + mAppText.IFBText, 50, 200, 0, 1, BindingModeEnum.CB_1IFB, "C_0",
                    VI.VI_CB_CONTR_OPENED_1VV.ToString(), VI.VI_CB_CONTR_CLOSED_1VV.ToString()));
                ItemList.Add(new ModelBreaker("2" + mAppText.IFBText, 260, 200, 0, 1, BindingModeEnum.CB_2IFB, "C_0",
                    VI.VI_CB_CONTR_OPENED_2VV.ToString(), VI.VI_CB_CONTR_CLOSED_2VV.ToString()));
                ItemList.Add(new ModelBreaker("3" + mAppText.IFBText, 470, 200, 0, 1, BindingModeEnum.CB_3IFB, "C_0",
                    VI.VI_CB_CONTR_OPENED_3VV.ToString(), VI.VI_CB_CONTR_CLOSED_3VV.ToString()));

                // The links leave gaps 130..170 and 340..380, centred on the couplers at x=150
                // (between B1 and B2) and x=360 (between B2 and B3).
                ItemList.Add(new ModelLine(mAppText.LineText + " 1", new SKPoint(110, 250), new SKPoint(130, 250)));
                ItemList.Add(new ModelLine(mAppText.LineText + " 2", new SKPoint(170, 250), new SKPoint(200, 250)));
                ItemList.Add(new ModelLine(mAppText.LineText + " 3", new SKPoint(310, 250), new SKPoint(340, 250)));
                ItemList.Add(new ModelLine(mAppText.LineText + " 4", new SKPoint(380, 250), new SKPoint(410, 250)));

                // Both couplers take the same BusCouplerText name; only CB_1BC/CB_2BC and the
                // _1SV/_2SV members tell them apart.
                ItemList.Add(new ModelBreaker(mAppText.BusCouplerText ?? "", 150, 250, 90, 1, BindingModeEnum.CB_1BC, "C_0",
                        VI.VI_CB_CONTR_OPENED_1SV.ToString(), VI.VI_CB_CONTR_CLOSED_1SV.ToString()));

                ItemList.Add(new ModelBreaker(mAppText.BusCouplerText ?? "", 360, 250, 90, 1, BindingModeEnum.CB_2BC, "C_0",
                    VI.VI_CB_CONTR_OPENED_2SV.ToString(), VI.VI_CB_CONTR_CLOSED_2SV.ToString()));
            }
        }
    }
}
