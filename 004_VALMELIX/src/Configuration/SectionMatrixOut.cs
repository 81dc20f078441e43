using System.Collections.Generic;
using IniParser.Model;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Матрица выходов (секция [MatrixOut]): строка "сигнал; номер выхода".
    /// </summary>
    public class SectionMatrixOut : SectionArray<MatrixOutItem>
    {
        private readonly int mMaxCount;

        public SectionMatrixOut(FileData fileData) : this(fileData, "MatrixOut", Constants.MAX_MATRIX_OUT)
        {
        }

        protected SectionMatrixOut(FileData fileData, string sectionName, int maxCount) : base(fileData, sectionName)
        {
            mMaxCount = maxCount;
        }

        protected override void SetSupportedCulture()
        {
        }

        public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            ItemList.Clear();
            if (sectionData.Keys.Count > mMaxCount)
            {
                AddError(errorList, SRESULT.SR_MAX_ARRAY_ERROR);
                return;
            }

            int num = 0;
            foreach (KeyData key in sectionData.Keys)
            {
                num++;
                List<string> list = SplitString(key.Value ?? string.Empty);
                Element element = null;
                if (list.Count != 2 || !int.TryParse(list[1].Trim(), out int index) || index < 1)
                {
                    AddError(errorList, num, SRESULT.SR_PARAM_FORMAT_ERROR);
                    continue;
                }

                SRESULT result = mFileData.SyntaxAnalyzer.GetElementByName(list[0].Trim(), ref element);
                if (result != SRESULT.SR_OK)
                {
                    AddError(errorList, num, result);
                    continue;
                }
                ItemList.Add(new MatrixOutItem(element.ToString(), index - 1));
            }
        }
    }

    /// <summary>
    /// Матрица светодиодов (секция [MatrixLed]): строка "сигнал; номер светодиода".
    /// </summary>
    public class SectionMatrixLed : SectionMatrixOut
    {
        public SectionMatrixLed(FileData fileData) : base(fileData, "MatrixLed", Constants.MAX_MATRIX_LED)
        {
        }
    }
}
