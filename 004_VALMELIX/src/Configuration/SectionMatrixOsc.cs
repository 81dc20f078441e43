/*
 * Keeps the oscillogram-matrix list, in which each item pairs an element name with an OscModeEnum
 * mode. The constructor fills a dictionary of per-function default modes, chosen by the first
 * device-family flag of mFileData that is set. ReadVariables parses each key value as a name with
 * an optional mode, validates it, and resolves it through the syntax analyzer. For older file
 * versions it also rewrites element numbers so that the stored name uses the newer numbering.
 * SetDefault adds hard-coded TIS names for the family and then the dictionary entries. All
 * additions go through SetValue, which throws for a name the syntax analyzer does not know.
 * WriteVariables sorts the list before the base class writes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IniParser.Model;
using VALMELIX.Configuration.Protection.Fabt;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration;

public class SectionMatrixOsc : SectionArray<MatrixOscItem>
{
    #region Variable

    /// <summary>
    /// Each access constructs a new MatrixUtils over mFileData.
    /// </summary>
    private MatrixUtils MatrixUtils => new(mFileData);

    /// <summary>
    /// Filled only in the constructor. SetDefault reads it to add every entry, and SetDefaultValue
    /// reads it to restore one entry.
    /// </summary>
    private readonly Dictionary<V, OscModeEnum> mFunctionDefaultOscDictionary = new();

    #endregion

    #region Constructor

    public SectionMatrixOsc(FileData fileData) : base(fileData, "MatrixOsc")
    {
        // The family flags are read here once, so they must already be set on fileData when the
        // section is constructed. A later change of family does not refill the dictionary.
        SetDefaultDictionary();
    }

    #endregion

    #region Read-Write

    protected override void SetSupportedCulture()
    {
    }

    public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
    {
        SRESULT result = SRESULT.SR_OK;
        int num = 0;
        // A section with too many keys is rejected as a whole before any key is read, and the
        // error carries no key position.
        if (sectionData.Keys.Count > Constants.MAX_MATRIX_OSC)
        {
            AddError(errorList, SRESULT.SR_LIMITATION_MATRIX_MSG);
            return;
        }

        foreach (KeyData key in sectionData.Keys)
        {
            // Counted before any check, so on failure num is the one-based position of the
            // offending key.
            num++;
            if (string.IsNullOrWhiteSpace(key.Value))
            {
                result = SRESULT.SR_PARAM_FORMAT_ERROR;
                break;
            }

            List<string> list = SplitString(key.Value);
            // A value holds either the name alone or the name followed by a mode number.
            if (list.Count != 1 && list.Count != 2)
            {
                result = SRESULT.SR_PARAM_FORMAT_ERROR;
                break;
            }

            var varName = list[0];
            var intValue = -1;
            if (list.Count > 1)
            {
                if (!int.TryParse(list[1], out intValue))
                {
                    result = SRESULT.SR_FORMAT_UNKNOWN_ERROR;
                    break;
                }
            }
            else
            {
                // Без режима - по уровню (Level первой версии), в OscModeEnum это Signal
                intValue = (int)OscModeEnum.Signal;
            }

            // The integer must equal a declared OscModeEnum value. The default Signal always
            // passes, while a two-field value with an undeclared number stops parsing with
            // SR_PARAM_INCORRECT_ERROR.
            if (!Enum.IsDefined(typeof(OscModeEnum), intValue))
            {
                result = SRESULT.SR_PARAM_INCORRECT_ERROR;
                break;
            }

            Element? element = null;
            result = mFileData.SyntaxAnalyzer.GetElementByName(varName, ref element);
            if (result != SRESULT.SR_OK)
            {
                break;
            }

            // Elements of any code other than the three handled here are skipped without an error.
            switch (element!.Code)
            {
                case ElementCodeEnum.DISCRETE_TIS:
                {
                    VariableGroup protection = element.Protection;
                    // The number is rewritten before element.ToString() builds the stored name, so
                    // the saved item uses the rewritten numbering.
                    if (mFileData.Config.Version < new Version("1.1.0"))
                    {
                        // For IsRpa1 files older than 1.1.0, every protection except R79 gets
                        // number 28 if it is R48_51LR, and number 3 otherwise.
                        if (mFileData.IsRpa1 && protection is not R79)
                        {
                            element.Number = protection is R48_51LR ? 28 : 3;
                        }
                    }

                    // This check is independent of the one above, so a file older than 1.1.0
                    // passes both. For IsFabt files older than 1.5.0, RPDRF and RFiF get number 4,
                    // and other protections are unchanged.
                    if (mFileData.Config.Version < new Version("1.5.0"))
                    {
                        if (mFileData.IsFabt)
                        {
                            switch (protection)
                            {
                                case RPDRF:
                                case RFiF:
                                    element.Number = 4;
                                    break;
                            }
                        }
                    }

                    SetValue(element.ToString(), (OscModeEnum)intValue);
                    break;
                }
                // These codes are stored with the name exactly as resolved, with no version
                // adjustment.
                case ElementCodeEnum.DISCRETE_V:
                case 0:
                    SetValue(element.ToString(), (OscModeEnum)intValue);
                    break;
            }
        }

        if (result != SRESULT.SR_OK)
        {
            AddError(errorList, num, result);
        }
    }

    public override void WriteVariables(SectionData sectionData)
    {
        // The sorted list replaces ItemList itself, so the in-memory order also changes to the
        // MatrixUtils order, not only the written order.
        ItemList = MatrixUtils.SortMatrix(ItemList);
        base.WriteVariables(sectionData);
    }

    public override void SetDefault()
    {
        // The family branches are exclusive and checked in this order. Any name below that the
        // syntax analyzer does not know makes SetValue throw, leaving the entries added before it
        // in the list.
        if (mFileData.IsRpa1)
        {
            // The Type50 list and the 0/Type200 list below are identical. Any other terminal type
            // of an IsRpa1 file gets no hard-coded TIS entries, only the dictionary defaults.
            if (TerminalType == TerminalTypeEnum.Type50)
            {
                SetValue("TIS50/51_1_3", OscModeEnum.Rise);
                SetValue("TIS50/51_2_3", OscModeEnum.Rise);
                SetValue("TIS50/51_3_3", OscModeEnum.Rise);
                SetValue("TIS50N/51N_1_3", OscModeEnum.Rise);
                SetValue("TIS50N/51N_2_3", OscModeEnum.Rise);
                SetValue("TIS50N/51N_3_3", OscModeEnum.Rise);
                SetValue("TIS50BF_1_3", OscModeEnum.Rise);
                SetValue("TIS67_1_3", OscModeEnum.Rise);
                SetValue("TIS67_2_3", OscModeEnum.Rise);
                SetValue("TIS67N_1_3", OscModeEnum.Rise);
                SetValue("TIS67N_2_3", OscModeEnum.Rise);
                SetValue("TIS46_1_3", OscModeEnum.Rise);
                SetValue("TIS46_2_3", OscModeEnum.Rise);
                SetValue("TIS32P_1_3", OscModeEnum.Rise);
                SetValue("TIS32P_2_3", OscModeEnum.Rise);
                SetValue("TIS32Q_1_3", OscModeEnum.Rise);
                SetValue("TIS32Q_2_3", OscModeEnum.Rise);
                SetValue("TIS37_1_3", OscModeEnum.Rise);
                SetValue("TIS48/51LR_1_28", OscModeEnum.Rise);
                SetValue("TIS21_1_3", OscModeEnum.Rise);
                SetValue("TIS21_2_3", OscModeEnum.Rise);
                SetValue("TIS21_3_3", OscModeEnum.Rise);
                SetValue("TIS40_1_3", OscModeEnum.Rise);
                SetValue("TIS40_2_3", OscModeEnum.Rise);
                SetValue("TIS49_1_3", OscModeEnum.Rise);
                SetValue("TIS49_2_3", OscModeEnum.Rise);
                SetValue("TIS49_3_3", OscModeEnum.Rise);
            }
            else if (TerminalType is 0 or TerminalTypeEnum.Type200)
            {
                SetValue("TIS50/51_1_3", OscModeEnum.Rise);
                SetValue("TIS50/51_2_3", OscModeEnum.Rise);
                SetValue("TIS50/51_3_3", OscModeEnum.Rise);
                SetValue("TIS50N/51N_1_3", OscModeEnum.Rise);
                SetValue("TIS50N/51N_2_3", OscModeEnum.Rise);
                SetValue("TIS50N/51N_3_3", OscModeEnum.Rise);
                SetValue("TIS50BF_1_3", OscModeEnum.Rise);
                SetValue("TIS67_1_3", OscModeEnum.Rise);
                SetValue("TIS67_2_3", OscModeEnum.Rise);
                SetValue("TIS67N_1_3", OscModeEnum.Rise);
                SetValue("TIS67N_2_3", OscModeEnum.Rise);
                SetValue("TIS46_1_3", OscModeEnum.Rise);
                SetValue("TIS46_2_3", OscModeEnum.Rise);
                SetValue("TIS32P_1_3", OscModeEnum.Rise);
                SetValue("TIS32P_2_3", OscModeEnum.Rise);
                SetValue("TIS32Q_1_3", OscModeEnum.Rise);
                SetValue("TIS32Q_2_3", OscModeEnum.Rise);
                SetValue("TIS37_1_3", OscModeEnum.Rise);
                SetValue("TIS48/51LR_1_28", OscModeEnum.Rise);
                SetValue("TIS21_1_3", OscModeEnum.Rise);
                SetValue("TIS21_2_3", OscModeEnum.Rise);
                SetValue("TIS21_3_3", OscModeEnum.Rise);
                SetValue("TIS40_1_3", OscModeEnum.Rise);
                SetValue("TIS40_2_3", OscModeEnum.Rise);
                SetValue("TIS49_1_3", OscModeEnum.Rise);
                SetValue("TIS49_2_3", OscModeEnum.Rise);
                SetValue("TIS49_3_3", OscModeEnum.Rise);
            }
        }
        else if (mFileData.IsRpa2)
        {
            SetValue("TIS87T_0_1_3", OscModeEnum.Rise);
            SetValue("TIS50/51_1_1_3", OscModeEnum.Rise);
            SetValue("TIS50/51_1_2_3", OscModeEnum.Rise);
            SetValue("TIS50/51_1_3_3", OscModeEnum.Rise);
            SetValue("TIS50/51_2_1_3", OscModeEnum.Rise);
            SetValue("TIS50/51_2_2_3", OscModeEnum.Rise);
            SetValue("TIS50/51_2_3_3", OscModeEnum.Rise);
            SetValue("TIS50N/51N_1_1_3", OscModeEnum.Rise);
            SetValue("TIS50N/51N_1_2_3", OscModeEnum.Rise);
            SetValue("TIS50N/51N_1_3_3", OscModeEnum.Rise);
            SetValue("TIS50N/51N_2_1_3", OscModeEnum.Rise);
            SetValue("TIS50N/51N_2_2_3", OscModeEnum.Rise);
            SetValue("TIS50N/51N_2_3_3", OscModeEnum.Rise);
            SetValue("TIS50BF_1_1_3", OscModeEnum.Rise);
            SetValue("TIS50BF_2_1_3", OscModeEnum.Rise);
            SetValue("TIS67_1_1_3", OscModeEnum.Rise);
            SetValue("TIS67_1_2_3", OscModeEnum.Rise);
            SetValue("TIS67_2_1_3", OscModeEnum.Rise);
            SetValue("TIS67_2_2_3", OscModeEnum.Rise);
            SetValue("TIS67N_1_1_3", OscModeEnum.Rise);
            SetValue("TIS67N_1_2_3", OscModeEnum.Rise);
            SetValue("TIS67N_2_1_3", OscModeEnum.Rise);
            SetValue("TIS67N_2_2_3", OscModeEnum.Rise);
            SetValue("TIS46_1_1_3", OscModeEnum.Rise);
            SetValue("TIS46_1_2_3", OscModeEnum.Rise);
            SetValue("TIS46_2_1_3", OscModeEnum.Rise);
            SetValue("TIS46_2_2_3", OscModeEnum.Rise);
        }
        else if (mFileData.IsRpa3)
        {
            // IsRpa3 uses the IsRpa1 list, preceded by a TIS87M entry.
            SetValue("TIS87M_0_1_3", OscModeEnum.Rise);
            SetValue("TIS50/51_1_3", OscModeEnum.Rise);
            SetValue("TIS50/51_2_3", OscModeEnum.Rise);
            SetValue("TIS50/51_3_3", OscModeEnum.Rise);
            SetValue("TIS50N/51N_1_3", OscModeEnum.Rise);
            SetValue("TIS50N/51N_2_3", OscModeEnum.Rise);
            SetValue("TIS50N/51N_3_3", OscModeEnum.Rise);
            SetValue("TIS50BF_1_3", OscModeEnum.Rise);
            SetValue("TIS67_1_3", OscModeEnum.Rise);
            SetValue("TIS67_2_3", OscModeEnum.Rise);
            SetValue("TIS67N_1_3", OscModeEnum.Rise);
            SetValue("TIS67N_2_3", OscModeEnum.Rise);
            SetValue("TIS46_1_3", OscModeEnum.Rise);
            SetValue("TIS46_2_3", OscModeEnum.Rise);
            SetValue("TIS32P_1_3", OscModeEnum.Rise);
            SetValue("TIS32P_2_3", OscModeEnum.Rise);
            SetValue("TIS32Q_1_3", OscModeEnum.Rise);
            SetValue("TIS32Q_2_3", OscModeEnum.Rise);
            SetValue("TIS37_1_3", OscModeEnum.Rise);
            SetValue("TIS40_1_3", OscModeEnum.Rise);
            SetValue("TIS40_2_3", OscModeEnum.Rise);
            SetValue("TIS48/51LR_1_28", OscModeEnum.Rise);
            SetValue("TIS21_1_3", OscModeEnum.Rise);
            SetValue("TIS21_2_3", OscModeEnum.Rise);
            SetValue("TIS21_3_3", OscModeEnum.Rise);
            SetValue("TIS49_1_3", OscModeEnum.Rise);
            SetValue("TIS49_2_3", OscModeEnum.Rise);
            SetValue("TIS49_3_3", OscModeEnum.Rise);
        }
        else if (mFileData.IsRpa4)
        {
            // IsRpa4 gets only the first thirteen names of the IsRpa1 list.
            SetValue("TIS50/51_1_3", OscModeEnum.Rise);
            SetValue("TIS50/51_2_3", OscModeEnum.Rise);
            SetValue("TIS50/51_3_3", OscModeEnum.Rise);
            SetValue("TIS50N/51N_1_3", OscModeEnum.Rise);
            SetValue("TIS50N/51N_2_3", OscModeEnum.Rise);
            SetValue("TIS50N/51N_3_3", OscModeEnum.Rise);
            SetValue("TIS50BF_1_3", OscModeEnum.Rise);
            SetValue("TIS67_1_3", OscModeEnum.Rise);
            SetValue("TIS67_2_3", OscModeEnum.Rise);
            SetValue("TIS67N_1_3", OscModeEnum.Rise);
            SetValue("TIS67N_2_3", OscModeEnum.Rise);
            SetValue("TIS46_1_3", OscModeEnum.Rise);
            SetValue("TIS46_2_3", OscModeEnum.Rise);
        }

        // This runs for every family, including IsFabt1, IsFabt2 and IsAbt2, which get no
        // hard-coded TIS names above. Existing items with these names are overwritten to their
        // default mode.
        foreach (KeyValuePair<V, OscModeEnum> functionDefaultOsc in mFunctionDefaultOscDictionary)
        {
            SetValue(functionDefaultOsc.Key, functionDefaultOsc.Value);
        }
    }

    /// <summary>
    /// Restores the default mode of one function. It does nothing when the function has no default
    /// for the current family, so callers need no family check.
    /// </summary>
    public void SetDefaultValue(V number)
    {
        if (mFunctionDefaultOscDictionary.TryGetValue(number, out var value))
        {
            SetValue(number, value);
        }
    }

    #endregion

    #region Setter

    /// <summary>
    /// Upsert keyed by element name, so the list never gains a duplicate name through this method.
    /// An unknown name throws ArgumentNullException with a message that names the element, and the
    /// list is not changed.
    /// </summary>
    public void SetValue(string elementName, OscModeEnum oscMode)
    {
        if (mFileData.SyntaxAnalyzer.VariableIsExist(elementName))
        {
            MatrixOscItem? matrixOscItem = ItemList.FirstOrDefault(g => g.ElementName == elementName);
            if (matrixOscItem == null)
            {
                ItemList.Add(new MatrixOscItem(elementName, oscMode));
            }
            else
            {
                matrixOscItem.OscMode = oscMode;
            }
        }
        else
        {
            throw new ArgumentNullException($"Function {elementName} not found!");
        }
    }

    /// <summary>
    /// Uses the V value's ToString() as the element name, so the name must match what the syntax
    /// analyzer knows.
    /// </summary>
    private void SetValue(V number, OscModeEnum oscMode)
    {
        SetValue(number.ToString(), oscMode);
    }

    /// <summary>
    /// Removes every item with that name, and does nothing when there is none.
    /// </summary>
    public void RemoveValue(string elementName)
    {
        ItemList.RemoveAll(g => g.ElementName == elementName);
    }

    #endregion

    #region Dictionary

    /// <summary>
    /// Only the first matching flag is used. If no flag is set, the dictionary stays empty and
    /// SetDefault adds no function defaults. Dictionary.Add throws on a repeated key, so each block
    /// must list a V value only once.
    /// </summary>
    private void SetDefaultDictionary()
    {
        // IsRpa1 and IsRpa3 get the same two entries.
        if (mFileData.IsRpa1)
        {
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF, OscModeEnum.Rise);
        }
        else if (mFileData.IsRpa2)
        {
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_1VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_2VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_1VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_2VV, OscModeEnum.Rise);
        }
        else if (mFileData.IsRpa3)
        {
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF, OscModeEnum.Rise);
        }
        else if (mFileData.IsRpa4)
        {
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_A, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_B, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_C, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_A, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_B, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_C, OscModeEnum.Rise);
        }
        else if (mFileData.IsFabt1)
        {
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_1VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_2VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_1VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_2VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_PROHIBITION_FABT, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_OPERATION_FABT_LATCH, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_PROHIBITION_ABT, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_OPERATION_ABT_1BS, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_OPERATION_ABT_2BS, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_PROHIBITION_RNM_1BS, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_OPERATION_RNM_1BS, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_START_DEFAULT_OSC, OscModeEnum.Rise);
        }
        else if (mFileData.IsFabt2)
        {
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_1VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_2VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_3VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_4VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_SV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_1SV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_2SV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_1VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_2VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_3VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_4VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_SV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_1SV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_2SV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_PROHIBITION_FABT, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_OPERATION_FABT_LATCH, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_PROHIBITION_ABT, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_OPERATION_ABT_1BS, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_OPERATION_ABT_2BS, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_PROHIBITION_RNM_1BS, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_PROHIBITION_RNM_2BS, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_OPERATION_RNM_1BS, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_OPERATION_RNM_2BS, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_START_DEFAULT_OSC, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_SV_BP, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_SV_BP, OscModeEnum.Rise);
        }
        else if (mFileData.IsAbt2)
        {
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_1VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_2VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_3VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_4VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_SV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_1SV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_2SV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_1VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_2VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_3VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_4VV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_SV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_1SV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_2SV, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_PROHIBITION_ABT, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_OPERATION_ABT_LATCH, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_PROHIBITION_RNM_1BS, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_PROHIBITION_RNM_2BS, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_OPERATION_RNM_1BS, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_OPERATION_RNM_2BS, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_ON_SV_BP, OscModeEnum.Rise);
            mFunctionDefaultOscDictionary.Add(V.V_COMM_OFF_SV_BP, OscModeEnum.Rise);
        }
    }

    #endregion

    #region Legacy

    /// <summary>
    /// For files older than 1.29.0, each V_ABT_BLOCK item gives V_RNM_BLOCK the same mode, and the
    /// V_ABT_BLOCK item is kept. Only items already in ItemList when this runs are seen. If
    /// V_RNM_BLOCK is unknown to the syntax analyzer, SetValue throws.
    /// </summary>
    public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
    {
        // V_RNM_BLOCK
        if (mFileData.Config.Version < new Version("1.29.0"))
        {
            // ItemList.Count is re-read on each pass, so an item added by SetValue inside the loop
            // is also visited. An added V_RNM_BLOCK item does not match V_ABT_BLOCK, so it
            // triggers nothing.
            for (var i = 0; i < ItemList.Count; i++)
            {
                MatrixOscItem matrixOscItem = ItemList[i];
                if (matrixOscItem.ElementName == V.V_ABT_BLOCK.ToString())
                {
                    SetValue(V.V_RNM_BLOCK, matrixOscItem.OscMode);
                }
            }
        }
    }

    #endregion
}
