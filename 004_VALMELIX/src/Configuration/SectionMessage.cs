/*
 * Holds the "Message" section's pairs of display names, each made of a local string and an English
 * string. ReadVariables fills ItemList from the section's key values. WriteVariables reorders that
 * list to follow the entries in mFileData.MatrixMsg, whose Index values point into ItemList and
 * are renumbered along the way, and then lets the base class write the section.
 */
using IniParser.Model;
using VALMELIX.Helpers;
using System.Collections.Generic;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// 界面上矩阵要显示的备注名称
    /// </summary>
    public class SectionMessage : SectionArray<MessageItem>
    {
        /// <summary>
        /// A new MatrixUtils over mFileData is built on every access.
        /// </summary>
        MatrixUtils MatrixUtils { get { return new MatrixUtils(mFileData); } }

        public SectionMessage(FileData fileData) : base(fileData, "Message")
        {

        }



        protected override void SetSupportedCulture()
        {
           
        }

        public void SetValue(MessageItem message)
        {
            ItemList.Add(message);
        }

        /// <summary>
        /// 从配置文件转换成软件数据
        /// </summary>
        /// <param name="sectionData"></param>
        /// <param name="errorList"></param>
        public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            SRESULT hr = SRESULT.SR_OK;
            int linenum = 0;
            // Too many keys rejects the whole section before any item is added, and the error
            // carries no line number.
            if (sectionData.Keys.Count > Constants.MAX_MESSAGE)
            {
                AddError(errorList, SRESULT.SR_CFG_RENTRY_ERROR);
                return;
            }

            foreach (var key in sectionData.Keys)
            {
                // One-based position of the current key, reported with the error if this key
                // fails.
                linenum++;

                if (string.IsNullOrWhiteSpace(key.Value))
                {
                    hr = SRESULT.SR_PARAM_FORMAT_ERROR;
                    break;
                }
                var keyString = SplitString(key.Value);
                // Each value must split into exactly two parts: a local name and an English name.
                if (keyString.Count != 2)
                {
                    hr = SRESULT.SR_PARAM_FORMAT_ERROR;
                    break;
                }

                string local = Helpers.Utils.Deshielding(keyString[0].Trim());
                string english = Helpers.Utils.Deshielding(keyString[1].Trim());


                // The 64-character limit is checked after trimming and Deshielding.
                if (local.Length > 64 || english.Length > 64)
                {
                    hr = SRESULT.SR_PARAM_LENGTH_ERROR;
                    break;
                }

                ItemList.Add(new MessageItem(
                    local,
                    english
                    ));
            }
            // Reading stops at the first bad key, and any items added before it stay in ItemList.
            if (hr != SRESULT.SR_OK)
            {
                AddError(errorList, linenum, hr);
            }
        }

        /// <summary>
        /// 从矩阵界面获取已经配置的显示名称的顺序
        /// 按照这个顺序重排显示名称
        /// </summary>
        public override void WriteVariables(SectionData sectionData)
        {
            //先把类唯一性Index按从小到大排好序
            mFileData.MatrixMsg.ItemList = MatrixUtils.SortMatrix(mFileData.MatrixMsg.ItemList);

            List<MessageItem> temp = new List<MessageItem>();
            int index = 0;
            foreach (var item in mFileData.MatrixMsg.ItemList)
            {
                // Example: sorted matrix indices [2, 0] give temp = [ItemList[2], ItemList[0]],
                // and the indices become 0 and 1; list entries that no matrix item points to are
                // dropped.
                temp.Add(ItemList[item.Index]);
                item.Index = index++;
            }

            // ItemList is replaced before base.WriteVariables so the section is written in matrix
            // order.
            ItemList = temp;
            base.WriteVariables(sectionData);
        }
    }

    public class MessageItem
    {
        /// <summary>
        /// 网页显示
        /// </summary>
        public string Local;
        /// <summary>
        /// 面板显示
        /// </summary>
        public string English;

        public MessageItem(string local,string english)
        {
            Local = local;
            English = english;
        }

        public override string ToString()
        {
            // The format puts Local, then "; ", then English, each passed through Shielding.
            return string.Format("{1}{0}{2}", "; ", Helpers.Utils.Shielding(Local), Helpers.Utils.Shielding(English));
        }
    }
}
