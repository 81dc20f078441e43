/*
 * Builds the message-matrix list, in which each item pairs an element name with a zero-based index
 * into the file's message list. ReadVariables parses each key value as a name and a one-based
 * message number, checks the number against mFileData.Message.ItemList, and resolves the name
 * through the syntax analyzer. It stops at the first bad key and reports that key's position.
 * SetDefault and Legacy leave ItemList alone and pass default messages for flagged elements to a
 * SectionMatrixMsgLib helper built over the same file data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IniParser.Model;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration;

public class SectionMatrixMsg(FileData fileData) : SectionArray<MatrixMsgItem>(fileData, "MatrixMsg")
{
    /// <summary>
    /// Each access constructs a new helper over mFileData, so this object keeps no helper state
    /// between calls.
    /// </summary>
    private SectionMatrixMsgLib SectionMatrixMsgLib => new(mFileData);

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
        if (sectionData.Keys.Count > Constants.MAX_MATRIX_MSG)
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
            // Exactly two fields are required, the element name and the message number.
            if (list.Count != 2)
            {
                result = SRESULT.SR_PARAM_FORMAT_ERROR;
                break;
            }

            var varName = list[0];
            if (!int.TryParse(list[1], out int item))
            {
                result = SRESULT.SR_FORMAT_UNKNOWN_ERROR;
                break;
            }

            // The file stores one-based numbers: with 5 messages, "1" becomes index 0 and "5"
            // becomes 4, while "0" (index -1) and "6" (index 5) fail the range check.
            item--;
            if (item < 0 || item >= mFileData.Message.ItemList.Count)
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

            // Elements of any other code are skipped without an error, and result stays SR_OK.
            if (element!.Code is ElementCodeEnum.DISCRETE_TIS or ElementCodeEnum.DISCRETE_V or 0)
            {
                SetValue(element.ToString(), item);
            }
        }

        if (result != SRESULT.SR_OK)
        {
            AddError(errorList, num, result);
        }
    }

    /// <summary>
    /// This is an upsert keyed by element name, so a name read twice keeps only the last index.
    /// Names the syntax analyzer does not know are silently ignored.
    /// </summary>
    public void SetValue(string elementName, int index)
    {
        if (mFileData.SyntaxAnalyzer.VariableIsExist(elementName))
        {
            MatrixMsgItem? matrixMsgItem = ItemList.FirstOrDefault(g => g.ElementName == elementName);
            if (matrixMsgItem == null)
            {
                ItemList.Add(new MatrixMsgItem(elementName, index));
            }
            else
            {
                matrixMsgItem.Index = index;
            }
        }
    }

    /// <summary>
    /// Three sources are used: matrix TIS entries of every protection group, function outputs, and
    /// discrete inputs. Each one is passed on only when its library record has IsDefault set.
    /// </summary>
    public override void SetDefault()
    {
        foreach (VariableGroup itemList in mFileData.Protections.ItemList)
        {
            foreach (ProtectionTis item in itemList.TisList.Where(g => g.IsMatrix).ToList())
            {
                var varName = item.ElementName;
                ElementLib variableLib;
                if (mFileData.TisItemsSource.ContainsKey(varName))
                {
                    variableLib = mFileData.TisItemsSource[varName];
                }
                else
                {
                    // A matrix TIS entry with no library record gets a record built from its
                    // FullHeader with empty messages, so it is passed on only if that record
                    // reports IsDefault.
                    variableLib = new ElementLib(item.FullHeader, string.Empty, string.Empty, false);
                }

                if (variableLib.IsDefault)
                {
                    SectionMatrixMsgLib.SetValue(varName, variableLib.LocalMessage, variableLib.EnglishMessage);
                }
            }
        }

        foreach (KeyValuePair<V, ElementLib> functionOutput in mFileData.FunctionOutputItemsSource)
        {
            if (functionOutput.Value.IsDefault)
            {
                SectionMatrixMsgLib.SetValue(functionOutput.Key.ToString(), functionOutput.Value.LocalMessage, functionOutput.Value.EnglishMessage);
            }
        }

        foreach (DiscreteInItem item2 in mFileData.DiscreteIn.ItemList)
        {
            ElementLib elementLib = mFileData.LogicInputItemsSource[item2.LogicInputCode];
            // The local text uses the input's custom name when CustomNameChecked is set, but the
            // English text always uses the library message. Both are prefixed with the element
            // name and a space.
            string localMessage = item2.ElementName + " " + (item2.CustomNameChecked ? item2.LogicInput : elementLib.LocalMessage);
            string englishMessage = item2.ElementName + " " + elementLib.EnglishMessage;
            if (elementLib.IsDefault)
            {
                SectionMatrixMsgLib.SetValue(item2.ElementName, localMessage, englishMessage);
            }
        }
    }

    #endregion

    #region Legacy

    public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
    {
        // Only files older than 1.29.0 get the V_RNM_BLOCK default message, and only when that
        // output has a library record flagged IsDefault.
        if (mFileData.Config.Version < new Version("1.29.0") && mFileData.FunctionOutputItemsSource.TryGetValue(V.V_RNM_BLOCK, out var elementLib) && elementLib.IsDefault)
        {
            SectionMatrixMsgLib.SetValue(V.V_RNM_BLOCK.ToString(), elementLib.LocalMessage, elementLib.EnglishMessage);
        }
    }

    #endregion
}
