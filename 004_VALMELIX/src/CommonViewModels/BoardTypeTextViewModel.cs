/*
 * Turns a board type enum value into a display label that joins three parts: localized
 * board-category text, a fixed channel-configuration fragment, and a lowercased type word with a
 * number. The constructor hands the text source and key to the base, then calls
 * SetSupportedCulture, which runs the switch and writes Value. Calling it again rebuilds the label
 * from whatever text mAppText holds at that moment.
 */
using System;
using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class BoardTypeTextViewModel : KeyValueViewModelGeneric<BoardTypeEnum>
    {
        public BoardTypeTextViewModel(ApplicationTextViewModel appText, BoardTypeEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            // The type word is lowercased once, using the current culture, and reused by every
            // case. If TypeText is null, the null-conditional keeps ToLower from throwing, and
            // concatenation treats the null as empty, so a label then ends like " ( 1)".
            var typeText = mAppText.TypeText?.ToLower();
            // Example: with AnalogBoardText "Analog board" and TypeText "Type", AB_Type_1 gives
            // "Analog board 3I+In+8U (type 1)".
            switch (Key)
            {
                case BoardTypeEnum.NotInstalled:
                    Value = mAppText.NotInstalledText;
                    break;
                case BoardTypeEnum.AB_Type_1:
                    Value = mAppText.AnalogBoardText + " 3I+In+8U (" + typeText + " 1)";
                    break;
                case BoardTypeEnum.AB_Type_2:
                    Value = mAppText.AnalogBoardText + " 3I+In (" + typeText + " 2)";
                    break;
                case BoardTypeEnum.DB_Type_1:
                    Value = mAppText.DigitalInputOutputBoardText + " 8I+8O (" + typeText + " 1)";
                    break;
                case BoardTypeEnum.PB_Type_1:
                    Value = mAppText.PowerBoardText + " 8I (" + typeText + " 1)";
                    break;
                case BoardTypeEnum.PB_Type_2:
                    Value = mAppText.PowerBoardText + " 8I (" + typeText + " 2)";
                    break;
                // Interface boards get no configuration fragment, only the category text and the
                // type in parentheses.
                case BoardTypeEnum.IB_Type_2:
                    Value = mAppText.InterfaceBoardText + " (" + typeText + " 2)";
                    break;
                // MB_Type_1, MB_Type_2 and MB_Type_3 all use the F4 fragment and differ only by
                // the number in parentheses.
                case BoardTypeEnum.MB_Type_1:
                    Value = mAppText.MotherBoardText + " F4 (" + typeText + " 1)";
                    break;
                case BoardTypeEnum.AB_Type_3:
                    Value = mAppText.AnalogBoardText + " 3RC+In+8U (" + typeText + " 3)";
                    break;
                // The type 3 interface board uses the external interface category text rather than
                // InterfaceBoardText, so it reads differently from type 2.
                case BoardTypeEnum.IB_Type_3:
                    Value = mAppText.ExternalInterfaceBoardText + " (" + typeText + " 3)";
                    break;
                case BoardTypeEnum.MB_Type_2:
                    Value = mAppText.MotherBoardText + " F4 (" + typeText + " 2)";
                    break;
                case BoardTypeEnum.AB_Type_4:
                    Value = mAppText.AnalogBoardText + " 4I+8U (" + typeText + " 4)";
                    break;
                case BoardTypeEnum.AB_Type_5:
                    Value = mAppText.AnalogBoardText + " 6I+6U (" + typeText + " 5)";
                    break;
                case BoardTypeEnum.AB_Type_6:
                    Value = mAppText.AnalogBoardText + " 6RC+6U (" + typeText + " 6)";
                    break;
                case BoardTypeEnum.AB_Type_7:
                    Value = mAppText.AnalogBoardText + " 6U 1.2kV (" + typeText + " 7)";
                    break;
                case BoardTypeEnum.PB_Type_3:
                    Value = mAppText.PowerBoardText + " 8I+3PSO (" + typeText + " 3)";
                    break;
                case BoardTypeEnum.PB_Type_4:
                    Value = mAppText.PowerBoardText + " 8I+2O (" + typeText + " 4)";
                    break;
                case BoardTypeEnum.PB_Type_5:
                    Value = mAppText.PowerBoardText + " 8I+6I (" + typeText + " 5)";
                    break;
                // DB_Type_2 uses the digital output category, while DB_Type_1 uses the
                // input/output text.
                case BoardTypeEnum.DB_Type_2:
                    Value = mAppText.DigitalOutputBoardText + " 16PSO (" + typeText + " 2)";
                    break;
                case BoardTypeEnum.MB_Type_3:
                    Value = mAppText.MotherBoardText + " F4 (" + typeText + " 3)";
                    break;
                case BoardTypeEnum.AB_Type_8:
                    Value = mAppText.AnalogBoardText + " 9I+3U (" + typeText + " 8)";
                    break;
                // MB_Type_4 and MB_Type_5 carry the H7 fragment instead of F4.
                case BoardTypeEnum.MB_Type_4:
                    Value = mAppText.MotherBoardText + " H7 (" + typeText + " 4)";
                    break;
                case BoardTypeEnum.MB_Type_5:
                    Value = mAppText.MotherBoardText + " H7 (" + typeText + " 5)";
                    break;
                // The 04 and 50 families restart their numbering at 1. MB_Type_1 and MB_04_Type_1
                // both end in "(type 1)" and are told apart only by the F4 or 04 fragment.
                case BoardTypeEnum.MB_04_Type_1:
                    Value = mAppText.MotherBoardText + " 04 (" + typeText + " 1)";
                    break;
                case BoardTypeEnum.AB_50_Type_1:
                    Value = mAppText.AnalogBoardText + " 2I+I/In+3U (" + typeText + " 1)";
                    break;
                case BoardTypeEnum.DB_50_Type_1:
                    Value = mAppText.DigitalInputBoardText + " 10I (" + typeText + " 1)";
                    break;
                case BoardTypeEnum.DB_50_Type_2:
                    Value = mAppText.DigitalOutputBoardText + " 8O (" + typeText + " 2)";
                    break;
                // PB_50_Type_1, IB_50_Type_1 and MB_50_Type_1 have no configuration fragment, just
                // the category text and the parenthesised type.
                case BoardTypeEnum.PB_50_Type_1:
                    Value = mAppText.PowerBoardText + " (" + typeText + " 1)";
                    break;
                case BoardTypeEnum.IB_50_Type_1:
                    Value = mAppText.InterfaceBoardText + " (" + typeText + " 1)";
                    break;
                case BoardTypeEnum.MB_50_Type_1:
                    Value = mAppText.MotherBoardText + " (" + typeText + " 1)";
                    break;
                case BoardTypeEnum.AB_50_Type_2:
                    Value = mAppText.AnalogBoardText + " 3RC+3U (" + typeText + " 2)";
                    break;
                // Any enum value not listed above leaves Value unchanged, so it keeps whatever it
                // held before this call.
                default:
                    break;
            }
        }
    }
}
