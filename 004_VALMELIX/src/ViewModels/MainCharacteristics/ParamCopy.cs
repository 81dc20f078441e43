using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VALMELIX.Helpers;

namespace VALMELIX.ViewModels.MainCharacteristics
{
    /// <summary>
    /// Копии параметров модели для редактирования на экране (связь с моделью по FileName)
    /// </summary>
    internal static class ParamCopy
    {
        private static readonly MethodInfo mMemberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        public static Param Copy(Param source)
        {
            return (Param)mMemberwiseClone.Invoke(source, null);
        }

        public static List<Param> Copy(IEnumerable<Param> source)
        {
            return source.Select(Copy).ToList();
        }
    }
}
