using System.Collections.Generic;
using IniParser.Model;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Секция-список: ключи 1..N, значение = строка элемента.
    /// </summary>
    public abstract class SectionArray<T> : Section
    {
        public List<T> ItemList { get; set; } = new List<T>();

        protected SectionArray(FileData fileData, string sectionName) : base(fileData, sectionName)
        {
        }

        public override void WriteVariables(SectionData sectionData)
        {
            for (int i = 0; i < ItemList.Count; i++)
            {
                sectionData.Keys.AddKey((i + 1).ToString(), ItemList[i].ToString());
            }
        }
    }
}
